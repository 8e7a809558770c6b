/*
 * Wraps a ComProgressLine child and paints a percentage callout above it: a rounded bubble filled
 * with ForeColor, a pointer down to the line at the current value, and the percentage in white.
 * Value, MaxValue, the colours and Font are forwarded to the child, and they repaint only when the
 * value actually changes. ForeColor stays on this control and colours only the bubble. OnPaint
 * places the bubble from the child's Value, MaxValue, Width and Location, so the child's layout in
 * InitializeComponent decides where the callout appears.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BelviFen.UI.Base
{
    /// <summary>
    /// 显示进度的进度条
    /// </summary>
    public class UCProgressBar : UserControl
    {
        /// <summary>
        /// cornerRadius shifts the bubble left and insets the base of the pointer. circleSize is
        /// both the padding added to the text size and the side of each corner arc's square.
        /// </summary>
        private int cornerRadius = 2;
        private int circleSize = 5;

        /// <summary>
        /// 显示进度的进度条
        /// </summary>
        public UCProgressBar()
        {
            InitializeComponent();

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);
        }

        /// <summary>
        ///     The ProgressValue.
        /// </summary>
        [Description("进度条的进度"), Category("自定义")]
        public int Value
        {
            get { return comProgressLine.Value; }

            set
            {
                // Compares with the child first, so setting the same value again does not repaint.
                if (comProgressLine.Value != value)
                {
                    comProgressLine.Value = value;
                    Refresh();
                }
            }
        }


        /// <summary>
        ///     The maximum value.
        /// </summary>
        [Description("进度条的最大值"), Category("自定义")]
        public int MaxValue
        {
            get { return comProgressLine.MaxValue; }
            set
            {
                if (comProgressLine.MaxValue != value)
                {
                    comProgressLine.MaxValue = value;
                    Refresh();
                }
            }
        }

        /// <summary>
        ///     The ValueColor.
        /// </summary>
        [Description("进度条的数值颜色"), Category("自定义")]
        public Color ValueColor
        {
            get { return comProgressLine.ValueColor; }
            set
            {
                if (comProgressLine.ValueColor != value)
                {
                    comProgressLine.ValueColor = value;
                    Refresh();
                }
            }
        }

        /// <summary>
        ///     The ValueBackgroundColor.
        /// </summary>
        [Description("进度条的数值背景颜色"), Category("自定义")]
        public Color ValueBGColor
        {
            get { return comProgressLine.ValueBGColor; }
            set
            {
                if (comProgressLine.ValueBGColor != value)
                {
                    comProgressLine.ValueBGColor = value;
                    Refresh();
                }
            }
        }

        /// <summary>
        ///     The BorderColor.
        /// </summary>
        [Description("进度条的边框颜色"), Category("自定义")]
        public Color BorderColor
        {
            get { return comProgressLine.BorderColor; }
            set
            {
                if (comProgressLine.BorderColor != value)
                {
                    comProgressLine.BorderColor = value;
                    Refresh();
                }
            }
        }

        /// <summary>
        ///     The Font.
        /// </summary>
        [Description("进度条的数值字体"), Category("自定义")]
        public override Font Font
        {
            // The child's font, which is also the font the bubble text is measured and drawn with.
            get { return comProgressLine.Font; }
            set
            {
                if (comProgressLine.Font != value)
                {
                    comProgressLine.Font = value;
                    Refresh();
                }
            }
        }

        /// <summary>
        ///     The ForeColor.
        /// </summary>
        [Description("进度条的数值的字体颜色"), Category("自定义")]
        public override Color ForeColor
        {
            // Kept on this control, not forwarded: it is the bubble's fill colour.
            get { return base.ForeColor; }
            set
            {
                if (ForeColor != value)
                {
                    base.ForeColor = value;
                    Refresh();
                }
            }
        }

        /// <summary>
        ///     Paintings the event.
        /// </summary>
        /// <param name="e">PaintEventArgs.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            ControlHelper.SetGDIHigh(e.Graphics);

            // Float division, then the "0%" format scales by 100 and rounds: Value 45 with
            // MaxValue 100 gives "45%".
            string text = ((float)Value / MaxValue).ToString("0%");

            SizeF textSize = e.Graphics.MeasureString(text, Font);
            // Bubble size is the measured text plus circleSize of padding, with one extra pixel of
            // width.
            int w = (int)textSize.Width + 1 + circleSize;
            int h = (int)textSize.Height + circleSize;

            //x坐标的偏移量
            int offsetX = w / 2;

            // Left edge of the bubble: the value's pixel on the line, minus half the bubble width,
            // minus cornerRadius. For example, Value 50 of 100 on the 360-wide line at x 20 is
            // pixel 200; with w 40 this gives x 178 and a pointer tip at 198.
            int x = (int)((float)comProgressLine.Value / comProgressLine.MaxValue * comProgressLine.Width + comProgressLine.Location.X - offsetX) - cornerRadius;
            Rectangle rect = new Rectangle(x, 1, w, h);
            GraphicsPath path = new GraphicsPath();
            // Corner arcs use a circleSize square starting just inside the bubble's top-left
            // corner.
            Rectangle arc = new Rectangle(x, 2, circleSize, circleSize);
            path.AddArc(arc, 180, 90);
            path.AddLine(rect.X + cornerRadius, 1, rect.Right - cornerRadius, 1);

            arc.X = rect.X + rect.Width - circleSize;
            path.AddArc(arc, 270, 90);
            path.AddLine(rect.Right, rect.Y - cornerRadius, rect.Right, rect.Bottom - circleSize);


            // arrowHeight is the width of the pointer's base, and left is its inset from each side
            // of the bubble. With w 40, arrowHeight is 11 and left is 12, so the base runs from x
            // 192 to x 204, centred on the tip at 198.
            int arrowHeight = w / 3 - cornerRadius;
            int left = (w - circleSize - arrowHeight) / 2;

            arc.Y = rect.Height - circleSize - 1;
            path.AddArc(arc, 0, 90);
            path.AddLine(rect.Right - cornerRadius - 1, rect.Bottom - 1, rect.Right - cornerRadius - left, rect.Bottom - 1);

            // The two sides of the pointer meet at the top edge of the line, at
            // comProgressLine.Location.Y.
            path.AddLine(rect.Right - cornerRadius - left, rect.Bottom, x + offsetX, comProgressLine.Location.Y);
            path.AddLine(x + offsetX, comProgressLine.Location.Y, rect.X + cornerRadius + left, rect.Bottom);



            path.AddLine(rect.X + cornerRadius + left, rect.Bottom - 1, rect.X + cornerRadius + 1, rect.Bottom - 1);
            arc.X = rect.X;
            path.AddArc(arc, 90, 90);
            path.AddLine(rect.X, rect.Bottom - circleSize, rect.X, circleSize);
            path.CloseFigure();
            // The bubble and the pointer are filled together as one closed shape in ForeColor.
            e.Graphics.FillPath(new SolidBrush(this.ForeColor), path);

            // White text centred in the bubble, nudged one pixel right and down.
            e.Graphics.DrawString(text, Font, new SolidBrush(Color.White),
                new PointF(x + (w - textSize.Width) / 2 + 1, (h - textSize.Height) / 2 + 1));
        }

        /// <summary>
        ///     销毁控件资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }



        #region Component Designer generated code

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// The child draws the bar itself. It is anchored on all sides, so it stretches with this
        /// control, and its new width moves the callout's value position too.
        /// </summary>
        private ComProgressLine comProgressLine;

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            comProgressLine = new ComProgressLine();
            SuspendLayout();
            // 
            // comProgressLine
            // 
            comProgressLine.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                                        | AnchorStyles.Left)
                                       | AnchorStyles.Right));
            comProgressLine.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(231)))), ((int)(((byte)(237)))));
            comProgressLine.Font = new System.Drawing.Font("Arial", 10F);
            comProgressLine.ForeColor = System.Drawing.Color.White;
            comProgressLine.Location = new System.Drawing.Point(20, 30);
            comProgressLine.MaxValue = 100;
            comProgressLine.Name = "comProgressLine";
            comProgressLine.Size = new System.Drawing.Size(360, 18);
            comProgressLine.TabIndex = 0;
            comProgressLine.Text = "comProgressLine1";
            comProgressLine.Value = 0;
            comProgressLine.ValueBGColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(231)))), ((int)(((byte)(237)))));
            comProgressLine.ValueColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            comProgressLine.ValueTextType = ProgressValueType.None;
            // 
            // UCProgressBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            Controls.Add(comProgressLine);
            DoubleBuffered = true;
            ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            Name = "UCProgressBar";
            Size = new Size(400, 50);
            ResumeLayout(false);
        }

        #endregion

    }
}
