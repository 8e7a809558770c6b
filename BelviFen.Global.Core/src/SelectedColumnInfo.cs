/*
 * A Serializable holder for one chosen grid column, with its field name, display caption and
 * width. Each property is a plain get/set string over a private field.
 */
using System;
namespace BelviFen.Global.Core
{
    [Serializable]
    public class SelectedColumnInfo
    {
        private string _columnName;
        private string caption;
        /// <summary>
        /// The width is kept as text, so any numeric use needs parsing. An unset width is null.
        /// </summary>
        private string _columnWidth;

        /// <summary>
        /// 字段名称
        /// </summary>
        public string ColumnName
        {
            get { return _columnName; }
            set { _columnName = value; }
        }

        /// <summary>
        /// 字段中文名称
        /// </summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        /// <summary>
        /// 列宽
        /// </summary>
        public string ColumnWidth
        {
            get { return _columnWidth; }
            set { _columnWidth = value; }
        }
    }
}
