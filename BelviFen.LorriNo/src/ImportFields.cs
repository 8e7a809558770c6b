namespace BelviFen.LorriNo
{
    /// <summary>
    /// One row of the import wizard's mapping grid: a field of CustomField.xml and the 1-based
    /// file column mapped to it (0 means not mapped).
    /// </summary>
    public class ImportFields
    {
        public string DisplayText { get; set; }

        public string DataFieldName { get; set; }

        public int ExcelCol { get; set; }
    }
}
