// The progress line drawn inside UCProgressBar (missing from the first commit), written from its
// caller: a bar of Value out of MaxValue with its colours and an optional value text.
using System.Drawing;
using System.Windows.Forms;

namespace BelviFen.UI.Base
{
    /// <summary>
    /// The control draws itself entirely: the style flags turn on user painting, double buffering
    /// and a full repaint on resize, and each property change below calls Invalidate to redraw.
    /// </summary>
    public class ComProgressLine : Control
    {
        private int _value;
        private int _maxValue = 100;
        private Color _valueColor = Color.FromArgb(122, 193, 67);
        private Color _valueBGColor = Color.FromArgb(228, 231, 237);
        private Color _borderColor = Color.FromArgb(228, 231, 237);
        private ProgressValueType _valueTextType = ProgressValueType.None;

        public ComProgressLine()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Value is clamped to 0..MaxValue against the current maximum, so the order of setting
        /// matters: with a maximum of 100, setting Value to 150 and then MaxValue to 200 leaves
        /// Value at 100.
        /// </summary>
        public int Value { get { return _value; } set { _value = value < 0 ? 0 : value > _maxValue ? _maxValue : value; Invalidate(); } }
        /// <summary>
        /// A floor of 1 keeps the divisions in OnPaint from dividing by zero. Lowering the maximum
        /// pulls Value down: a Value of 80 becomes 50 when MaxValue is set to 50.
        /// </summary>
        public int MaxValue { get { return _maxValue; } set { _maxValue = value < 1 ? 1 : value; if (_value > _maxValue) _value = _maxValue; Invalidate(); } }
        public Color ValueColor { get { return _valueColor; } set { _valueColor = value; Invalidate(); } }
        public Color ValueBGColor { get { return _valueBGColor; } set { _valueBGColor = value; Invalidate(); } }
        public Color BorderColor { get { return _borderColor; } set { _borderColor = value; Invalidate(); } }
        public ProgressValueType ValueTextType { get { return _valueTextType; } set { _valueTextType = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Making the rectangle one pixel smaller in each direction keeps the right and bottom
            // border lines inside the control.
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            using (Brush bg = new SolidBrush(_valueBGColor))
                e.Graphics.FillRectangle(bg, rect);
            // The cast to long stops Width times a large value from overflowing int; for example,
            // Width 200 with a value of 30 out of 120 gives 200*30/120 = 50 pixels.
            int width = (int)((long)Width * _value / _maxValue);
            using (Brush fg = new SolidBrush(_valueColor))
                e.Graphics.FillRectangle(fg, 0, 0, width, Height);
            using (Pen border = new Pen(_borderColor))
                e.Graphics.DrawRectangle(border, rect);
            // Integer division truncates, so 2 of 3 shows 66%; the type None gives no text at all.
            string text = _valueTextType == ProgressValueType.Percent ? (_value * 100 / _maxValue) + "%"
                : _valueTextType == ProgressValueType.Absolute ? _value + "/" + _maxValue : null;
            if (text != null)
                TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
