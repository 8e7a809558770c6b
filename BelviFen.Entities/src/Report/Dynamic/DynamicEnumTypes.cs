namespace BelviFen.Entities.Report.Dynamic
{
    /// <summary>
    /// 动态报表模板类型
    /// </summary>
    public enum DynamicType
    {
        /// <summary>
        /// 表格型
        /// </summary>
        Dynamic_Table1 = 0,

        /// <summary>
        /// 卡片型
        /// </summary>
        Dynamic_Card1 = 1,
    }

    /// <summary>
    /// 统计类型
    /// </summary>
    public enum SumValueType
    {
        /// <summary>
        /// Values are totalled as they are.
        /// </summary>
        Normal = 0,

        /// <summary>
        /// Values are totalled as minutes.
        /// </summary>
        Minutes = 1
    }

    public enum CountType
    {
        /// <summary>
        /// No special counting rule applies.
        /// </summary>
        Default = 0,
        /// <summary>
        /// 真实人数
        /// </summary>
        TrueQuantity = 1,
        /// <summary>
        /// 计数:不为Null的个数
        /// </summary>
        NotNull = 2,
        /// <summary>
        /// 非零项目
        /// </summary>
        NotZero = 3,

        /// <summary>
        /// 大于0
        /// </summary>
        GreaterThanZero = 4,
    }

    /// <summary>
    /// 日期类型
    /// </summary>
    public enum DateType
    {
        /// <summary>
        /// 自定义日期
        /// </summary>
        Customized = -1,

        /// <summary>
        /// 默认固定时间
        /// </summary>
        Default_Fixed = 0,
        /// <summary>
        /// 昨日
        /// </summary>
        Yesterday = 1,

        /// <summary>
        /// 近7日
        /// </summary>
        Day7 = 7,

        /// <summary>
        /// 1个月
        /// </summary>
        Month1 = 30,

        /// <summary>
        /// 3个月
        /// </summary>
        Month3 = 90,

        /// <summary>
        /// 6个月
        /// </summary>
        Month6 = 180,

        /// <summary>
        /// 1年
        /// </summary>
        Year1 = 365
    }
}
