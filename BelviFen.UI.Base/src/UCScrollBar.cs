/*
 * Horizontal and vertical owner-drawn scroll bars that share their value range, step sizes, thumb
 * colour and drag flags through inherited UCScrollBar members. Each bar derives a thumb length
 * from the track length minus Maximum. It keeps the thumb's pixel offset inside the track and
 * converts between that offset and the value in both directions. Setting Value turns the value
 * into an offset and repaints. Arrow clicks and thumb drags move the offset, convert it back to a
 * value and raise ValueChangedEvent, then ScrollEvent. A drag is a MouseDown on the thumb, then
 * MouseMove calls, then a MouseUp that clears the flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using BelviFen.Utils;
using System.Drawing.Imaging;

namespace BelviFen.UI.Base
{
    #region 横向滚动条
    /// <summary>
    /// Horizontal bar with arrow buttons _btnWidth pixels wide at both ends and the track between
    /// them; the thumb's left edge sits _thumbLeft pixels past the left button.
    /// </summary>
    public class UCHScrollBar : UCScrollBar
    {
        #region 变量
        private IContainer components;
        private int _btnWidth = 18;                                  // 两边的按钮宽度
        private int _thumbMinWidth = 15;                             // thumb最小宽度

        /// <summary>
        /// Clicks and drags keep this between 0 and the track length minus the thumb length; the
        /// Value setter can push it past that, and OnPaint then bounds the drawn thumb.
        /// </summary>
        protected int _thumbLeft;                                    // thumb距离按钮的距离
        #endregion
        #region Property
        /// <summary>
        /// Only stores the width; the thumb is neither moved nor repainted until the next paint or
        /// mouse event uses it.
        /// </summary>
        public int BtnWidth
        {
            get { return _btnWidth; }
            set { _btnWidth = value; }
        }

        /// <summary>
        /// 当前值
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always), Browsable(true), DefaultValue(false), Category("自定义"), Description("Value")]
        public int Value
        {
            get
            {
                return _value;
            }
            // Only the upper bound is clamped, against _maximum; the value is then turned into a
            // thumb offset and the bar repaints without raising either event. Example: Width 150,
            // _btnWidth 18, Maximum 50, Minimum 0, LargeRollingChange 10 give track 114, thumb 64,
            // travel 50 and divisor 40, so Value 20 gives 20 / 40 * 50 = 25 pixels.
            set
            {
                if (value > _maximum)
                {
                    value = _maximum;
                }
                _value = value;
                int trackWidth = this.Width - _btnWidth * 2;
                // The thumb shrinks one pixel per unit of Maximum and is then held between
                // _thumbMinWidth and the whole track, so a zero or negative Maximum gives a
                // full-length thumb.
                int thumbWidth = (int)(trackWidth - Maximum);
                if (thumbWidth > trackWidth)
                    thumbWidth = trackWidth;
                if (thumbWidth < _thumbMinWidth)
                    thumbWidth = _thumbMinWidth;
                int trackPaintWidth = trackWidth - thumbWidth;
                int rollingWidth = Maximum - Minimum - LargeRollingChange;
                float percent = 0.0f;
                // With a zero divisor the offset stays 0 instead of an infinite ratio; a value
                // above the divisor gives a ratio over 1, e.g. Value 50 with divisor 40 gives
                // offset 62.
                if (rollingWidth != 0)
                {
                    percent = (float)_value / (float)rollingWidth;
                }
                float offset = percent * (float)trackPaintWidth;
                _thumbLeft = (int)offset;
                this.Invalidate();
            }
        }
        #endregion
        #region Event
        // 值发生变化
        public event EventHandler ScrollEvent;
        public event EventHandler ValueChangedEvent;
        #endregion
        /// <summary>
        /// InitializeComponent has to run first because it sets the border and wires the mouse
        /// handlers; the arrow step here is 1 pixel of thumb travel per click.
        /// </summary>
        public UCHScrollBar()
        {
            InitializeComponent();
            this.SmallRollingChange = 1;
            this.Size = new Size(150, 18);
        }
        /// <summary>
        /// The thumb is drawn only for a positive Maximum; the two arrow triangles are always
        /// drawn, sized min(5, Height / 2) so they fit short bars.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlHelper.SetGDIHigh(e.Graphics);
            if (Maximum > 0)
            {
                int trackWidth = this.Width - _btnWidth * 2;
                int thumbWidth = (int)(trackWidth - Maximum);
                if (thumbWidth > trackWidth)
                    thumbWidth = trackWidth;
                if (thumbWidth < _thumbMinWidth)
                    thumbWidth = _thumbMinWidth;

                int paintLeft = _thumbLeft;
                paintLeft += _btnWidth;
                // Keeps the drawn thumb off the right button when the offset exceeds the travel.
                // With the numbers above, offset 62 gives left 80, and 80 + 64 > 132, so the thumb
                // is drawn at 68.
                if (paintLeft + thumbWidth > this.Width - _btnWidth)
                {
                    paintLeft = this.Width - _btnWidth - thumbWidth;
                }
                e.Graphics.FillPath(new SolidBrush(_thumbColor), ControlHelper.CreateRoundedRectanglePath(new Rectangle(paintLeft, 1, thumbWidth, this.Height - 3), Radius.CornerRadius));
            }
            ControlHelper.PaintTriangle(e.Graphics, new SolidBrush(_thumbColor), new Point(_btnWidth - Math.Min(5, this.Height / 2), this.Height / 2), Math.Min(5, this.Height / 2), GraphDirection.Leftward);
            ControlHelper.PaintTriangle(e.Graphics, new SolidBrush(_thumbColor), new Point(this.Width - (_btnWidth - Math.Min(5, this.Height / 2)), this.Height / 2), Math.Min(5, this.Height / 2), GraphDirection.Rightward);
        }

        /// <summary>
        /// Reads Cursor.Position rather than the event arguments and tests the thumb, then the left
        /// button, then the right button; a match on the thumb or left button returns at once.
        /// </summary>
        private void UCScrollBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (Maximum <= 0)
            {
                return;
            }
            Point pt = this.PointToClient(Cursor.Position);
            int trackWidth = this.Width - _btnWidth * 2;
            int thumbWidth = (int)(trackWidth - Maximum);  //  滚动条的宽度(触摸的部分)
            if (thumbWidth > trackWidth)
                thumbWidth = trackWidth;
            if (thumbWidth < _thumbMinWidth)
                thumbWidth = _thumbMinWidth;
            int paintLeft = _thumbLeft;  //  滚动条起降位置(除去按钮)
            paintLeft += _btnWidth;
            // 滚动条的响应范围
            Rectangle thumbRect = new Rectangle(new Point(paintLeft, 1), new Size(thumbWidth, this.Height - 2));
            if (thumbRect.Contains(pt))
            {
                // Remembers where inside the thumb the press landed, so MoveThumb can keep that
                // point under the cursor while dragging.
                _clickPoint = pt.X - paintLeft;
                _thumbMouseDown = true;
                return;
            }

            // 左按钮范围
            Rectangle upBtnRect = new Rectangle(new Point(0, 1), new Size(_btnWidth, this.Height));
            if (upBtnRect.Contains(pt))
            {
                ///滚动的范围
                int rollingWidth = Maximum - Minimum - LargeRollingChange;
                int goRoundWidth = trackWidth - thumbWidth;
                // An arrow step needs a positive range after LargeRollingChange and room for the
                // thumb to travel; otherwise the click changes nothing and raises no event.
                if (rollingWidth > 0 && goRoundWidth > 0)
                {
                    // 滚动条距离左端的距离
                    if (_thumbLeft - this.SmallRollingChange < 0)
                        _thumbLeft = 0;
                    else
                        _thumbLeft -= this.SmallRollingChange;
                    // Maps the offset back to a value by scaling the travel fraction by Maximum -
                    // LargeRollingChange and truncating. Example: travel 50, offset 25 stepped to
                    // 24 gives 24 / 50 * 40 = 19.2, stored as 19.
                    float tmp = ((float)_thumbLeft / (float)goRoundWidth) * (Maximum - this.LargeRollingChange);
                    _value = (int)tmp;
                    // 滚动了一小格
                    if (ValueChangedEvent != null)
                    {
                        ValueChangedEvent(this, new EventArgs());
                    }
                    if (ScrollEvent != null)
                    {
                        ScrollEvent(this, new EventArgs());
                    }
                    this.Invalidate();
                }
                return;
            }

            // 右按钮范围
            Rectangle downBtnRect = new Rectangle(new Point(_btnWidth + trackWidth, 1), new Size(_btnWidth, this.Height));
            if (downBtnRect.Contains(pt))
            {
                ///滚动的范围
                int rollingWidth = Maximum - Minimum - LargeRollingChange;
                int goRoundWidth = trackWidth - thumbWidth;
                if (rollingWidth > 0 && goRoundWidth > 0)
                {
                    // 滚动条距离左端的距离
                    if (_thumbLeft + this.SmallRollingChange > goRoundWidth)
                        _thumbLeft = goRoundWidth;
                    else
                        _thumbLeft += this.SmallRollingChange;
                    float tmp = ((float)_thumbLeft / (float)goRoundWidth) * (Maximum - this.LargeRollingChange);
                    _value = (int)tmp;
                    // 滚动了一小格
                    if (ValueChangedEvent != null)
                    {
                        ValueChangedEvent(this, new EventArgs());
                    }
                    if (ScrollEvent != null)
                    {
                        ScrollEvent(this, new EventArgs());
                    }
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Acts only between a thumb press and MouseUp; both events fire on every move, even when
        /// MoveThumb left the value unchanged.
        /// </summary>
        private void UCScrollBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_thumbMouseDown)
            {
                return;
            }
            if (_thumbMouseDown)
            {
                _humbMouseDragging = true;
            }
            if (_humbMouseDragging)
            {
                MoveThumb(e.X);
            }

            if (ValueChangedEvent != null)
            {
                ValueChangedEvent(this, new EventArgs());
            }
            if (ScrollEvent != null)
            {
                ScrollEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// Arrow clicks never set these flags, so only a thumb drag is ended here; DoEvents lets
        /// pending paints and input run before returning.
        /// </summary>
        private void UCScrollBar_MouseUp(object sender, MouseEventArgs e)
        {
            _thumbMouseDown = false;
            _humbMouseDragging = false;
            Application.DoEvents();
        }

        /// <summary>
        /// Turns the cursor x into a thumb offset that keeps the grab point from MouseDown under
        /// the cursor, clamps it to the travel and derives the value from it.
        /// </summary>
        private void MoveThumb(int x)
        {
            int rollingWidth = Maximum - Minimum;  //  出去长度
            int trackWidth = this.Width - _btnWidth * 2;
            int thumbWidth = (int)(trackWidth - Maximum);
            if (thumbWidth > trackWidth)
                thumbWidth = trackWidth;
            if (thumbWidth < _thumbMinWidth)
                thumbWidth = _thumbMinWidth;
            int points = _clickPoint;  // 按下的点击的位置
            int goRoundWidth = trackWidth - thumbWidth;
            if (_thumbMouseDown && rollingWidth > 0 && goRoundWidth > 0)
            {
                // Cursor x minus the left button and the grab offset; e.g. x 70, button 18 and
                // grab 10 give offset 42.
                int tmpValue = x - (_btnWidth + points);
                if (tmpValue < 0)
                {
                    _thumbLeft = tmpValue = 0;
                }
                else if (tmpValue > goRoundWidth)
                {
                    _thumbLeft = tmpValue = goRoundWidth;
                }
                else
                {
                    _thumbLeft = x - (_btnWidth + points);
                }
                // At the far right end the full Maximum is the scale, so a drag to the end reaches
                // Maximum; elsewhere it is Maximum - LargeRollingChange. With travel 50, Maximum
                // 50 and LargeRollingChange 10, offset 50 gives 50 and offset 49 gives 39.2.
                float tmp = ((float)_thumbLeft / (float)goRoundWidth) * (Maximum - (tmpValue == goRoundWidth ? 0 : LargeRollingChange));
                // A change under 1 returns before the value is stored or the bar repaints,
                // although _thumbLeft has already moved.
                if (Math.Abs(_value - tmp) < 1)
                {
                    return;
                }
                _value = (int)tmp;
                this.Invalidate();
                // DoEvents repaints during the drag; any exception it throws is ignored so the
                // drag carries on.
                try
                {
                    Application.DoEvents();
                }
                catch
                {
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives a 1-pixel light-grey border on every side and corner radius 2, and subscribes the
        /// three mouse handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStatus.AllColor = Color.FromArgb(239, 239, 239);
            this.BorderStatus.AllWidth = 1;
            this.BorderStatus.BottomColor = Color.FromArgb(239, 239, 239);
            this.BorderStatus.BottomWidth = 1;
            this.BorderStatus.LeftColor = Color.FromArgb(239, 239, 239);
            this.BorderStatus.LeftWidth = 1;
            this.BorderStatus.RightColor = Color.FromArgb(239, 239, 239);
            this.BorderStatus.RightWidth = 1;
            this.BorderStatus.TopColor = Color.FromArgb(239, 239, 239);
            this.BorderStatus.TopWidth = 1;
            this.Name = "UCHScrollBar";
            this.Radius.CornerRadius = 2;
            this.Radius.IsRadius = true;
            this.Size = new Size(150, 18);
            this.MouseDown += new MouseEventHandler(this.UCScrollBar_MouseDown);
            this.MouseMove += new MouseEventHandler(this.UCScrollBar_MouseMove);
            this.MouseUp += new MouseEventHandler(this.UCScrollBar_MouseUp);
            this.ResumeLayout(false);
        }
    }
    #endregion

    #region 纵向滚动条

    /// <summary>
    /// Vertical counterpart of UCHScrollBar, doing the same offset-to-value arithmetic along the
    /// height, with _thumbTop measured below the top button, a 30-pixel minimum thumb and a 5-pixel
    /// arrow step.
    /// </summary>
    public class UCVScrollBar : UCScrollBar
    {
        private IContainer components;
        private int _btnHeight = 18;                                 // 两边的按钮高度
        private int _thumbMinHeight = 30;                            // thumb最小高度
        protected int _thumbTop;                                     // thumb距离按钮的距离
        /// <summary>
        /// 按钮的高度
        /// </summary>
        public int BtnHeight
        {
            get { return _btnHeight; }
            set { _btnHeight = value; }
        }
        [EditorBrowsable(EditorBrowsableState.Always), Browsable(true), DefaultValue(false), Category("自定义"), Description("Value")]
        public int Value
        {
            get
            {
                return _value;
            }
            // Unlike the horizontal bar, the value is stored with no clamping, so the offset can
            // exceed the travel and OnPaint bounds the drawn thumb. Example: Height 150,
            // _btnHeight 18, Maximum 50, Minimum 0, LargeRollingChange 10 give thumb 64 and travel
            // 50, so Value 20 gives offset 25.
            set
            {
                _value = value;
                int trackHeight = this.Height - _btnHeight * 2;
                int thumbHeight = (int)(trackHeight - Maximum);
                if (thumbHeight > trackHeight)
                    thumbHeight = trackHeight ;
                if (thumbHeight < _thumbMinHeight)
                    thumbHeight = _thumbMinHeight;
                int trackPaintHeight = trackHeight - thumbHeight;
                int rollingWidth = Maximum - Minimum - LargeRollingChange;
                float percent = 0.0f;
                if (rollingWidth != 0)
                {
                    percent = (float)_value / (float)rollingWidth;
                }
                float offset = percent * (float)trackPaintHeight;
                _thumbTop = (int)offset;
                this.Invalidate();
            }
        }

        #region Event
        // 值发生变化
        public event EventHandler ScrollEvent;
        public event EventHandler ValueChangedEvent;
        #endregion
        public UCVScrollBar()
        {
            InitializeComponent();
            this.SmallRollingChange = 5;
            this.Size = new Size(18, 150);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlHelper.SetGDIHigh(e.Graphics);
            if (Maximum > 0)
            {
                int trackHeight = this.Height - _btnHeight * 2;
                int thumbHeight = (int)(trackHeight - Maximum);
                if (thumbHeight > trackHeight)
                    thumbHeight = trackHeight;
                if (thumbHeight < _thumbMinHeight)
                    thumbHeight = _thumbMinHeight;
                int paintTop = _thumbTop;
                paintTop += _btnHeight;
                // The same end clamp as the horizontal bar, applied to the thumb's top edge.
                if (paintTop + thumbHeight > this.Height - _btnHeight)
                {
                    paintTop = this.Height - _btnHeight - thumbHeight;
                }
                e.Graphics.FillPath(new SolidBrush(_thumbColor), ControlHelper.CreateRoundedRectanglePath(new Rectangle(1, paintTop, this.Width - 3, thumbHeight), Radius.CornerRadius));
            }
            ControlHelper.PaintTriangle(e.Graphics, new SolidBrush(_thumbColor), new Point(this.Width / 2, _btnHeight - Math.Min(5, this.Width / 2)), Math.Min(5, this.Width / 2), GraphDirection.Upward);
            ControlHelper.PaintTriangle(e.Graphics, new SolidBrush(_thumbColor), new Point(this.Width / 2, this.Height - (_btnHeight - Math.Min(5, this.Width / 2))), Math.Min(5, this.Width / 2), GraphDirection.Downward);
        }
        /// <summary>
        /// Same order as the horizontal bar, using Y: thumb, then top button, then bottom button.
        /// </summary>
        private void UCScrollBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (Maximum <= 0)
            {
                return;
            }
            Point pt = this.PointToClient(Cursor.Position);
            int trackHeight = this.Height - _btnHeight * 2;
            int thumbHeight = (int)(trackHeight - Maximum);  //  滚动条的高度(触摸的部分)
            if (thumbHeight > trackHeight)
                thumbHeight = trackHeight;
            if (thumbHeight < _thumbMinHeight)
                thumbHeight = _thumbMinHeight;
            int paintTop = _thumbTop;  //  滚动条起降位置(除去按钮)
            paintTop += _btnHeight;
            // 滚动条的响应范围
            Rectangle thumbRect = new Rectangle(new Point(1, paintTop), new Size(this.Width - 2, thumbHeight));
            if (thumbRect.Contains(pt))
            {
                _clickPoint = pt.Y - paintTop;
                _thumbMouseDown = true;
                return;
            }

            // 上按钮范围
            Rectangle upBtnRect = new Rectangle(new Point(1, 0), new Size(this.Width, _btnHeight));
            if (upBtnRect.Contains(pt))
            {
                ///滚动的范围
                int rollingWidth = Maximum - Minimum - LargeRollingChange;
                int goRoundWidth = trackHeight - thumbHeight;
                if (rollingWidth > 0 && goRoundWidth > 0)
                {
                    // 滚动条距离顶部的距离
                    if (_thumbTop - this.SmallRollingChange < 0)
                        _thumbTop = 0;
                    else
                        _thumbTop -= this.SmallRollingChange;
                    float tmp = ((float)_thumbTop / (float)goRoundWidth) * (Maximum - this.LargeRollingChange);
                    _value = (int)tmp;
                    // 滚动了一小格
                    if (ValueChangedEvent != null)
                    {
                        ValueChangedEvent(this, new EventArgs());
                    }
                    if (ScrollEvent != null)
                    {
                        ScrollEvent(this, new EventArgs());
                    }
                    this.Invalidate();
                }
                return;
            }

            // 下按钮范围
            Rectangle downBtnRect = new Rectangle(new Point(1, _btnHeight + trackHeight), new Size(this.Width, _btnHeight));
            if (downBtnRect.Contains(pt))
            {
                ///滚动的范围
                int rollingWidth = Maximum - Minimum - LargeRollingChange;
                int goRoundWidth = trackHeight - thumbHeight;
                if (rollingWidth > 0 && goRoundWidth > 0)
                {
                    // 滚动条距离顶部的距离
                    if (_thumbTop + this.SmallRollingChange > goRoundWidth)
                        _thumbTop = goRoundWidth;
                    else
                        _thumbTop += this.SmallRollingChange;
                    float tmp = ((float)_thumbTop / (float)goRoundWidth) * (Maximum - this.LargeRollingChange);
                    _value = (int)tmp;
                    // 滚动了一小格
                    if (ValueChangedEvent != null)
                    {
                        ValueChangedEvent(this, new EventArgs());
                    }
                    if (ScrollEvent != null)
                    {
                        ScrollEvent(this, new EventArgs());
                    }
                    this.Invalidate();
                }
            }
        }
        private void UCScrollBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_thumbMouseDown)
            {
                return;
            }
            if (_thumbMouseDown)
            {
                _humbMouseDragging = true;
            }
            if (_humbMouseDragging)
            {
                MoveThumb(e.Y);
            }

            if (ValueChangedEvent != null)
            {
                ValueChangedEvent(this, new EventArgs());
            }
            if (ScrollEvent != null)
            {
                ScrollEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// Unlike the horizontal bar, no DoEvents call follows clearing the drag flags.
        /// </summary>
        private void UCScrollBar_MouseUp(object sender, MouseEventArgs e)
        {
            _thumbMouseDown = false;
            _humbMouseDragging = false;
        }

        /// <summary>
        /// Vertical MoveThumb using y; reaching the bottom end scales by the full Maximum, so a
        /// drag to the bottom reaches Maximum.
        /// </summary>
        private void MoveThumb(int y)
        {
            int rollingWidth = Maximum - Minimum;  //  出去长度
            int trackHeight = this.Height - _btnHeight * 2;
            int thumbHeight = (int)(trackHeight - Maximum);
            if (thumbHeight > trackHeight)
                thumbHeight = trackHeight;
            if (thumbHeight < _thumbMinHeight)
                thumbHeight = _thumbMinHeight;

            int points = _clickPoint;  // 按下的点击的位置
            int goRoundHeight = trackHeight - thumbHeight;
            if (_thumbMouseDown && rollingWidth > 0 && goRoundHeight > 0)
            {
                int tmpValue = y - (_btnHeight + points);
                if (tmpValue < 0)
                {
                    _thumbTop = tmpValue = 0;
                }
                else if (tmpValue > goRoundHeight)
                {
                    _thumbTop = tmpValue = goRoundHeight;
                }
                else
                {
                    _thumbTop = y - (_btnHeight + points);
                }
                float tmp = ((float)_thumbTop / (float)goRoundHeight) * (Maximum - (tmpValue == goRoundHeight ? 0 : LargeRollingChange));
                if (Math.Abs(_value - tmp) < 1)
                {
                    return;
                }
                _value = (int)tmp;
                this.Invalidate();
                try
                {
                    Application.DoEvents();
                }
                catch
                {
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStatus.AllColor = Color.FromArgb(239, 239, 239);
            this.BorderStatus.AllWidth = 1;
            this.BorderStatus.BottomColor = Color.FromArgb(239, 239, 239);
            this.BorderStatus.BottomWidth = 1;
            this.BorderStatus.LeftColor = Color.FromArgb(239, 239, 239);
            this.BorderStatus.LeftWidth = 1;
            this.BorderStatus.RightColor = Color.FromArgb(239, 239, 239);
            this.BorderStatus.RightWidth = 1;
            this.BorderStatus.TopColor = Color.FromArgb(239, 239, 239);
            this.BorderStatus.TopWidth = 1;
            this.Name = "UCVScrollBar";
            this.Radius.CornerRadius = 2;
            this.Radius.IsRadius = true;
            this.Size = new Size(18, 150);
            this.MouseDown += new MouseEventHandler(this.UCScrollBar_MouseDown);
            this.MouseMove += new MouseEventHandler(this.UCScrollBar_MouseMove);
            this.MouseUp += new MouseEventHandler(this.UCScrollBar_MouseUp);
            this.ResumeLayout(false);
        }
    }
    #endregion
}
