namespace BelviFen.Entities.HR
{
    /// <summary>
    /// 人员属性: 员工基本信息列表
    /// </summary>
    public enum PaycodeEnum
    {
		/// <summary>
		/// Numbering starts at 1, and each later member takes the next number. Inserting a member
		/// in the middle shifts every value after it, including stored ones.
		/// </summary>
		ActualWork=1,//实际出勤
		RequireWork,//	考勤日
		OverTime1,//	工作日加班
		OverTime2,//	休息日加班
		OverTime3,//	节假日加班
		LateCome,//	迟到
		EarlyOut,//	早退
		Absence,//	旷工
		Break,//	公出
		Holiday,//	节假日
		Sick,//	病假
		Vacation,//	年假
		PersonLeave,//	事假
		AnnualLeave,//	调休假
		BusinessLeave,//	出差
		MissingTime,//	漏记卡
    }

}
