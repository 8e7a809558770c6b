/*
 * Defines the column sets that a dynamic report can show: statistics durations and their counts,
 * schedule details, attendance punches and an empty employee extension set. Each property carries
 * a CustomAttribute that gives its field key, translation key, count and sum flags, and related
 * field. The durations in CustomTableStatistics and the counts in CustomTableStatisticsCount pair
 * up through the same RelationField values, "1" to "15". CustomTableHelper reads these attributes
 * by reflection into per-type dictionaries keyed by FieldKey, caches each dictionary in a static
 * map, and searches the tables in a fixed order to resolve one key.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace BelviFen.Entities.Report.Dynamic
{
    /// <summary>
    /// 自定义统计字段	SI_RequireWorkCount	 SI_ActualWorkCount	 SI_RoundWorkCount	 SI_Overtime1Count	 SI_Overtime2Count	 SI_Overtime3Count	 SI_LateComeCount	 SI_EarlyOutCount	 SI_AbsenceCount	 SI_BreakCount	 SI_SickCount	 SI_VacationCount	 SI_PersonalLeaveCount	 SI_AnnualLeaveCount	 SI_BusinessLeaveCount
    /// </summary>
    public class CustomTableStatisticsCount
    {
        /// <summary>
        /// 工作日数，只要拥有相关状态则算1天
        /// </summary>
        [CustomAttribute(FieldKey = "SI_RequireWorkCount", TranslationName = "pc_requireWorkCount", RelationField = "1", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_RequireWork { get; set; }

        /// <summary>
        /// 实出勤天数
        /// </summary>
        [CustomAttribute(FieldKey = "SI_ActualWorkCount", TranslationName = "pc_actualWorkCount", RelationField = "2", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_ActualWork { get; set; }

        /// <summary>
        /// 舍入出勤天数
        /// </summary>
        [CustomAttribute(FieldKey = "SI_RoundWorkCount", TranslationName = "pc_roundWorkCount", RelationField = "3", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_RoundWork { get; set; }

        /// <summary>
        /// 存在加班1次数
        /// </summary>
        [CustomAttribute(FieldKey = "SI_Overtime1Count", TranslationName = "pc_overtime1Count", RelationField = "4", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_Overtime1 { get; set; }

        /// <summary>
        /// 存在加班2次数
        /// </summary>
        [CustomAttribute(FieldKey = "SI_Overtime2Count", TranslationName = "pc_overtime2Count", RelationField = "5", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_Overtime2 { get; set; }

        /// <summary>
        /// 存在加班3次数
        /// </summary>
        [CustomAttribute(FieldKey = "SI_Overtime3Count", TranslationName = "pc_overtime3Count", RelationField = "6", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_Overtime3 { get; set; }

        /// <summary>
        /// 迟到次数
        /// </summary>
        [CustomAttribute(FieldKey = "SI_LateComeCount", TranslationName = "pc_lateComeCount", RelationField = "7", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_LateCome { get; set; }

        /// <summary>
        /// 早退次数
        /// </summary>
        [CustomAttribute(FieldKey = "SI_EarlyOutCount", TranslationName = "pc_earlyOutCount", RelationField = "8", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_EarlyOut { get; set; }

        /// <summary>
        /// 旷工次数
        /// </summary>
        [CustomAttribute(FieldKey = "SI_AbsenceCount", TranslationName = "pc_absenceCount", RelationField = "9", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_Absence { get; set; }

        /// <summary>
        /// 补贴假次数
        /// </summary>
        [CustomAttribute(FieldKey = "SI_BreakCount", TranslationName = "pc_breakCount", RelationField = "10", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_Break { get; set; }

        /// <summary>
        /// 病假次数
        /// </summary>
        [CustomAttribute(FieldKey = "SI_SickCount", TranslationName = "pc_sickCount", RelationField = "11", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_Sick { get; set; }

        /// <summary>
        /// 公假次数
        /// </summary>
        [CustomAttribute(FieldKey = "SI_VacationCount", TranslationName = "pc_vacationCount", RelationField = "12", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_Vacation { get; set; }

        /// <summary>
        /// 事假次数
        /// </summary>
        [CustomAttribute(FieldKey = "SI_PersonalLeaveCount", TranslationName = "pc_personalLeaveCount", RelationField = "13", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_PersonalLeave { get; set; }

        /// <summary>
        /// 年假次数
        /// </summary>
        [CustomAttribute(FieldKey = "SI_AnnualLeaveCount", TranslationName = "pc_annualLeaveCount", RelationField = "14", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_AnnualLeave { get; set; }

        /// <summary>
        /// 出差次数
        /// </summary>
        [CustomAttribute(FieldKey = "SI_BusinessLeaveCount", TranslationName = "pc_businessLeaveCount", RelationField = "15", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_BusinessLeave { get; set; }

    }

    /// <summary>
    /// 自定义统计字段	SI_RequireWork	 SI_ActualWork	 SI_RoundWork	 SI_Overtime1	 SI_Overtime2	 SI_Overtime3	 SI_LateCome	 SI_EarlyOut	 SI_Absence	 SI_Break	 SI_Sick	 SI_Vacation	 SI_PersonalLeave	 SI_AnnualLeave	 SI_BusinessLeave
    /// </summary>
    public class CustomTableStatistics
    {
        /// <summary>
        /// 应出勤天数
        /// </summary>
        [CustomAttribute(FieldKey = "SI_RequireWork", TranslationName = "pc_requireWork", RelationField = "1", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = true, SType = SumValueType.Minutes)]
        public double SI_RequireWork { get; set; }

        /// <summary>
        /// 实际出勤天数
        /// </summary>
        [CustomAttribute(FieldKey = "SI_ActualWork", TranslationName = "pc_actualWork", RelationField = "2", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = true, SType = SumValueType.Minutes)]
        public double SI_ActualWork { get; set; }

        /// <summary>
        /// 舍入出勤天数
        /// </summary>
        [CustomAttribute(FieldKey = "SI_RoundWork", TranslationName = "pc_roundWork", RelationField = "3", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = true, SType = SumValueType.Minutes)]
        public double SI_RoundWork { get; set; }

		/// <summary>
        /// 加班时长1
        /// </summary>
        [CustomAttribute(FieldKey = "SI_Overtime1", TranslationName = "pc_overtime1", RelationField = "4", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = true, SType = SumValueType.Minutes)]
        public double SI_Overtime1 { get; set; }

		/// <summary>
        /// 加班时长2
        /// </summary>
        [CustomAttribute(FieldKey = "SI_Overtime2", TranslationName = "pc_overtime2", RelationField = "5", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = true, SType = SumValueType.Minutes)]
        public double SI_Overtime2 { get; set; }

		/// <summary>
        /// 加班时长3
        /// </summary>
        [CustomAttribute(FieldKey = "SI_Overtime3", TranslationName = "pc_overtime3", RelationField = "6", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = true, SType = SumValueType.Minutes)]
        public double SI_Overtime3 { get; set; }

        /// <summary>
        /// 迟到时长，分钟
        /// </summary>
        [CustomAttribute(FieldKey = "SI_LateCome", TranslationName = "pc_lateCome", RelationField = "7", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = true, SType = SumValueType.Minutes)]
        public double SI_LateCome { get; set; }

        /// <summary>
        /// 早退时长，分钟
        /// </summary>
        [CustomAttribute(FieldKey = "SI_EarlyOut", TranslationName = "pc_earlyOut", RelationField = "8", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = true, SType = SumValueType.Minutes)]
        public double SI_EarlyOut { get; set; }

        /// <summary>
        /// 旷工时长，分钟
        /// </summary>
        [CustomAttribute(FieldKey = "SI_Absence", TranslationName = "pc_absence", RelationField = "9", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = true, SType = SumValueType.Minutes)]
        public double SI_Absence { get; set; }

		/// <summary>
        /// 补贴假时长，分钟
        /// </summary>
        [CustomAttribute(FieldKey = "SI_Break", TranslationName = "pc_break", RelationField = "10", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = true, SType = SumValueType.Minutes)]
        public double SI_Break { get; set; }

        /// <summary>
        /// 病假时长，分钟
        /// </summary>
        [CustomAttribute(FieldKey = "SI_Sick", TranslationName = "pc_sick", RelationField = "11", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = true, SType = SumValueType.Minutes)]
        public double SI_Sick { get; set; }

        /// <summary>
        /// 公假时长，分钟
        /// </summary>
        [CustomAttribute(FieldKey = "SI_Vacation", TranslationName = "pc_vacation", RelationField = "12", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = true, SType = SumValueType.Minutes)]
        public double SI_Vacation { get; set; }

        /// <summary>
        /// 事假时长，分钟
        /// </summary>
        [CustomAttribute(FieldKey = "SI_PersonalLeave", TranslationName = "pc_personalLeave", RelationField = "13", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = true, SType = SumValueType.Minutes)]
        public double SI_PersonalLeave { get; set; }

        /// <summary>
        /// 年假时长，分钟
        /// </summary>
        [CustomAttribute(FieldKey = "SI_AnnualLeave", TranslationName = "pc_annualLeave", RelationField = "14", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = true, SType = SumValueType.Minutes)]
        public double SI_AnnualLeave { get; set; }

        /// <summary>
        /// 出差时长，分钟
        /// </summary>
        [CustomAttribute(FieldKey = "SI_BusinessLeave", TranslationName = "pc_businessLeave", RelationField = "15", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = true, SType = SumValueType.Minutes)]
        public double SI_BusinessLeave { get; set; }

        /// <summary>
        /// 请假合计，分钟
        /// </summary>
        [CustomAttribute(FieldKey = "SI_AnyLeave", TranslationName = "pc_anyLeave", RelationField = "", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = false, Sum = true, SType = SumValueType.Minutes)]
        public double SI_AnyLeave { get; set; }

        /// <summary>
        /// 出勤、请假、加班、迟到、旷工等类似标识
        /// </summary>
        [CustomAttribute(FieldKey = "SI_Signs", TranslationName = "pc_signs", RelationField = "", Count = false, CType = CountType.GreaterThanZero, DefaultChecked = false, Sum = false, SType = SumValueType.Minutes)]
        public string SI_Signs { get; set; }

    }

    /// <summary>
    /// 自定义排班信息	Sc_Date	 Sc_IsHoliday	 Sc_TimeTable	 Sc_LeaveTime
    /// </summary>
    public class CustomTableScheduleInfo
    {
        /// <summary>
        /// 日期
        /// </summary>
        [CustomAttribute(FieldKey = "Sc_Date", TranslationName = "colDate", RelationField = "", Count = true, CType = CountType.Default, DefaultChecked = true, Sum = false, CheckStateFixed = true)]
        public DateTime Date { get; set; }
        /// <summary>
        /// 是否节假日
        /// </summary>
        [CustomAttribute(FieldKey = "Sc_IsHoliday", TranslationName = "dt_Holiday", RelationField = "", Count = true, CType = CountType.TrueQuantity, DefaultChecked = true, Sum = false)]
        public bool IsHoliday { get; set; }
        /// <summary>
        /// 时间表编码
        /// </summary>
        [CustomAttribute(FieldKey = "Sc_TimeTable", TranslationName = "TimePeroid", RelationField = "", Count = true, CType = CountType.NotNull, DefaultChecked = true, Sum = false)]
        public string TimeTable { get; set; }
        /// <summary>
        /// 休息时间
        /// </summary>
        [CustomAttribute(FieldKey = "Sc_LeaveTime", TranslationName = "dt_Leave", RelationField = "", Count = true, CType = CountType.NotNull, DefaultChecked = true, Sum = false)]
        public string LeaveTime { get; set; }
    }

    /// <summary>
    /// 自定义考勤信息	AI_CheckInfos	 AI_CheckIn1	 AI_CheckOut1	 AI_RoundIn1	 AI_RoundOut1	 AI_WorkCode1	 AI_CheckIn2	 AI_CheckOut2	 AI_RoundIn2	 AI_RoundOut2	 AI_WorkCode2
    /// </summary>
    public class CustomTablesAttendanceInfo
    {
        /// <summary>
        /// 考勤记录
        /// </summary>
        [CustomAttribute(FieldKey = "AI_CheckInfos", TranslationName = "ai_checkInfos", RelationField = "", Count = false, CType = CountType.GreaterThanZero, DefaultChecked = false, Sum = false, SType = SumValueType.Minutes)]
        public string AI_CheckInfos { get; set; }

        /// <summary>
        /// 上班1打卡  
        /// </summary>
        [CustomAttribute(FieldKey = "AI_CheckIn1", TranslationName = "TipCheckIn1", RelationField = "", Count = true, CType = CountType.NotNull, DefaultChecked = true, Sum = false)]
        public TimeSpan CheckIn1 { get; set; }

        /// <summary>
        /// 下班1打卡 
        /// </summary>
        [CustomAttribute(FieldKey = "AI_CheckOut1", TranslationName = "TipCheckOut1", RelationField = "", Count = true, CType = CountType.NotNull, DefaultChecked = true, Sum = false)]
        public TimeSpan CheckOut1 { get; set; }

        /// <summary>
        /// 上班1人工调整 
        /// </summary>
        [CustomAttribute(FieldKey = "AI_RoundIn1", TranslationName = "TipRoundIn1", RelationField = "", Count = true, CType = CountType.NotNull, DefaultChecked = true, Sum = false)]
        public TimeSpan RoundIn1 { get; set; }

        /// <summary>
        /// 下班1人工调整 
        /// </summary>
        [CustomAttribute(FieldKey = "AI_RoundOut1", TranslationName = "TipRoundOut1", RelationField = "", Count = true, CType = CountType.NotNull, DefaultChecked = true, Sum = false)]
        public TimeSpan RoundOut1 { get; set; }

        /// <summary>
        /// 工时编码1 
        /// </summary>
        [CustomAttribute(FieldKey = "AI_WorkCode1", TranslationName = "TipWorkCode", RelationField = "", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false)]
        public int WorkCode1 { get; set; }

        /// <summary>
        /// 上班2打卡 
        /// </summary>
        [CustomAttribute(FieldKey = "AI_CheckIn2", TranslationName = "TipCheckIn2", RelationField = "", Count = true, CType = CountType.NotNull, DefaultChecked = true, Sum = false)]
        public TimeSpan CheckIn2 { get; set; }

        /// <summary>
        /// 下班2打卡 
        /// </summary>
        [CustomAttribute(FieldKey = "AI_CheckOut2", TranslationName = "TipCheckOut2", RelationField = "", Count = true, CType = CountType.NotNull, DefaultChecked = true, Sum = false)]
        public TimeSpan CheckOut2 { get; set; }

        /// <summary>
        /// 上班2人工调整 
        /// </summary>
        [CustomAttribute(FieldKey = "AI_RoundIn2", TranslationName = "TipRoundIn2", RelationField = "", Count = true, CType = CountType.NotNull, DefaultChecked = true, Sum = false)]
        public TimeSpan RoundIn2 { get; set; }

        /// <summary>
        /// 下班2人工调整 
        /// </summary>
        [CustomAttribute(FieldKey = "AI_RoundOut2", TranslationName = "TipRoundOut2", RelationField = "", Count = true, CType = CountType.NotNull, DefaultChecked = true, Sum = false)]
        public TimeSpan RoundOut2 { get; set; }
      
        /// <summary>
        /// 工时编码2 
        /// </summary>
        [CustomAttribute(FieldKey = "AI_WorkCode2", TranslationName = "TipWorkCode", RelationField = "", Count = true, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false)]
        public int WorkCode2 { get; set; }
    }

    /// <summary>
    /// 自定义员工扩展信息
    /// </summary>
    public class CustomTableEmployeeExtendInfo
    {

    }

    /// <summary>
    /// Turns the attribute-decorated properties into FieldKey lookups. Each type is reflected over
    /// once, and later calls reuse the cached dictionary.
    /// </summary>
    public class CustomTableHelper
    {
        /// <summary>
        /// Maps a Type to its FieldKey dictionary, stored as object and cast back on read. Entries
        /// are added but never removed.
        /// </summary>
        static Dictionary<Type, object> dictionarys = new Dictionary<Type, object>();
        /// <summary>
        /// Returns FieldKey to attribute for every public property that carries CustomAttribute.
        /// CustomTableEmployeeExtendInfo has no properties, so it yields an empty dictionary that
        /// is cached like any other.
        /// </summary>
        public static Dictionary<string,CustomAttribute> GetTableAttributes(Type type){
            // On a cache hit every caller gets the same dictionary instance, so adding or removing
            // entries affects all later lookups for that type.
            if (dictionarys.ContainsKey(type))
            {
                return dictionarys[type] as Dictionary<string, CustomAttribute>;
            }

            Dictionary<string, CustomAttribute> dictionary = new Dictionary<string,CustomAttribute>();
            if (type == null)
            {
                return dictionary;
            }
            // Includes public properties that the type inherits as well as its own.
            PropertyInfo[] propertyInfos = type.GetProperties();
            foreach (var pro in propertyInfos)
            {

                // Passing true also finds the attribute on overridden properties. Only the first
                // attribute found is used.
                object[] objs = pro.GetCustomAttributes(typeof(CustomAttribute), true);
                // Properties without the attribute are not reportable columns and are left out.
                if (objs.Length == 0)
                {
                    continue;
                }
                CustomAttribute customAttribute=objs[0] as CustomAttribute;
                // Stores the property's CLR type on the attribute. For example, AI_CheckIn1 gets
                // TimeSpan and AI_WorkCode1 gets Int32, so the cached attribute also tells how to
                // treat the value.
                customAttribute.FieldType = pro.PropertyType;
                // Blank or whitespace keys are skipped, so such a property cannot be looked up by
                // key.
                if (customAttribute != null && !string.IsNullOrWhiteSpace(customAttribute.FieldKey))
                {
                    // Dictionary.Add throws on a repeated FieldKey within one type. Keys must
                    // differ even where translation keys repeat, as with AI_WorkCode1 and
                    // AI_WorkCode2, which share TipWorkCode.
                    dictionary.Add(customAttribute.FieldKey, customAttribute);
                }
            }

            // Guards Add, which would throw if the type were already cached.
            if (!dictionarys.ContainsKey(type))
            {
                dictionarys.Add(type, dictionary);
            }
            // The dictionary returned on the first call is the same instance that later cache hits
            // return.
            return dictionary;
        }


        /// <summary>
        /// Returns the attribute for a key from the first table that defines it, or null. A null
        /// key makes ContainsKey throw. The first call for each table fills the cache for that
        /// table.
        /// </summary>
        public static CustomAttribute GetCustomAttribute(string fieldkey)
        {
            // Searched first, so its keys take priority over a matching key in any later table.
            Dictionary<string, CustomAttribute> dic = GetTableAttributes(typeof(CustomTableEmployeeInfo));
            if (dic.ContainsKey(fieldkey))
            {
                return dic[fieldkey];
            }
            
            // Attendance keys start with AI_. A match such as AI_CheckOut2 returns an attribute
            // whose FieldType is TimeSpan.
            dic = GetTableAttributes(typeof(CustomTablesAttendanceInfo));
            if (dic.ContainsKey(fieldkey))
            {
                return dic[fieldkey];
            }
            
            // Schedule keys start with Sc_. Of the shown attributes, only Sc_Date has
            // CheckStateFixed set.
            dic = GetTableAttributes(typeof(CustomTableScheduleInfo));
            if (dic.ContainsKey(fieldkey))
            {
                return dic[fieldkey];
            }
            
            // Statistics keys are the bare SI_ names such as SI_Sick, plus SI_AnyLeave and
            // SI_Signs. Every one of them except SI_Signs has Sum set to true.
            dic = GetTableAttributes(typeof(CustomTableStatistics));
            if (dic.ContainsKey(fieldkey))
            {
                return dic[fieldkey];
            }
            
            // Count keys add a Count suffix and have Sum set to false. SI_SickCount shares
            // RelationField "11" with SI_Sick, so SI_Sick resolves in the statistics lookup above
            // and SI_SickCount resolves here.
            dic = GetTableAttributes(typeof(CustomTableStatisticsCount));
            if (dic.ContainsKey(fieldkey))
            {
                return dic[fieldkey];
            }

            // Checked last, so only keys that no earlier table defines can resolve here.
            dic = GetTableAttributes(typeof(CustomTableStatisticsSum));
            if (dic.ContainsKey(fieldkey))
            {
                return dic[fieldkey];
            }
            // No table defines the key, so callers must handle null.
            return null;
        }
    }
}
