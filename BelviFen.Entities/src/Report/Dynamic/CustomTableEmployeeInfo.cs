

/*
 * Declares the employee columns a dynamic table report can offer. Each property is tagged with
 * CustomAttribute metadata: field key, translation key, related query field, counting rule and
 * default selection.
 */
namespace BelviFen.Entities.Report.Dynamic
{
    public class CustomTableEmployeeInfo
    {
        /// <summary>
        /// The only column with CheckStateFixed set, so its checked state is marked as
        /// unchangeable; it also starts checked.
        /// </summary>
        [Custom(FieldKey = "emp_pin", TranslationName = "emp_pin", RelationField = "emp_pin", Count = true, CType = CountType.Default, DefaultChecked = true, Sum = false, CheckStateFixed = true)]
        public string pin { get; set; }

        [Custom(FieldKey = "emp_Name", TranslationName = "emp_Name", RelationField = "emp_Name", Count = true, CType = CountType.Default, DefaultChecked = true, Sum = false)]
        public string emp_Name { get; set; }

        /// <summary>
        /// Here the field key, translation key and related field all differ, unlike pin and
        /// emp_Name, where all three match.
        /// </summary>
        [Custom(FieldKey = "emp_depName", TranslationName = "dept_name", RelationField = "department", Count = true, CType = CountType.Default, DefaultChecked = true, Sum = false)]
        public string dep_Name { get; set; }

        /// <summary>
        /// Starts unchecked and counts with CountType.NotNull instead of Default, making it the one
        /// column whose counting rule differs.
        /// </summary>
        [Custom(FieldKey = "emp_Card", TranslationName = "emp_cardnumber", RelationField = "emp_cardNumber", Count = true, CType = CountType.NotNull, DefaultChecked = false, Sum = false)]
        public string emp_Card { get; set; }
    }
}
