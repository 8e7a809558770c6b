/*
 * Defines four designer-editable style objects: border widths and colours, corner rounding, row
 * and column counts, and the style of one text row inside a cell. BorderStyleFun keeps an
 * aggregate All value in step with its four per-side values using two guard flags. Setting the
 * aggregate fans out to the sides, and setting a side recomputes the aggregate, without endless
 * recursion. SingleRowStyleFun also builds the tooltip text that SingleCellDetails joins together
 * for a whole cell.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Drawing;

namespace BelviFen.UI.Base
{
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Category("边框样式"), Description("自定义边框样式")]
    [RefreshProperties(RefreshProperties.All)]
    public class BorderStyleFun
    {
        /// <summary>
        /// IsAllSet is raised while an All setter writes the four sides, so SetAll ignores those
        /// writes. IsOtherSet is raised while SetAll writes the All property back, so that setter
        /// does not fan out again.
        /// </summary>
        private bool IsAllSet = false;
        private bool IsOtherSet = false;

        private int _allWidth = 1;
        [Description("所有边框宽度，0和以上：表示统一某个值；-1表示各个边框有不同宽度")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public int AllWidth
        {
            get { return _allWidth; }
            // Stores the value first. Unless SetAll is the caller, it then copies the value to all
            // four sides, so setting -1 here writes -1 to every side as well.
            set
            {
                _allWidth = value;
                if (IsOtherSet) return;
                IsAllSet = true;
                RightWidth = BottomWidth = TopWidth = LeftWidth = value;
                IsAllSet = false;
            }
        }

        private int _leftWidth = 1;
        [Description("边框左边宽度")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public int LeftWidth
        {
            get { return _leftWidth; }
            set 
            {
                _leftWidth = value;
                SetAll(value);
            }
        }

        private int _topWidth = 1;
        [Description("边框上面宽度")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public int TopWidth
        {
            get { return _topWidth; }
            set 
            { 
                _topWidth = value;
                SetAll(value);
            }
        }

        private int _rightWidth = 1;
        [Description("边框右边宽度")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public int RightWidth
        {
            get { return _rightWidth; }
            set 
            { 
                _rightWidth = value;
                SetAll(value);
            }
        }

        private int _bottomWidth = 1;
        [Description("边框下面宽度")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public int BottomWidth
        {
            get { return _bottomWidth; }
            set
            {
                _bottomWidth = value;
                SetAll(value);
            }
        }

        /// <summary>
        /// Runs after each side setter stores its value. If all four sides now match and differ
        /// from AllWidth, AllWidth takes the new value; if any side differs, AllWidth becomes -1.
        /// Example: sides 1,1,1,1 with LeftWidth set to 3 give 3,1,1,1, so AllWidth becomes -1.
        /// Setting Top, Right and Bottom to 3 in turn makes the sides equal again, and that last
        /// write sets AllWidth to 3.
        /// </summary>
        private void SetAll(int value)
        {
            if (IsAllSet) return;
            IsOtherSet = true;
            if (LeftWidth == TopWidth && LeftWidth == RightWidth && LeftWidth == BottomWidth)
            {
                if (LeftWidth != AllWidth) AllWidth = value;
            }
            else
            {
                AllWidth = -1;
            }
            IsOtherSet = false;
        }

        /// <summary>
        /// Works like AllWidth: a value set here is copied to all four side colours, and
        /// Color.Transparent is what SetAll writes when the sides differ.
        /// </summary>
        private Color _allColor = Color.FromArgb(220, 220, 220);
        [Description("所有边框颜色")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public Color AllColor
        {
            get { return _allColor; }
            set
            {
                _allColor = value;
                if (IsOtherSet) return;
                IsAllSet = true;
                RightColor = BottomColor = TopColor = LeftColor = value;
                IsAllSet = false;
            }
        }

        private Color _leftColor = Color.FromArgb(220, 220, 220);
        [Description("边框左边颜色")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public Color LeftColor
        {
            get
            {
                return _leftColor;
            }
            set
            {
                _leftColor = value;
                SetAll(value);
            }
        }

        private Color _topColor = Color.FromArgb(220, 220, 220);
        [Description("边框上面颜色")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public Color TopColor
        {
            get { return _topColor; }
            set 
            { 
                _topColor = value;
                SetAll(value);
            }
        }

        private Color _rightColor = Color.FromArgb(220, 220, 220);
        [Description("边框右边颜色")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public Color RightColor
        {
            get { return _rightColor; }
            set 
            { 
                _rightColor = value;
                SetAll(value);
            }
        }

        private Color _bottomColor = Color.FromArgb(220, 220, 220);
        [Description("边框下面颜色")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public Color BottomColor
        {
            get
            {
                return _bottomColor;
            }
            set 
            { 
                _bottomColor = value;
                SetAll(value);
            }
        }

        /// <summary>
        /// Colour version of the width SetAll. Color's == operator also compares name and
        /// known-colour state, so a named colour and a FromArgb colour with the same ARGB count as
        /// different.
        /// </summary>
        private void SetAll(Color value)
        {
            if (IsAllSet) return;
            IsOtherSet = true;
            if (LeftColor == TopColor && LeftColor == RightColor && LeftColor == BottomColor)
            {
                if (LeftColor != AllColor) AllColor = value;
            }
            else
            {
                AllColor = Color.Transparent;
            }
            IsOtherSet = false;
        }

        /// <summary>
        /// Lists the four side widths in Left, Top, Right, Bottom order, giving "1, 1, 1, 1" by
        /// default; colours are left out.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}, {1}, {2}, {3}",
                LeftWidth, TopWidth, RightWidth, BottomWidth
                );
        }
    }


    /// <summary>
    /// Designer settings for rounded corners: a flag that is off by default, and a radius of 20,
    /// which is the only thing ToString shows.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Category("圆角样式"), Description("自定义圆角样式")]
    [RefreshProperties(RefreshProperties.All)]
    public class RadiusStyleFun
    {
        private int _cornerRadius = 20;
        private bool _isRadius = false;

        [Description("是否圆角")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public bool IsRadius
        {
            get { return _isRadius; }
            set { _isRadius = value; }
        }

        [Description("圆角角度")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public int CornerRadius
        {
            get { return _cornerRadius; }
            set { _cornerRadius = value; }
        }

        public override string ToString()
        {
            return CornerRadius.ToString();
        }
    }




    /// <summary>
    /// Row and column counts that both start at 1; ToString prints them as "Rows, Columns", for
    /// example "1, 1".
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Category("控件内部数量样式"), Description("控件内部数量样式")]
    [RefreshProperties(RefreshProperties.All)]
    public class ControlCountStyleFun
    {
        private int _rows = 1;
        private int _columns = 1;

        [Description("行数")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public int Rows
        {
            get { return _rows; }
            set { _rows = value; }
        }

        [Description("列数")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        private int Columns
        {
            get { return _columns; }
            set { _columns = value; }
        }

        public override string ToString()
        {
            return string.Format("{0}, {1}", Rows, Columns);
        }
    }


    /// <summary>
    /// Style and text of one row inside a cell, plus the lines shown in that row's tooltip. The
    /// text-taking constructors seed the tooltip list with the row text, so its first line normally
    /// repeats Text.
    /// </summary>
    [Localizable(true)]
    [MergableProperty(false)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Category("单行样式"), Description("单行样式")]
    [RefreshProperties(RefreshProperties.All)]
    public class SingleRowStyleFun
    {
        private Color _backColor = Color.Empty;
        private Font _font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        private Color _foreColor = SystemColors.ControlText;
        private TextAlignType _textAlignType = TextAlignType.MiddleCenter;
        private string _text = string.Empty;
        private List<string> _showToolTipList = new List<string>();
        private Color _rowBottomLineColor = Color.Empty;

        public SingleRowStyleFun() { }

        /// <summary>
        /// Text is set first so the tooltip list can start with it. BackColor is set last because
        /// its setter overwrites ForeColor.
        /// </summary>
        public SingleRowStyleFun(string text, Color backColor)
        {
            Text = text;
            ShowToolTipList = new List<string> { Text };
            BackColor = backColor;
        }

        /// <summary>
        /// Same as the two-argument form, then appends each extra string after the row text; a null
        /// or empty array adds nothing.
        /// </summary>
        public SingleRowStyleFun(string text, Color backColor, params string[] strArray)
        {
            Text = text;
            ShowToolTipList = new List<string> { Text };
            if (strArray != null && strArray.Length > 0)
            {
                foreach (string str in strArray)
                {
                    ShowToolTipList.Add(str);
                }
            }
            BackColor = backColor;
        }

        [Description("获取或设置单行的背景图片")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public Color BackColor
        {
            get
            {
                return _backColor;
            }
            // Picks a contrasting text colour: black when the ARGB value equals opaque white, and
            // white for any other value, including Color.Empty. Any ForeColor set earlier is
            // overwritten, so set ForeColor after BackColor to keep a custom colour.
            set
            {
                _backColor = value;
                if (value.ToArgb() == Color.White.ToArgb())
                {
                    ForeColor = Color.Black;
                    return;
                }
                else
                {
                    ForeColor = Color.White;
                    return;
                }
            }
        }

        [Description("获取或设置单行的字体")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public Font Font
        {
            get
            {
                return _font;
            }
            set
            {
                _font = value;
            }
        }

        [Description("获取或设置单行的字体颜色")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public Color ForeColor
        {
            get
            {
                return _foreColor;
            }
            set 
            { 
                _foreColor = value; 
            }
        }

        [Description("获取或设置单行的对齐方式")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public TextAlignType TextAlignType
        {
            get
            {
                return _textAlignType;
            }
            set 
            {
                _textAlignType = value;
            }
        }

        [Description("获取或设置单行的文本")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public string Text
        {
            get
            {
                return _text;
            }
            set 
            {
                _text = value;
            }
        }

        /// <summary>
        /// Hidden from the property grid; GetShowToolTipStr renders it as one padded line per
        /// entry.
        /// </summary>
        [Description("显示提示信息")]
        [Browsable(false)]
        [RefreshProperties(RefreshProperties.All)]
        public List<string> ShowToolTipList
        {
            get { return _showToolTipList; }
            set { _showToolTipList = value; }
        }

        [Description("行最底下线的颜色")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public Color RowBottomLineColor
        {
            get { return _rowBottomLineColor; }
            set { _rowBottomLineColor = value; }
        }

        public override string ToString()
        {
            return base.ToString();
        }

        /// <summary>
        /// MemberwiseClone copies field references, so the copy shares the same Font and
        /// ShowToolTipList instances. Lines added to one list show up in the other until one of
        /// them is given a new list.
        /// </summary>
        public SingleRowStyleFun Copy()
        {
            return this.MemberwiseClone() as SingleRowStyleFun;
        }



        /// <summary>
        /// Appends to the tooltip list. A null list, or one holding a single blank entry, is first
        /// replaced by a list containing only Text. A null argument or a lone null string adds
        /// nothing; any other array is appended as it is, null entries included.
        /// </summary>
        public void AddShowToolTipStr(params string[] strList)
        {
            if (ShowToolTipList == null || ShowToolTipList.Count == 1 && string.IsNullOrWhiteSpace(ShowToolTipList[0]))
            {
                ShowToolTipList = new List<string>();
                ShowToolTipList.Add(Text);
            }
            if (strList == null || strList != null && strList.Length == 1 && strList[0] == null)
            {
                return;
            }
            foreach (string str in strList)
            {
                ShowToolTipList.Add(str);
            }
        }

        /// <summary>
        /// Unlike AddShowToolTipStr, this discards the existing list, row text included, and builds
        /// a new one from the arguments; with no arguments the list is left empty.
        /// </summary>
        public void AddNewShowToolTipStr(params string[] strList)
        {
            ShowToolTipList = new List<string>();
            if (strList == null || strList != null && strList.Length == 1 && strList[0] == null)
            {
                return;
            }
            foreach (string str in strList)
            {
                ShowToolTipList.Add(str);
            }
        }

        /// <summary>
        /// Returns an empty string for a null or empty list or a single blank entry. Otherwise each
        /// entry becomes one line padded by TxtEmptyFormat and ended by a newline. Example: entries
        /// "A" and "B" give "   A    " and "   B    ", each followed by Environment.NewLine.
        /// </summary>
        public string GetShowToolTipStr
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (ShowToolTipList == null || ShowToolTipList.Count < 1 || (ShowToolTipList.Count == 1 && string.IsNullOrWhiteSpace(ShowToolTipList[0])))
                {
                    return sb.ToString();
                }
                foreach (string str in ShowToolTipList)
                {
                    sb.AppendLine(string.Format(ComControlBase.TxtEmptyFormat, str));
                }
                return sb.ToString();
            }
        }
    }
}
