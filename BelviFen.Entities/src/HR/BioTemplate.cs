/*
 * Holds one biometric template of an employee: type, version, format, numbering and the template
 * data as text. algorithm_ver turns the version string into an integer, using a default per
 * bio_type when version is blank, and ToString writes the record as one tab-separated key=value
 * line ending in CRLF.
 */
using System;
using BelviFen.Global.Core;

namespace BelviFen.Entities.HR
{
    /// <summary>
    /// 生物信息
    /// </summary>
    [Serializable]
    public class BioTemplate
    {
        #region Property
        /// <summary>
        /// 模板表主键
        /// </summary>
        public virtual Int32 id { get; set; }

        /// <summary>
        /// 人员表主键
        /// </summary>
        public virtual Employee employee { get; set; }

        /// <summary>
        /// 有效
        /// </summary>
        public virtual int valid_flag { get { return validFlag; } set { validFlag = value; } }

        /// <summary>胁迫标记
        /// 
        /// </summary>
        public virtual Int32 is_duress { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public virtual Int32 bio_type { get; set; }

        /// <summary>方案版本
        /// 
        /// </summary>
        public virtual String version { get; set; }
        /// <summary>方案版本号
        /// 
        /// </summary>
        public Int32 algorithm_ver
        {
            get
            {
                // When version is blank a default string is chosen by bio_type: 10.0 for finger,
                // 7.0 for face, 3.0 for palm and 0.0 otherwise. A set version gets a trailing dot,
                // so the IndexOf('.') below always finds one; version 8 becomes "8." and yields 8.
                String sv = string.IsNullOrWhiteSpace(version) ? (bio_type == (int)BioType.BKN_Finger ? "10.0" : (bio_type == (int)BioType.BKN_Face ? "7.0" : (bio_type == (int)BioType.BKN_Palm ? "3.0" : "0.0"))) : version + ".";
                switch ((BioType)bio_type)
                {
                    case BioType.BKN_Finger:
                        // For finger templates, a prefix of ALGORITHM9 or ALGORITHM10 followed by
                        // a dot returns that constant directly. The dot stops a longer number that
                        // starts with the same digits from matching.
                        if (sv.StartsWith(CommonString.ALGORITHM9 + "."))
                            return CommonString.ALGORITHM9;
                        else if (sv.StartsWith(CommonString.ALGORITHM10 + "."))
                            return CommonString.ALGORITHM10;
                        else
                        {
                            sv = sv.Substring(0, sv.IndexOf('.'));

                            int v = 10; int.TryParse(sv, out v);
                            return v;
                        }
                    default:
                        // Other types return the text before the first dot as a number, or 0 if it
                        // is not one, so a face template with no version gives 7.
                        sv = sv.Substring(0, sv.IndexOf('.'));
                        int val = 0;
                        int.TryParse(sv, out val);
                        return val;
                }
            }
        }

        /// <summary>
        /// 数据格式（0 OBMEVAN，1 BKN)
        /// </summary>
        public virtual Int32 data_format { get; set; }

        /// <summary>
        /// 模板 号码
        /// </summary>
        public virtual Int32 template_no { get; set; }

        public virtual Int32 template_no_index { get; set; }

        /// <summary>
        /// 模板数据
        /// </summary>
        public virtual String template_data { get; set; }

        /// <summary>
        /// 大小
        /// </summary>
        public virtual Int32 size { get; set; }

        /// <summary>
        /// New instances start with valid_flag 1.
        /// </summary>
        private int validFlag = 1;
        #endregion Property

        #region Method
        #region Override
        public override string ToString()
        {
            String MajorVer = String.Empty;
            String MinorVer = String.Empty;
            // version must be non-null and employee must be set, or this throws
            // NullReferenceException. A version without a dot is rewritten in place with .0
            // appended, so ToString changes version.
            if (version.IndexOf('.') < 0)
                version = version + ".0";
            MajorVer = version.Substring(0, version.IndexOf('.'));
            // Minor is everything after the first dot, so 10.2.1 gives major 10 and minor 2.1.
            MinorVer = version.Substring(version.IndexOf('.') + 1);
            return String.Format("Pin={0}\tValid={1}\tDuress={2}\tType={3}\tMajorVer={4}\tMinorVer={5}\tFormat={6}\tNo={7}\tIndex={8}\tTmp={9}\r\n",
                this.employee.emp_pin, this.valid_flag, this.is_duress, this.bio_type, MajorVer, MinorVer,
                this.data_format, this.template_no, this.template_no_index, this.template_data);
        }
        #endregion

        #endregion Method
    }
}
