/*
 * Draws a cell as a vertical stack of equal-height rows, each painted from one SingleRowStyleFun
 * (fill colour, centred text, font, text colour, separator colour) on top of the bordered, clipped
 * surface that UCMultipleRowsCellBase paints first. RowCount and SingleRowStyleList keep each
 * other's size in step through two guard flags. The Resize handler and RowCount recompute
 * RowHeight as Height divided by the row count. Row 0 holds the day number written by
 * SetFirstRowData, while the SetDataEx and SetData overloads fill rows from index 1 onward and
 * also record the hover tooltip text. Those bulk updates clear IsRefresh so that OnPaint draws
 * nothing until they finish and call Refresh once.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using BelviFen.Global.Core;
using BelviFen.UI.Base;

namespace BelviFen.UI.Base
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
    public class UCMultipleRowsCell : UCMultipleRowsCellBase
    {
        /// <summary>
        /// 行的数量
        /// </summary>
        private int _rowCount = 5;
        
        /// <summary>
        /// 行大小的样式
        /// </summary>
        private RowSizeType _rowSizeType;
        
        /// <summary>
        /// 行高
        /// </summary>
        private float _rowHeight;
        
        /// <summary>
        /// 每行的样式
        /// </summary>
        private SingleRowStyleFun[] _singleRowStyleList = InitSingleRowStyleList(5);
        
        /// <summary>
        /// 显示提示信息
        /// </summary>
        private List<string> _showToolTipList = new List<string>();
        
        /// <summary>
        /// 显示提示信息
        /// </summary>
        private string _showToolTipStr = string.Empty;

        /// <summary>
        /// Re-entrancy guards, each true while the RowCount or the SingleRowStyleList setter is
        /// running. While one is set, the other setter skips pushing its value back, so the two
        /// setters do not call each other endlessly.
        /// </summary>
        private bool IsSingleRowStyleListChange, IsRowCountChange;

        /// <summary>
        /// When false, SetFirstRowData only clears the rows and leaves row 0 and DayNum unchanged.
        /// </summary>
        public bool IsSingle;

        /// <summary>
        /// While false, OnPaint returns at once and draws neither the rows nor the base border. The
        /// bulk setters turn it off around their loops and back on just before their single
        /// Refresh.
        /// </summary>
        private bool IsRefresh = true;

        /// <summary>
        /// 组合的多行表格控件
        /// </summary>
        public UCMultipleRowsCell(bool isSingle = false)
        {
            InitializeComponent();

            IsSingle = isSingle;
            Size = new Size(150, 150);
            BackColor = Color.White;

            // Only the enter handler is attached here. Control_MouseEnter detaches itself and
            // attaches Control_MouseLeave, which swaps them back again, so just one of the two is
            // subscribed at a time.
            MouseEnter += Control_MouseEnter;

        }

        private void UCMultipleRowsCell_Load(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Builds an array of count fresh default styles, so no slot is null; a count of 0 gives an
        /// empty array.
        /// </summary>
        private static SingleRowStyleFun[] InitSingleRowStyleList(int count)
        {
            SingleRowStyleFun[] rowStyleList = new SingleRowStyleFun[count];
            for (int i = 0; i < count; i++)
            {
                rowStyleList[i] = new SingleRowStyleFun();
            }
            return rowStyleList;
        }

        /// <summary>
        /// 设置行样式的数量
        /// </summary>
        /// <param name="value"></param>
        private void SetSingleRowStyleList(int value)
        {
            // Resizes the style array to value entries while keeping the existing styles at the
            // lower indexes. A missing list (null, or a lone null slot) is first rebuilt with
            // value fresh styles, which then already matches and returns early.
            if (!ExistSingleRowStyleList)
            {
                _singleRowStyleList = InitSingleRowStyleList(value);
            }

            int len = _singleRowStyleList.Length;
            List<SingleRowStyleFun> singleRowStyleFunList =
                  _singleRowStyleList.ToList();
            if (len == value)
            {
                return;
            }
            else if (_singleRowStyleList.Length > value)//在原始数量上减少
            {
                //多余的行样式删除
                for (int j = len - 1; j >= value; j--)
                {
                    // Removes from the end so that the earlier indexes stay valid. For example,
                    // length 5 and value 3 removes index 4 and then index 3, keeping rows 0 to 2
                    // with their styles.
                    singleRowStyleFunList.RemoveAt(j);
                }
            }
            else//在原始数量上增加
            {
                // Growing appends fresh default styles; for example, length 5 and value 7 adds
                // indexes 5 and 6.
                for (int j = len; j < value; j++)
                {
                    //添加新的行样式
                    singleRowStyleFunList.Add(new SingleRowStyleFun());
                }
            }

            _singleRowStyleList = new SingleRowStyleFun[value];
            _singleRowStyleList = singleRowStyleFunList.ToArray();

        }

        /// <summary>
        /// 是否存在行样式
        /// </summary>
        private bool ExistSingleRowStyleList
        {
            get
            {
                // A null array, or a one-element array whose only slot is null, counts as having
                // no styles. Any other array counts as present even if some slots are null;
                // AddSingleRowStyleList skips those slots one by one.
                if (_singleRowStyleList == null || _singleRowStyleList.Length == 1 && _singleRowStyleList[0] == null)
                {
                    return false;
                }
                return true;
            }
        }

        private void UCMultipleRowsCell_Resize(object sender, EventArgs e)
        {
            // Splits the current height evenly, e.g. Height 150 with 5 rows gives 30. Assigning
            // through RowHeight also repaints the control.
            RowHeight = Height * ((float)1 / _rowCount);
        }

        /// <summary>
        /// 背景颜色
        /// </summary>
        [Description("毕竟颜色"), Browsable(true), RefreshProperties(RefreshProperties.All)]
        public Color BackgroundColor
        {
            get { return BackColor; }
            // Alias of BackColor that forces an immediate repaint.
            set { BackColor = value; Refresh(); }
        }

        /// <summary>
        /// 行的数量
        /// </summary>
        [Description("行的数量"), Browsable(true), RefreshProperties(RefreshProperties.All)]
        public int RowCount
        {
            get { return _rowCount; }
            set
            {
                // Values below 1 become 1, which keeps the height division below finite.
                if (value < 1)
                {
                    value = 1;
                }
                // Writes the field directly, so this line does not repaint by itself; e.g. Height
                // 150 and value 4 gives 37.5.
                _rowHeight = Height * ((float)1 / value);
                _rowCount = value;
                // When the SingleRowStyleList setter is the caller, the array it assigned already
                // sets this length, so resizing and repainting are left to that setter.
                if (IsSingleRowStyleListChange)
                {
                    return;
                }
                // SetSingleRowStyleList trims or extends the styles to the new count. Styles
                // beyond the count are dropped and new rows get default styles.
                IsRowCountChange = true;
                SetSingleRowStyleList(value);
                IsRowCountChange = false;
                Refresh();
            }
        }
        /// <summary>
        /// 行大小的样式
        /// </summary>
        [Description("行大小的样式"), Browsable(true), RefreshProperties(RefreshProperties.All)]
        public RowSizeType RowSizeType
        {
            get { return _rowSizeType; }
            set
            {
                _rowSizeType = value;
            }
        }
        /// <summary>
        /// 行高
        /// </summary>
        [Description("行高"), Browsable(true), RefreshProperties(RefreshProperties.All)]
        public float RowHeight
        {
            get { return _rowHeight; }
            set
            {
                // The Resize handler and the RowCount setter overwrite this, so a value set here
                // lasts only until the next resize or row-count change.
                _rowHeight = value;
                Refresh();
            }
        }
        /// <summary>
        /// 每行的样式
        /// </summary>
        [Localizable(true), MergableProperty(false), TypeConverter(typeof(ExpandableObjectConverter)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("每行的样式"), Description("每行的样式"), Browsable(true), RefreshProperties(RefreshProperties.All)]
        public SingleRowStyleFun[] SingleRowStyleList
        {
            get { return _singleRowStyleList; }
            set
            {
                // A null assignment becomes one default style. That gives a single row, which
                // AddSingleRowStyleList does not draw.
                if (value == null)
                {
                    value = InitSingleRowStyleList(1);
                }
                _singleRowStyleList = value;

                if (IsRowCountChange)
                {
                    return;
                }

                // RowCount follows the array length. The flag makes that setter update only
                // _rowCount and _rowHeight, so the assigned array is kept as given. An empty array
                // still makes RowCount 1 because of the setter's clamp.
                IsSingleRowStyleListChange = true;
                RowCount = _singleRowStyleList.Length;
                IsSingleRowStyleListChange = false;
                Refresh();
            }
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        [Description("显示提示信息"), Browsable(false), RefreshProperties(RefreshProperties.All)]
        public List<string> ShowToolTipList
        {
            get { return _showToolTipList; }
            set { _showToolTipList = value; }
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        [Description("显示提示信息"), Browsable(false), RefreshProperties(RefreshProperties.All)]
        public string ShowToolTipStr
        {
            get { return _showToolTipStr; }
            set { _showToolTipStr = value; }
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        public void ClearData()
        {
            // Same no-styles test as ExistSingleRowStyleList plus an empty array, so the call does
            // nothing before styles exist.
            if (SingleRowStyleList == null || SingleRowStyleList.Length < 1 ||
                SingleRowStyleList.Length == 1 && SingleRowStyleList[0] == null)
            {
                return;
            }

            // Blanks the text of every row, including row 0. Colours and fonts stay as they are,
            // and painting is held off until the loop ends.
            IsRefresh = false;
            foreach (SingleRowStyleFun t in SingleRowStyleList)
            {
                t.Text = string.Empty;
            }
            IsRefresh = true;
            Refresh();
        }

        public void SetFirstRowData(int num, bool clearData = true)
        {
            if (SingleRowStyleList == null || SingleRowStyleList.Length < 1 ||
                SingleRowStyleList.Length == 1 && SingleRowStyleList[0] == null)
            {
                return;
            }

            // Clears every row's text whether or not IsSingle is set, so for non-single cells the
            // call only clears.
            ClearData();

            if (!IsSingle)
            {
                return;
            }

            DayNum = num;

            // Row 0 is reserved for this number; the data setters start at row 1 and leave it
            // alone.
            SingleRowStyleList[0].Text = num.ToString();
            Refresh();
        }

        [DefaultValue(0)]
        public int DayNum { get; set; }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="list"></param>
        public void SetDataEx(List<string> list = null)
        {
            // A null list is treated as empty, so rows 1 onward are all blanked.
            if (list == null)
            {
                list = new List<string>();
            }

            if (SingleRowStyleList == null || SingleRowStyleList.Length < 1 ||
                SingleRowStyleList.Length == 1 && SingleRowStyleList[0] == null)
            {
                return;
            }

            IsRefresh = false;

            // Shared cursor into the list. GetRealData advances it past each entry it returns and
            // past any blanks it skips.
            int listIndex = 0;

            int len = SingleRowStyleList.Length;
            // Starts at 1 so that row 0 keeps its day number. For example, with list {"a", "",
            // "b"} and 4 rows: row 1 gets "a", row 2 skips the blank and gets "b", and row 3 finds
            // the list used up and gets an empty string.
            for (int i = 1; i < len; i++)
            {
                SingleRowStyleList[i].Text = GetRealData(list, ref listIndex);
            }

            // The tooltip keeps the whole list as a copy, blanks included. Later changes to the
            // caller's list do not reach it.
            ShowToolTipList = new List<string>(list);
            IsRefresh = true;
            Refresh();
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="list"></param>
        /// <param name="currentTime"></param>
        public void SetData(List<SingleRowStyleFun> list = null, DateTime? currentTime = null)
        {
            // Like SetDataEx but takes styles. Null entries are skipped, and only Text and
            // BackColor are copied onto each row, so each row keeps its own font, text colour and
            // separator colour.
            if (list == null)
            {
                list = new List<SingleRowStyleFun>();
            }

            if (SingleRowStyleList == null || SingleRowStyleList.Length < 1 ||
                SingleRowStyleList.Length == 1 && SingleRowStyleList[0] == null)
            {
                return;
            }

            IsRefresh = false;

            int listIndex = 0;

            int len = SingleRowStyleList.Length;

            SingleRowStyleFun tmp = null;
            for (int i = 1; i < len; i++)
            {
                tmp = GetRealData(list, ref listIndex);
                if (tmp == null)
                {
                    tmp = new SingleRowStyleFun();
                }
                // Copies values instead of storing tmp, so the caller's objects are not shared
                // with the rows. Once the list is used up, each remaining row gets the Text and
                // BackColor of a new SingleRowStyleFun.
                SingleRowStyleList[i].Text = tmp.Text;
                SingleRowStyleList[i].BackColor = tmp.BackColor;
            }

            // Tooltip lines come from the full list, with null entries as empty lines, optionally
            // headed by the formatted time.
            ShowToolTipList = GetShowToolTipList(list, currentTime);
            IsRefresh = true;
            Refresh();
        }


        /// <summary>
        /// Fills rows the same way as the list overload, but takes them from
        /// cellInfo.SingleRowStyleList. A null cellInfo is replaced by a new SingleCellDetails.
        /// </summary>
        public void SetData(SingleCellDetails cellInfo)
        {
            if (cellInfo == null)
            {
                cellInfo = new SingleCellDetails();
            }

            if (SingleRowStyleList == null || SingleRowStyleList.Length < 1 ||
                SingleRowStyleList.Length == 1 && SingleRowStyleList[0] == null)
            {
                return;
            }

            IsRefresh = false;

            int listIndex = 0;

            int len = SingleRowStyleList.Length;

            SingleRowStyleFun tmp = null;
            for (int i = 1; i < len; i++)
            {
                tmp = GetRealData(cellInfo.SingleRowStyleList, ref listIndex);
                if (tmp == null)
                {
                    tmp = new SingleRowStyleFun();
                }
                SingleRowStyleList[i].Text = tmp.Text;
                SingleRowStyleList[i].BackColor = tmp.BackColor;
            }

            // The whole cell background also comes from cellInfo. It is set before the repaint, so
            // a single Refresh shows both the rows and the background.
            BackColor = cellInfo.CellBackColor;

            // Uses the string tooltip, which Control_MouseEnter prefers over ShowToolTipList. Any
            // list from an earlier call is left in place.
            ShowToolTipStr = cellInfo.GetShowToolTipStr;
            IsRefresh = true;
            Refresh();
        }


        /// <summary>
        /// Returns the first non-blank entry at or after listIndex, or an empty string once none is
        /// left, and leaves listIndex one past the position it used. Whitespace-only entries are
        /// skipped by recursion, one call per skipped entry.
        /// </summary>
        private string GetRealData(List<string> list, ref int listIndex)
        {
            string str = string.Empty;
            if (list.Count > listIndex)
            {
                if (string.IsNullOrWhiteSpace(list[listIndex]))
                {
                    listIndex += 1;
                    return GetRealData(list, ref listIndex);
                }

                str = list[listIndex];
            }
            else
            {
                str = string.Empty;
            }

            // Also runs when the list is exhausted, so listIndex can grow past Count; later calls
            // then take the else branch again.
            listIndex += 1;
            return str;
        }

        /// <summary>
        /// Style version of the string overload: null entries are skipped. A new SingleRowStyleFun
        /// is returned once the list is used up, so the result is never null.
        /// </summary>
        private SingleRowStyleFun GetRealData(List<SingleRowStyleFun> list, ref int listIndex)
        {
            SingleRowStyleFun tmp = null;
            if (list.Count > listIndex)
            {
                if (list[listIndex] == null)
                {
                    listIndex += 1;
                    return GetRealData(list, ref listIndex);
                }

                tmp = list[listIndex];
            }
            else
            {
                tmp = new SingleRowStyleFun();
            }

            listIndex += 1;
            return tmp;
        }

        /// <summary>
        /// With currentTime, the first line is that time formatted by GlobaVaribles.DateFormatStr
        /// and the second is empty. Then comes one line per list entry, with null entries kept as
        /// empty lines so the positions match the list.
        /// </summary>
        private List<string> GetShowToolTipList(List<SingleRowStyleFun> list, DateTime? currentTime = null)
        {
            List<string> tmpList = new List<string>();
            if (currentTime != null)
            {
                tmpList.Add(currentTime.Value.ToString(GlobaVaribles.DateFormatStr));
                tmpList.Add("");
            }
            foreach (SingleRowStyleFun style in list)
            {
                if (style != null)
                {
                    tmpList.Add(style.Text);
                }
                else
                {
                    tmpList.Add("");
                }
            }
            return tmpList;
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            // base.OnPaint is skipped too, so the border and the clip region are not redrawn while
            // a bulk update runs.
            if (!IsRefresh)
            {
                return;
            }
            // The base draws the border and sets the clip Region first. The rows are then painted
            // over it, inset by one pixel, so the border stays visible around them.
            base.OnPaint(e);

            ControlHelper.SetGDIHigh(e.Graphics);

            if (Visible)
            {
                if (ExistSingleRowStyleList)
                {
                    AddSingleRowStyleList(e);
                }
            }
        }

        /// <summary>
        /// 绘制每行的样式
        /// </summary>
        /// <param name="e"></param>
        private void AddSingleRowStyleList(PaintEventArgs e)
        {
            // A single row is not drawn at all, leaving only the background and the border.
            if (_singleRowStyleList.Length == 1)
            {
                return;
            }
            //绘制矩形
            int left = ClientRectangle.X;
            int right = ClientRectangle.Right;
            // Truncated to whole pixels, so any leftover height below the last row stays
            // unpainted.
            int rowHeight = (int)RowHeight;

            int currentY = ClientRectangle.Y;
            Graphics graphics = e.Graphics;

            SingleRowStyleFun singelStyle = null;

            for (int i = 0; i < _singleRowStyleList.Length; i++)
            {
                // currentY becomes this row's bottom edge before drawing, so the rectangle starts
                // at currentY - rowHeight. For example, with width 150 and rowHeight 30, row 0
                // fills (1, 1, 148, 29) and its separator is drawn at y 30.
                currentY += rowHeight;

                singelStyle = _singleRowStyleList[i];
                // A null slot still uses up its row's height, leaving a band of control background
                // with no separator.
                if (singelStyle == null)
                {
                    continue;
                }

                Rectangle rectangle = new Rectangle(left + 1, currentY - rowHeight + 1,
                    right - left - 2, rowHeight - 1);

                //文字居中
                StringFormat strFormat = new StringFormat(StringFormatFlags.NoClip);
                strFormat.LineAlignment = StringAlignment.Center;
                strFormat.Alignment = StringAlignment.Center;

                graphics.DrawRectangle(new Pen(singelStyle.BackColor), rectangle);
                graphics.FillRectangle(new SolidBrush(singelStyle.BackColor), rectangle);

                graphics.DrawString(singelStyle.Text, singelStyle.Font,
                    new SolidBrush(singelStyle.ForeColor),
                    rectangle, strFormat);

                // The 3-pixel separator is drawn in this row's RowBottomLineColor. It is centred
                // on the shared edge, so it overlaps one pixel of each neighbouring row.
                if (i < _singleRowStyleList.Length - 1)
                {
                    //最后一行不绘制分隔线
                    graphics.DrawLine(new Pen(singelStyle.RowBottomLineColor, 3),
                        left, currentY, right, currentY);
                }
            }
            graphics.Flush();
            graphics.Save();
        }

        #region 视图鼠标效果

        /// <summary>
        /// 显示提示信息
        /// </summary>
        private void ShowToolTip(string msg, Control window)
        {
            // Created on first hover and then reused: 200 ms initial delay, 300 ms reshow delay,
            // fading balloon style, and shown even when the form is not active.
            if (toolTip == null)
            {
                toolTip = new ToolTip();
                toolTip.InitialDelay = 200;//鼠标悬浮开始时间
                toolTip.ReshowDelay = 300;//鼠标离控件toolTip再次显示toolTip的时间间隔
                toolTip.ShowAlways = true;
                toolTip.UseFading = true;
                toolTip.IsBalloon = true;
            }
            // Tag remembers which control the text is bound to, so HideToolTip can hide it later.
            toolTip.Tag = window;
            toolTip.SetToolTip(window, msg);
        }

        private void HideToolTip()
        {
            if (toolTip != null)
            {
                // There is nothing to hide until ShowToolTip has run. RemoveAll drops the text
                // binding, so the next enter binds freshly built text.
                if (toolTip.Tag != null)
                {
                    toolTip.Hide(toolTip.Tag as Control);
                    toolTip.RemoveAll();
                }
            }
        }

        private void Control_MouseEnter(object sender, EventArgs e)
        {
            Control control = sender as Control;
            // Swaps to the leave handler first, so repeated enter events do not stack up
            // subscriptions.
            control.MouseEnter -= Control_MouseEnter;
            control.MouseLeave += Control_MouseLeave;

            // A non-blank ShowToolTipStr wins. The list is used only otherwise, and not when it
            // holds a single blank entry.
            if (!string.IsNullOrWhiteSpace(ShowToolTipStr))
            {
                ShowToolTip(ShowToolTipStr, control);
            }
            else if (ShowToolTipList != null && ShowToolTipList.Count > 0 &&
                (ShowToolTipList.Count != 1 || !string.IsNullOrWhiteSpace(ShowToolTipList[0])))
            {
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                foreach (string s in ShowToolTipList)
                {
                    if (!string.IsNullOrWhiteSpace(s))
                    {
                        // Non-blank lines are padded with spaces on both sides, and blank ones
                        // stay as empty lines. For example, {"a", "", "b"} gives "   a    ", an
                        // empty line and "   b    ", each ending in a line break.
                        builder.AppendLine(string.Format("   {0}    ", s));
                    }
                    else
                    {
                        builder.AppendLine(s);
                    }

                }
                ShowToolTip(builder.ToString(), control);
            }



        }

        private void Control_MouseLeave(object sender, EventArgs e)
        {
            // Undoes the swap made on enter and hides the tooltip. Any failure is logged and shown
            // in a message box instead of propagating out of the event.
            try
            {
                (sender as Control).MouseLeave -= Control_MouseLeave;
                (sender as Control).MouseEnter += Control_MouseEnter;
                HideToolTip();

            }
            catch (Exception ex)
            {
                Log.LogHelper.Error(new System.Diagnostics.StackTrace().GetFrame(0).GetMethod().Name + " --- " + ex.Message, ex);
                XtraMessageBoxHelper.Error(ex.Message, null);
            }

        }

        #endregion

        #region Component Designer generated code

        /// <summary>  
        /// Required designer variable.  
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Null until ShowToolTip creates it on the first hover that has text to show.
        /// </summary>
        private ToolTip toolTip;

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

        /// <summary>  
        /// Required method for Designer support - do not modify  
        /// the contents of this method with the code editor.  
        /// </summary>  
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // UCMultipleRowsCell
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            this.BorderStatus.AllColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.BorderStatus.AllWidth = 1;
            this.BorderStatus.BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.BorderStatus.BottomWidth = 1;
            this.BorderStatus.LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.BorderStatus.LeftWidth = 1;
            this.BorderStatus.RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.BorderStatus.RightWidth = 1;
            this.BorderStatus.TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.BorderStatus.TopWidth = 1;
            Name = "UCMultipleRowsCell";
            Radius.CornerRadius = 0;
            Radius.IsRadius = false;
            Load += new EventHandler(UCMultipleRowsCell_Load);
            Resize += new EventHandler(UCMultipleRowsCell_Resize);
            ResumeLayout(false);

        }
        #endregion
    }

}
