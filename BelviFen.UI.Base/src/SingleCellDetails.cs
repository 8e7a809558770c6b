/*
 * Holds the data behind one date cell, namely its date, date format, background colour and the row
 * styles shown inside it, and builds the cell's tooltip from them. The tooltip starts with the
 * formatted date and a blank line. Each row's own text from SingleRowStyleFun.GetShowToolTipStr
 * follows.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace BelviFen.UI.Base
{
    public class SingleCellDetails
    {
        private DateTime _currentDate = new DateTime();
        public DateTime CurrentDate
        {
            get { return _currentDate; }
            set { _currentDate = value; }
        }
        private string _dateFormat = "MM/dd/yyyy";
        /// <summary>
        /// A null or whitespace format is replaced by MM/dd/yyyy when read, and the replacement is
        /// stored, so the getter can change the field.
        /// </summary>
        public string DateFormatStr
        {
            get 
            { 
                if(string.IsNullOrWhiteSpace(_dateFormat))
                {
                    _dateFormat = "MM/dd/yyyy";
                }
                return _dateFormat; 
            }
            set { _dateFormat = value; }
        }

        private System.Drawing.Color _cellBackColor = System.Drawing.Color.White;
        public System.Drawing.Color CellBackColor
        {
            get { return _cellBackColor; }
            set { _cellBackColor = value; }
        }

        private List<SingleRowStyleFun> _singleRowStyleList = new List<SingleRowStyleFun>();
        public List<SingleRowStyleFun> SingleRowStyleList
        {
            get { return _singleRowStyleList; }
            set { _singleRowStyleList = value; }
        }

        /// <summary>
        /// Returns an empty string when the row list is null or empty, or holds one row whose Text
        /// is blank. A null row becomes a single-space line. Any exception, such as a format
        /// DateTime rejects or a null row in a one-item list, is swallowed, and the text built so
        /// far is returned.
        /// </summary>
        public string GetShowToolTipStr
        {
            get 
            {
                StringBuilder sb = new StringBuilder();
                try
                {
                    if (SingleRowStyleList == null || SingleRowStyleList.Count < 1 || (SingleRowStyleList.Count == 1 && string.IsNullOrWhiteSpace(SingleRowStyleList[0].Text)))
                    {
                        return sb.ToString();
                    }

                    // AppendLine plus the extra NewLine leaves a blank line under the date.
                    sb.AppendLine(string.Format(ComControlBase.TxtEmptyFormat, CurrentDate.ToString(DateFormatStr)) + Environment.NewLine);
                    foreach (SingleRowStyleFun srsf in SingleRowStyleList)
                    {
                        if (srsf == null)
                        {
                            sb.AppendLine(" ");
                            continue;
                        }
                        sb.Append(srsf.GetShowToolTipStr);
                    }
                }
                catch { }
                return sb.ToString();
            }
        }

        public SingleCellDetails()
        {
        }

        public SingleCellDetails(DateTime currentTime, string dateFormatStr, System.Drawing.Color cellBackColor, List<SingleRowStyleFun> singleRowStyleList)
        {
            CurrentDate = currentTime;
            DateFormatStr = dateFormatStr;
            CellBackColor = cellBackColor;
            SingleRowStyleList = singleRowStyleList;
        }
    }
}
