namespace BelviFen.Entities.Attendance
{
    /// <summary>
    /// The numbers here may be stored, so keep existing values fixed and only add new ones.
    /// </summary>
    public enum DayTypeEnum
    {
        /// <summary>
        /// 未知类型
        /// </summary>
        UnknownType = 0,

        /// <summary>
        /// 周未
        /// </summary>
        Weekend = 1,

        /// <summary>
        /// 公休
        /// </summary>
        OffDuty = 2,

        /// <summary>
        /// 正常上班日
        /// </summary>
        NormalWork = 3,

        /// <summary>
        /// 假日
        /// </summary>
        Holiday = 4,

        /// <summary>
        /// 请假
        /// </summary>
        Leave = 5,

        /// <summary>
        /// 加班
        /// </summary>
        OverTime = 6
    }
}
