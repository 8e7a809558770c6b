/*
 * Row sizing style for designers; it is serializable, and a change refreshes all properties in the
 * property grid.
 */
using System;
using System.ComponentModel;

namespace BelviFen.UI.Base
{
    /// <summary>
    /// 行大小的样式
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Category("行大小的样式")]
    [Description("行大小的样式")]
    [RefreshProperties(RefreshProperties.All)]
    public enum RowSizeType
    {        

        /// <summary>
        /// Sole member with implicit value 0, so it is also the default.
        /// </summary>
        AutoSize

    }
}
