/*
 * Combo box item: ToString returns Text, so a list control without a display member shows Text
 * while Value holds the selected value.
 */
namespace BelviFen.Global.Core
{
    /// <summary>
    /// 下拉框数据项: 显示文本与值
    /// </summary>
    public class ComboxData
    {
        public string Text { get; set; }
        public string Value { get; set; }
        public bool NotImport { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
