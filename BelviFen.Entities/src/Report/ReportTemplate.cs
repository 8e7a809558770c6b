using System;

namespace BelviFen.Entities.Report
{
    /// <summary>
    /// 报表的模板
    /// </summary>
    [Obsolete("报表模块重新设计，该表废弃")]
    public class ReportTemplate
    {   
        /// <summary>
        /// 每个报表模板最多设置数量
        /// </summary>
        public static int ReportQuantity = 20;

        /// <summary>
        /// 模板ID
        /// </summary>
        public virtual int ID { set; get; }
  
        /// <summary>
        /// 模板名称
        /// </summary>
        public virtual string Title { set; get; }

        /// <summary>
        /// 模板内容序列化
        /// </summary>
        public virtual byte[] Template { set; get; }

        /// <summary>
        /// 对应的系统报表ID
        /// </summary>
        public virtual string ReportID { set; get; }

        /// <summary>
        /// 该列暂时做保留字段不起作用
        /// </summary>
        public virtual string Name { get; set; }

    }
}
