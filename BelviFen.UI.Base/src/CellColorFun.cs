/*
 * Holds six cell background colours as a plain property bag that a designer property grid can
 * expand and edit: weekends, holidays, days off, smart shifts, temporary shifts and hourly
 * workers. Every colour starts as white. Each one is stored and returned unchanged, with no checks
 * and no effect on the others.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace BelviFen.UI.Base
{
    /// <summary>
    /// ExpandableObjectConverter makes a property grid show this object as a collapsible node whose
    /// colours can be edited in place, and RefreshProperties.All asks the grid to re-read every
    /// value after an edit.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Category("单元格颜色"), Description("自定义单元格颜色")]
    [RefreshProperties(RefreshProperties.All)]
    public class CellColorFun
    {
        private Color _weekendColor = Color.White;
        [Description("周末颜色")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public Color WeekendColor
        {
            get { return _weekendColor; }
            set { _weekendColor = value; }
        }


        private Color _holidayColor = Color.White;
        [Description("节假日颜色")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public Color HolidayColor
        {
            get { return _holidayColor; }
            set { _holidayColor = value; }
        }

        /// <summary>
        /// Its description covers days with no shift, no schedule, or time off in lieu.
        /// </summary>
        private Color _DayOffColor = Color.White;
        [Description("休息 -- 无班次、无排班、调休")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public Color DayOffColor
        {
            get { return _DayOffColor; }
            set { _DayOffColor = value; }
        }

        private Color _smartShiftColor = Color.White;
        [Description("智能班次颜色")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public Color SmartShiftColor
        {
            get { return _smartShiftColor; }
            set { _smartShiftColor = value; }
        }

        private Color _temporaryShiftColor = Color.White;
        [Description("临时班次颜色")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public Color TemporaryShiftColor
        {
            get { return _temporaryShiftColor; }
            set { _temporaryShiftColor = value; }
        }

        private Color _hourlyWorkerColor = Color.White;
        [Description("钟点工颜色")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public Color HourlyWorkerColor
        {
            get { return _hourlyWorkerColor; }
            set { _hourlyWorkerColor = value; }
        }
    }
}
