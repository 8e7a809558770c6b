/*
 * Base surface for the multi-row cell: it switches on owner drawing with double buffering. On
 * every paint while visible, it draws a solid border whose colour and width are set per side
 * through BorderStatus. It then clips the control to a rounded outline or to its client rectangle,
 * as Radius chooses. Derived controls call base.OnPaint first and draw inside the border
 * afterwards. Assigning BorderStatus or Radius replaces the style object and repaints, and
 * IsDisposeState lets derived code ask whether disposal has started.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace BelviFen.UI.Base
{
    /// <summary>
    /// 组合多行表格控件 基类
    /// </summary>
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
    public class UCMultipleRowsCellBase : UserControl, IContainerControl, IDisposable
    {

        public UCMultipleRowsCellBase()
        {
            InitializeComponent();
            AutoSize = false;
            Size = new Size(150, 150);

            // These settings follow InitializeComponent, so they override its Font scale mode. A
            // derived class's own InitializeComponent runs later still and can change it again.
            AutoScaleMode = AutoScaleMode.None;
            // UserPaint with AllPaintingInWmPaint and double buffering routes all drawing through
            // OnPaint into an off-screen buffer. ResizeRedraw repaints the whole control on every
            // resize.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable |
                ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
        }

        private void UCMultipleRowsCellBase_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 是否启用资源清理
        /// </summary>
        private bool _isDisposeState;

        /// <summary>
        ///  是否启用资源清理
        /// </summary>
        protected bool IsDisposeState
        {
            get
            {
                // True once the explicit IDisposable.Dispose has run, and also whenever WinForms
                // reports the control as disposing or disposed.
                if (_isDisposeState || IsDisposed || Disposing)
                {
                    return true;
                }
                return false;
            }
        }

        #region  绘制边框

        /// <summary>
        /// Per-side border colours and widths, read by InitDrawBorder on each paint.
        /// </summary>
        private BorderStyleFun _borderStatusFun = new BorderStyleFun();
        /// <summary>
        /// 边框样式集
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Category("边框样式"), Description("边框样式集"), Browsable(true), RefreshProperties(RefreshProperties.All)]
        public BorderStyleFun BorderStatus
        {
            get { return _borderStatusFun; }
            set { _borderStatusFun = value; Refresh(); }
        }

        #endregion

        #region  圆角

        /// <summary>
        /// Read on each paint: IsRadius picks the rounded clip, and CornerRadius sets the arc size.
        /// </summary>
        private RadiusStyleFun _radiusFun = new RadiusStyleFun();
        /// <summary>
        /// 圆角样式集
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Category("圆角样式"), Description("圆角样式集"), Browsable(true), RefreshProperties(RefreshProperties.All)]
        public RadiusStyleFun Radius//此处类型为自定义类型
        {
            get { return _radiusFun; }
            set { _radiusFun = value; Refresh(); }
        }
        #endregion


        /// <summary>
        /// 在此控件中进行绘制
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            //抗锯齿
            ControlHelper.SetGDIHigh(e.Graphics);

            // An invisible control skips the border and clipping, but still raises Paint through
            // the base.
            if (!Visible)
            {
                base.OnPaint(e);
                return;
            }
            InitDrawBorder(ref e);

            if (Radius.IsRadius)
            {
                //绘制圆角
                InitRadiusRectangle();
            }
            else
            {
                //不绘制圆角
                GraphicsPath rectangle = new GraphicsPath();

                //添加矩形范围
                rectangle.AddRectangle(ClientRectangle);
                rectangle.CloseFigure();

                // Region is rebuilt on every paint, so a size change or switching IsRadius off
                // takes effect on the next paint.
                Region = new Region(rectangle);
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// Inits the draw border.
        /// </summary>
        /// <param name="e">PaintEventArgs.</param>
        private void InitDrawBorder(ref PaintEventArgs e)
        {
            // Each side is drawn solid along the client rectangle with its own colour and width.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                BorderStatus.LeftColor, BorderStatus.LeftWidth, ButtonBorderStyle.Solid,  //左边框
                BorderStatus.TopColor, BorderStatus.TopWidth, ButtonBorderStyle.Solid,   //上边框
                BorderStatus.RightColor, BorderStatus.RightWidth, ButtonBorderStyle.Solid,  //右边框
                BorderStatus.BottomColor, BorderStatus.BottomWidth, ButtonBorderStyle.Solid);  //底边框

        }

        /// <summary>
        /// 初始化圆角
        /// </summary>
        private void InitRadiusRectangle()
        {
            // CornerRadius is the side of the square each corner arc is drawn in, so it acts as a
            // diameter: 10 gives corners of radius 5.
            int cornerRadius = Radius.CornerRadius;  //cornerRadius为圆弧所在外切矩形的高度和宽度

            // The outline starts one pixel above and to the left of the client area. For example,
            // with Width 150, Height 150 and CornerRadius 10, the rectangle is (-1, -1, 151, 150),
            // so Right is 150 and Bottom is 149. The top arcs then sit at x -1 and x 140, and the
            // bottom arcs at y 139.
            Rectangle rectangle = new Rectangle(-1, -1, Width + 1, Height);

            //矩形左上角圆弧区域
            Rectangle arc = new Rectangle(rectangle.Location, new Size(cornerRadius, cornerRadius));

            //创建Path对象
            GraphicsPath path = new GraphicsPath();

            //添加左上角圆弧区域
            path.AddArc(arc, 180, 90);

            //添加右上角圆弧区域和右边线
            arc.X = rectangle.Right - cornerRadius;
            path.AddArc(arc, 270, 90);

            //添加右下角圆弧区域和底边线
            arc.Y = rectangle.Bottom - cornerRadius;
            // In that example the bottom two arcs use an 11-by-11 square, one pixel larger than
            // the top ones.
            arc.Width += 1;
            arc.Height += 1;
            path.AddArc(arc, 360, 90);

            //添加左下角圆弧区域和左边线
            arc.X = rectangle.Left;
            path.AddArc(arc, 90, 90);

            //闭合Path对象
            path.CloseFigure();

            //根据闭合的Path对象得到相应Rectangle矩形的圆角效果
            Region = new Region(path);


        }


        #region Component Designer generated code

        /// <summary>
        /// Reached only when disposing through an IDisposable reference. It sets the flag that
        /// IsDisposeState reports and then runs the normal control disposal.
        /// </summary>
        void IDisposable.Dispose()
        {
            _isDisposeState = true;
            base.Dispose();
        }

        /// <summary>   
        /// Required designer variable.   
        /// </summary>   
        private System.ComponentModel.IContainer components = null;

        /// <summary>   
        /// Clean up any resources being used.   
        /// </summary>   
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
        /// Required method for Designer support - do not modify   
        /// the contents of this method with the code editor.   
        /// </summary>   
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCMultipleRowsCellBase";
            this.Load += new System.EventHandler(this.UCMultipleRowsCellBase_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
