using System.ComponentModel;

using BelviFen.Entities.Report.Fixed;

namespace BelviFen.Entities.Report.Fixed
{
    /// <summary>
    /// Report template properties entity
    /// </summary>
    public class RepTemplate
    {
        /// <summary>
        /// Starts at the enum's zero value. DefaultValue below is only metadata and does not set
        /// the field.
        /// </summary>
        private TemplateType tType;
        /// <summary>
        /// ID
        /// </summary>
        public virtual int ID { set; get; }
        
        /// <summary>
        /// Template name
        /// </summary>
        public virtual string Name { set; get; }

        /// <summary>
        ///  Template :=rpt file data stream
        /// </summary>
        public virtual byte[] Template { set; get; }

        /// <summary>
        /// Description
        /// </summary>
        public virtual string Description { set; get; }

        /// <summary>
        /// Data source type, EmptyData by default
        /// </summary>
        [DefaultValue(ReportDataSource.EmptyData)]
        public virtual ReportDataSource DataSourceType { set; get; }

        /// <summary>
        /// DefaultValue only informs designers and serializers; a new instance keeps the backing
        /// field's default.
        /// </summary>
        [DefaultValue(TemplateType.Customized)]
        public TemplateType TemplateType 
        {
            get { return tType; }
            set { tType = value; }
        }

        /// <summary>
        /// No mapping or virtual here; it is not kept in step with TemplateType.
        /// </summary>
        public string TemplateTypeDes { set; get; }

        /// <summary>
        /// File name
        /// </summary>
        public string FileName{ set; get; }
      
    }
}
