/*
 * Full-size overlay control that a caller docks over a parent to show a message on a translucent
 * background. Changing the text, font or alignment re-measures the text and repositions it. Those
 * changes, and changing alpha, back colour or ForeColor, repaint at once through CreateGraphics.
 * OnPaint draws the same layers on normal repaints.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;


namespace BelviFen.UI.Base
{
    /// <summary>
    /// 表示根据一定数据绘制的蒙层页面
    /// </summary>
    public class WaitingLayer : Control
    {
        private PointF fLocation;
        private SizeF fSize;
        /// <summary>
        /// Alpha applied to FontBackColor; Color.FromArgb throws for values outside 0 to 255.
        /// </summary>
        int _alpha;
        /// <summary>
        /// 初始化新的实例
        /// </summary>
        /// <param name="alpha">透明度</param>
        public WaitingLayer(int alpha)
        {
            this.ForeColor = Color.Green;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            this.BackAlpha = alpha;
        }

        /// <summary>
        /// 初始化新的实例
        /// </summary>
        public WaitingLayer() : this(125) { }

        protected override void OnPaint(PaintEventArgs e)
        {
            PaintText(e.Graphics);
            base.OnPaint(e);
        }

        #region 私有方法
        /// <summary>
        /// Measures the text in the current font and places it. Left, centre and right use 0, half
        /// the spare width or all of it, and top uses 1. Example: width 400 and text 100 wide,
        /// centred, give X 150. Only text, font and alignment changes call this, so a resize keeps
        /// the old position.
        /// </summary>
        private void ResetFontLocation()
        {
            if (this == null) return;
            if (this.Disposing) return;
            fSize = CreateGraphics().MeasureString(text, Font);
            switch (fontHorizontalAlign)
            {
                case HorizontalAlignment.Left:
                    fLocation.X = 0;
                    break;
                case HorizontalAlignment.Center:
                    fLocation.X = (this.Width - fSize.Width) / 2;
                    break;
                case HorizontalAlignment.Right:
                    fLocation.X = this.Width - fSize.Width;
                    break;
            }
            switch (fontVerticalAlign)
            {
                case BelviFen.Utils.VerticalAlignment.Top:
                    fLocation.Y = 1;
                    break;
                case BelviFen.Utils.VerticalAlignment.Middle:
                    fLocation.Y = (this.Height - fSize.Height) / 2;
                    break;
                case BelviFen.Utils.VerticalAlignment.Bottom:
                    fLocation.Y = (this.Height - fSize.Height);
                    break;
            }
            this.PaintText(null);
        }
        /// <summary>
        /// Draws three layers in order: the alpha-blended background, the text in ForeColor, then a
        /// FontForeColor fill over the whole area, which with the default Transparent leaves the
        /// text visible. Without a Graphics it draws straight onto the control outside a paint
        /// cycle.
        /// </summary>
        private void PaintText(Graphics g = null)
        {
            if (this == null) return;
            if (this.Disposing) return;
            if (g == null)
                g = CreateGraphics();
            g.FillRectangle(new SolidBrush(fontBackColor), 0, 0, Width, Height);
            g.DrawString(text, Font, new SolidBrush(this.ForeColor), fLocation.X, fLocation.Y);
            g.FillRectangle(new SolidBrush(fontForeColor), 0, 0, Width, Height);
        }

        #endregion

        #region Public 方法
        /// <summary>
        /// 背景区透明度
        /// </summary>
        [Bindable(false), Browsable(true)]
        public int BackAlpha
        {
            get { return _alpha; }
            set
            {
                _alpha = value;
                // Re-assigns the stored colour so its setter applies the new alpha to that
                // colour's RGB and repaints.
                FontBackColor = FontBackColor;
            }
        }
        string text = string.Empty;
        /// <summary>
        /// 投影绘制的文本
        /// </summary>
        [Bindable(false), Browsable(true)]
        public string FontText
        {
            get { return text; }
            set
            {
                text = value;
                ResetFontLocation();
            }
        }
        Color fontBackColor = Color.LightGray;
        /// <summary>
        /// 设置或获取背景色的值
        /// </summary>
        public Color FontBackColor
        {
            get { return fontBackColor; }
            set
            {
                // Transparent is kept as is; any other colour gets BackAlpha in place of its own
                // alpha, e.g. alpha 125 and LightGray store LightGray's RGB with alpha 125.
                if (value != Color.Transparent)
                {
                    fontBackColor = Color.FromArgb(this.BackAlpha, value);
                }
                else
                {
                    fontBackColor = Color.Transparent;
                }
                PaintText();
            }
        }
        Color fontForeColor = Color.Transparent;
        /// <summary>
        /// 设置或获取前景色的值
        /// </summary>
        public Color FontForeColor
        {
            get { return fontForeColor; }
            set
            {
                // Only stored; it shows at the next paint.
                fontForeColor = value;
            }
        }
        HorizontalAlignment fontHorizontalAlign = HorizontalAlignment.Center;
        /// <summary>
        ///  设置或获取文本水平位置对齐方式
        /// </summary>
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public HorizontalAlignment FontHorizontalAlign
        {
            get { return fontHorizontalAlign; }
            set
            {
                fontHorizontalAlign = value;
                ResetFontLocation();
            }
        }
        BelviFen.Utils.VerticalAlignment fontVerticalAlign = BelviFen.Utils.VerticalAlignment.Middle;
        /// <summary>
        /// 设置或获取文本垂直位置对齐方式
        /// </summary>
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public BelviFen.Utils.VerticalAlignment FontVerticalAlign
        {
            get { return fontVerticalAlign; }
            set
            {
                fontVerticalAlign = value;
                ResetFontLocation();
            }
        }
        /// <summary>
        /// 文本字体
        /// </summary>
        [AmbientValue(""), DispId(-512), Localizable(true)]
        public new Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                ResetFontLocation();
            }
        }

        [DispId(-513)]
        public new Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;
                PaintText();
            }
        }

        /// <summary>
        /// Text is set after docking and adding, so its position is computed once the layer is in
        /// the parent; BringToFront then puts it above sibling controls.
        /// </summary>
        public void Show(Control parent, string _text)
        {
            this.Dock = DockStyle.Fill;
            parent.Controls.Add(this);
            this.FontText = _text;
            this.BringToFront();
            base.Show();
        }
        /// <summary>
        /// Sends the layer behind its siblings and hides it, but leaves it in the parent's
        /// Controls.
        /// </summary>
        public new void Hide()
        {
            this.SendToBack();
            base.Hide();
        }
        #endregion

    }
}
