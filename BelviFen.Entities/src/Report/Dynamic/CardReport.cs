/*
 * Adds one integer KeyValue to the BaseReport fields, for reports produced from a card.
 */
using BelviFen.Entities.Report.Dynamic;



namespace BelviFen.Entities.Report.Dynamic
{
    /// <summary>
    /// 产生Dynamic Report的Card的基本属性
    /// </summary>
    public class CardReport : BaseReport
    {
        public int KeyValue { get; set; }
    }
}
