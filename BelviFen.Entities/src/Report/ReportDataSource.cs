using System;

namespace BelviFen.Entities.Report
{
    /// <summary>
    /// not support property binding (BO definition), will use 'DataSource' property
    /// </summary>
    public enum ReportDataSource
    {
        /// <summary>
        /// 动态报表中的 空数据源
        /// </summary>
        EmptyData = -1,

        /// <summary>
        /// 动态报表中的原始数据데이터원본1
        /// </summary>
	    [Obsolete("change to AttendanceData_1")]
        Report1 = 0,
        /// <summary>
        /// 动态报表中的考勤数据데이터원본2
        /// </summary>
	    [Obsolete("change to AttendanceData_2")]
        Report2 = 1,

        /// <summary>
        /// 数据来源于本系统 - 人员信息 (表1-3)
        /// </summary>
        EmployeeData_1 = 100,

        /// <summary>
        /// 数据来源于本系统 - 原始记录表(表1-4)
        /// </summary>
        AttTransaction_1 = 200,
        /// <summary>
        /// 数据来源于本系统 - 考勤明细表(表1-5)
        /// </summary>
        AttendanceData_1 = 201,
        /// <summary>
        /// 数据来源于本系统 - 考勤统计表(表1-11)
        /// </summary>
        AttendanceData_2 = 202,
        /// <summary>
        /// 数据来源于本系统 - 日明细表(表1-10)
        /// </summary>
        AttDayDetail_1 = 205,
        /// <summary>
        /// 数据来源于本系统 - 旷工明细表(表1-6)
        /// </summary>
        AttAbsence_1 = 203,
        /// <summary>
        /// 数据来源于本系统 - 日统计表(表1-9)
        /// </summary>
        AttDaySummary_1 = 204,
        /// <summary>
        /// 数据来源于本系统 - 部门考勤汇总表(表1-7)
        /// </summary>
        AttDaySummary_2 = 206,
        /// <summary>
        /// 数据来源于本系统 - 迟到明细表(表1-8)
        /// </summary>
        AttLateCome_1 = 208,
        /// <summary>
        /// 数据来源于本系统 - 早退明细表(表1-2)
        /// </summary>
        AttEarlyOut_1 = 207,
        /// <summary>
        /// 数据来源于本系统 - 动态排班表(表1-12)
        /// </summary>
        AttScheduleData_1 = 209,

        /// <summary>
        /// 数据来源于本系统 - 例外情况统计表(表2-13)
        /// </summary>
        AttExceptions_1 = 210,

        /// <summary>
        /// 数据来源于本系统 - 自由时段考勤统计表(表2-14)
        /// </summary>
        AttFlexTimeTable_1 = 211,

        /// <summary>
        /// 数据来源于本系统 -  月统计表(表1-1)
        /// </summary>
        AttMonthData_1 = 212,

        /// <summary>
        /// 数据来源于本系统 -  计薪公式表(表3-1)
        /// </summary>
        PayFormulaData_1 = 300,
        /// <summary>
        /// 数据来源于本系统 -  员工计薪总表(表3-2)
        /// </summary>
        PayRecordData_1 = 301,
        /// <summary>
        ///  数据来源于本系统 - 员工计件(工)薪金表(表3-4)
        /// </summary>
        PayDetail_Hourly_1 = 302,
        /// <summary>
        /// 数据来源于本系统 - 员工工资规明细表(表3-5)
        /// </summary>
        PaySlip_Employee_1 = 303,
    }

    /// <summary>
    /// Says how a report is laid out: a fixed table, or a dynamic report in table or card form.
    /// </summary>
    public enum TemplateMode
    {
        /// <summary>
        /// 固定表格报表
        /// </summary>
        FixedTemplate = 0,
        /// <summary>
        /// 动态报表(表格型)
        /// </summary>
        DynamicTemplate1 = 1,
        /// <summary>
        /// 动态报表(卡片型)
        /// </summary>
        DynamicTemplate2 = 2
    }
}
