namespace BelviFen.UI.Base
{
    /// <summary>
    /// 表示进度值显示的方式
    /// </summary>
    public enum ProgressValueType
    {
        /// <summary>
        /// 不显示
        /// </summary>
        None,        
        /// <summary>
        /// 以百分比显示进度情况
        /// </summary>
        Percent,        
        /// <summary>
        /// 以具体数值显示进度情况
        /// </summary>
        Absolute
    }
}
