// Base of UCHScrollBar and UCVScrollBar (missing from the first commit), written from what they
// use: the value range and step sizes, the thumb colour and the mouse state, over the bordered,
// rounded UCMultipleRowsCellBase.
using System.Drawing;

namespace BelviFen.UI.Base
{
    public class UCScrollBar : UCMultipleRowsCellBase
    {
        protected int _value;
        protected int _maximum = 100;
        protected int _minimum;
        protected Color _thumbColor = Color.FromArgb(201, 201, 201);
        protected int _clickPoint;
        protected bool _thumbMouseDown;
        protected bool _humbMouseDragging;

        public int Maximum { get { return _maximum; } set { _maximum = value; Invalidate(); } }
        public int Minimum { get { return _minimum; } set { _minimum = value; Invalidate(); } }
        public int LargeRollingChange { get; set; }
        public int SmallRollingChange { get; set; }
    }
}
