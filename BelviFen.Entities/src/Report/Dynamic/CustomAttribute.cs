using System;




namespace BelviFen.Entities.Report.Dynamic
{
    /// <summary>
    /// AllowMultiple lets one member carry several column descriptions.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class CustomAttribute : Attribute
    {
        /// <summary>
        /// Column is unchecked by default unless DefaultChecked is set.
        /// </summary>
        private bool defChecked = false;
        /// <summary>
        /// Zero default length unless set.
        /// </summary>
        private double defLen = 0;

        /// <summary>
        /// 字段的键值
        /// type为Field的时候有用，对应数据表的字段
        /// </summary>
        public string FieldKey { get; set; }

        /// <summary>
        /// 关联的查询对象字段
        /// </summary>
        public string RelationField { get; set; }

        /// <summary>
        /// 需要翻译的名称
        /// </summary>
        public string TranslationName { get; set; }

        /// <summary>
        /// 默认是否选中
        /// </summary>
        public bool DefaultChecked
        {
            get { return defChecked; }
            set { defChecked = value; }
        }

        /// <summary>
        /// Checked状态是否可变
        /// Tree的RelationEntity中已经有经过翻译的CheckState的状态存在了
        /// 所以此处对CheckState状态的Bool值取反就是CheckStateFixed的状态
        /// </summary>
        public bool CheckStateFixed { get; set; }

        /// <summary>
        /// 默认长度
        /// </summary>
        public double DefaultLength
        {
            get { return defLen; }
            set { defLen = value; }
        }

        /// <summary>
        /// 是否合计
        /// type为Field的时候有用，对应列的属性，是否合计
        /// </summary>
        public bool Sum { get; set; }

        /// <summary>
        /// Unit of the summed value, Minutes in the statistics table.
        /// </summary>
        public SumValueType SType { get; set; }

        /// <summary>
        /// 是否统计
        /// type为Field的时候有用，对应列的属性，是否统计
        /// </summary>
        public bool Count { get; set; }

        /// <summary>
        /// 统计条件类型
        /// </summary>
        public CountType CType { get; set; }

        /// <summary>
        /// 字段的数据类型
        /// </summary>
        public Type FieldType { get; set; }
    }
}
