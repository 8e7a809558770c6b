/*
 * Three horizontal text positions, all on the vertical middle line, for designer property grids;
 * no member has value 0, so a default-initialized value is unnamed.
 */
using System;
using System.ComponentModel;

namespace BelviFen.UI.Base
{
    /// <summary>
    /// 获取或设置标签中文本的对齐方式。
    /// 通过垂直方向和水平方向来定位文本的对齐方式
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Category("获取或设置标签中文本的对齐方式")]
    [Description("获取或设置标签中文本的对齐方式")]
    [RefreshProperties(RefreshProperties.All)]
    public enum TextAlignType
    {        
        /// <summary>
        /// Values are distinct powers of two (0x10, 0x20, 0x40) that double from left to right.
        /// </summary>
        MiddleLeft = 0x10,        
        MiddleCenter = 0x20,        
        MiddleRight = 0x40
       
    }
}
