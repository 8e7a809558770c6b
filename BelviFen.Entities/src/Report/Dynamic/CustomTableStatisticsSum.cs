

/*
 * Describes a statistics report as a set of double properties, each tagged with one Custom
 * attribute giving its field key, translation key, position string and counting settings. All
 * fifteen columns share the same settings apart from those three strings: checked by default,
 * Count and Sum false, CountType.GreaterThanZero and minutes as the value unit. None sets
 * CheckStateFixed, so it stays false on every column, unlike the PIN column of the employee table.
 */
namespace BelviFen.Entities.Report.Dynamic
{
    /// <summary>
    /// CustomAttribute allows several instances per member, but each property here carries exactly
    /// one, so every property maps to a single column.
    /// </summary>
    public class CustomTableStatisticsSum
    {
        /// <summary>
        /// RelationField holds a position string, "1" to "15" in order; keep the numbers unique and
        /// in step when adding or reordering fields.
        /// </summary>
        [Custom(FieldKey = "SI_RequireWorkSum", TranslationName = "pc_requireWork", RelationField = "1", Count = false, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_RequireWork { get; set; }

        /// <summary>
        /// FieldKey is the property name plus "Sum", a pattern every property in this class
        /// follows; for example, SI_ActualWork maps to SI_ActualWorkSum.
        /// </summary>
        [Custom(FieldKey = "SI_ActualWorkSum", TranslationName = "pc_actualWork", RelationField = "2", Count = false, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_ActualWork { get; set; }

        /// <summary>
        /// TranslationName is "pc_" followed by the property suffix in lower camel case, here
        /// roundWork giving pc_roundWork.
        /// </summary>
        [Custom(FieldKey = "SI_RoundWorkSum", TranslationName = "pc_roundWork", RelationField = "3", Count = false, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_RoundWork { get; set; }

        /// <summary>
        /// All three overtime sums are counted as GreaterThanZero in minutes, matching the OT1 to
        /// OT3 thresholds.
        /// </summary>
        [Custom(FieldKey = "SI_Overtime1Sum", TranslationName = "pc_overtime1", RelationField = "4", Count = false, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_Overtime1 { get; set; }

        [Custom(FieldKey = "SI_Overtime2Sum", TranslationName = "pc_overtime2", RelationField = "5", Count = false, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_Overtime2 { get; set; }

        [Custom(FieldKey = "SI_Overtime3Sum", TranslationName = "pc_overtime3", RelationField = "6", Count = false, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_Overtime3 { get; set; }

        /// <summary>
        /// Position 7 follows the overtime columns, so inserting a column here means renumbering
        /// the positions of 7 through 15.
        /// </summary>
        [Custom(FieldKey = "SI_LateComeSum", TranslationName = "pc_lateCome", RelationField = "7", Count = false, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_LateCome { get; set; }

        [Custom(FieldKey = "SI_EarlyOutSum", TranslationName = "pc_earlyOut", RelationField = "8", Count = false, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_EarlyOut { get; set; }

        [Custom(FieldKey = "SI_AbsenceSum", TranslationName = "pc_absence", RelationField = "9", Count = false, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_Absence { get; set; }

        [Custom(FieldKey = "SI_BreakSum", TranslationName = "pc_break", RelationField = "10", Count = false, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_Break { get; set; }

        /// <summary>
        /// The leave columns from sick to business leave take positions 11 to 15 in declaration
        /// order.
        /// </summary>
        [Custom(FieldKey = "SI_SickSum", TranslationName = "pc_sick", RelationField = "11", Count = false, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_Sick { get; set; }

        [Custom(FieldKey = "SI_VacationSum", TranslationName = "pc_vacation", RelationField = "12", Count = false, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_Vacation { get; set; }

        [Custom(FieldKey = "SI_PersonalLeaveSum", TranslationName = "pc_personalLeave", RelationField = "13", Count = false, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_PersonalLeave { get; set; }

        [Custom(FieldKey = "SI_AnnualLeaveSum", TranslationName = "pc_annualLeave", RelationField = "14", Count = false, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_AnnualLeave { get; set; }

        /// <summary>
        /// Position 15 is the highest, so a column appended below this one would take "16" to keep
        /// the sequence unbroken.
        /// </summary>
        [Custom(FieldKey = "SI_BusinessLeaveSum", TranslationName = "pc_businessLeave", RelationField = "15", Count = false, CType = CountType.GreaterThanZero, DefaultChecked = true, Sum = false, SType = SumValueType.Minutes)]
        public double SI_BusinessLeave { get; set; }
    }
}
