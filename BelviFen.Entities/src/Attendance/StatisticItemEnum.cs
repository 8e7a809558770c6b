namespace BelviFen.Entities.Attendance
{
    /// <summary>
    /// Numbering starts at 1 and runs in order. This order differs from PaycodeEnum: RequireWork is
    /// 1 here but 2 there, and RoundWork exists only here. Do not convert between the two by
    /// number.
    /// </summary>
    public enum StatisticItemEnum
    {
        RequireWork = 1,//应到工时

        ActualWork,//实到工时

        RoundWork,//整设工时

        OverTime1,//平日加班

        OverTime2,//休息日加班

        OverTime3,//节日加班

        LateCome,//迟到统计

        EarlyOut,//早退统计

        Absence,//旷工统计

        Break,//公出统计

        Sick,//病假统计

        Vacation,//年假统计

        PersonLeave,//事假统计

        AnnualLeave,//调休假统计

        BusinessLeave,//出差统计
        
        MissingTime,//漏刷次数
    }
}
