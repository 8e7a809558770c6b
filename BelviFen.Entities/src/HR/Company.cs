using System;
using System.Collections.Generic;
using BelviFen.Global.Utilities;

namespace BelviFen.Entities.HR
{
    [Serializable]
    public class Company
    {
        #region Property

        public virtual int id { get; set; }


        /// <summary>
        /// Gets or sets the cmp_code.
        /// </summary>
        /// <value>The cmp_code.</value>
        public virtual string cmp_code { get; set; }

        /// <summary>
        /// Gets or sets the cmp_dateformat.
        /// </summary>
        /// <value>The cmp_dateformat.</value>
        public virtual string cmp_dateformat { get; set; }

        public virtual string cmp_timeformat { get; set; }
        /// <summary>
        /// Gets or sets the cmp_name.
        /// </summary>
        /// <value>The cmp_name.</value>
        public virtual string cmp_name { get; set; }

        /// <summary>
        /// Gets or sets the cmp_operationmode.
        /// </summary>
        /// <value>The cmp_operationmode.</value>
        public virtual int cmp_operationmode { get; set; }

        /// <summary>
        /// Gets or sets the cmp_address1.
        /// </summary>
        /// <value>The cmp_address1.</value>
        public virtual string cmp_address1 { get; set; }

        /// <summary>
        /// Gets or sets the cmp_address2.
        /// </summary>
        /// <value>The cmp_address2.</value>
        public virtual string cmp_address2 { get; set; }

        /// <summary>
        /// Gets or sets the cmp_city.
        /// </summary>
        /// <value>The cmp_city.</value>
        public virtual string cmp_city { get; set; }

        /// <summary>
        /// Gets or sets the cmp_state.
        /// </summary>
        /// <value>The cmp_state.</value>
        public virtual string cmp_state { get; set; }

        /// <summary>
        /// Gets or sets the cmp_country.
        /// </summary>
        /// <value>The cmp_country.</value>
        public virtual string cmp_country { get; set; }

        /// <summary>
        /// Gets or sets the cmp_postal.
        /// </summary>
        /// <value>The cmp_postal.</value>
        public virtual string cmp_postal { get; set; }

        /// <summary>
        /// Gets or sets the cmp_phone.
        /// </summary>
        /// <value>The cmp_phone.</value>
        public virtual string cmp_phone { get; set; }

        /// <summary>
        /// Gets or sets the cmp_fax.
        /// </summary>
        /// <value>The cmp_fax.</value>
        public virtual string cmp_fax { get; set; }

        /// <summary>
        /// Gets or sets the cmp_email.
        /// </summary>
        /// <value>The cmp_email.</value>
        public virtual string cmp_email { get; set; }

        /// <summary>
        /// Gets or sets the cmp_logo.
        /// </summary>
        /// <value>The cmp_logo.</value>
        public virtual byte[] cmp_logo { get; set; }

        /// <summary>
        /// 是否在报表中显示公司logo
        /// </summary>
        public virtual bool cmp_showlogoInreport { get; set; }

        public virtual string cmp_website { get; set; }

        /// <summary>
        /// Gets the payclass list.
        /// </summary>
        /// <value>The payclass list.</value>
        public virtual IList<BelviFen.Entities.Attendance.Payclass> payclassList { get; set; }

        /// <summary>
        /// Gets the attendance rule list.
        /// </summary>
        /// <value>The attendance rule list.</value>
        public virtual IList<BelviFen.Entities.Attendance.AttendanceRule> attendanceRuleList { get; set; }

        /// <summary>
        /// Gets the holiday list.
        /// </summary>
        /// <value>The holiday list.</value>
        public virtual IList<BelviFen.Entities.Attendance.HolidayDetails> holidayList { get; set; }
        #endregion Property

        #region Method
        /// <summary>
        /// Each field on both sides is compared after its null is turned into an empty string, so
        /// a null field and an empty field count as the same. A null field on both sides therefore
        /// counts as equal. The logos are compared byte by byte, and id and cmp_operationmode are not
        /// compared. Passing a null entity throws.
        /// </summary>
        public bool Equals(Company entity)
        {
            if ((this.cmp_code ?? String.Empty) != (entity.cmp_code ?? String.Empty) || (this.cmp_name ?? String.Empty) != (entity.cmp_name ?? String.Empty) || (this.cmp_address1 ?? String.Empty)
                != (entity.cmp_address1 ?? String.Empty) || (this.cmp_address2 ?? String.Empty) != (entity.cmp_address2 ?? String.Empty) || (this.cmp_city ?? String.Empty) != (entity.cmp_city ?? String.Empty) ||
                (this.cmp_state ?? String.Empty) != (entity.cmp_state ?? String.Empty) || (this.cmp_country ?? String.Empty) != (entity.cmp_country ?? String.Empty) || (this.cmp_postal ?? String.Empty) != (entity.cmp_postal ?? String.Empty)
                || (this.cmp_phone ?? String.Empty) != (entity.cmp_phone ?? String.Empty) || (this.cmp_fax ?? String.Empty) != (entity.cmp_fax ?? String.Empty) || (this.cmp_email ?? String.Empty) != (entity.cmp_email ?? String.Empty)
                || (this.cmp_website ?? String.Empty) != (entity.cmp_website ?? String.Empty) || this.cmp_showlogoInreport != entity.cmp_showlogoInreport
                || SerializationHelper.CompareByteArray(this.cmp_logo, entity.cmp_logo) == false)
                return false;
            return true;
        }

        public override string ToString()
        {
            // A null name is shown as an empty string.
            return this.cmp_name ?? "";
        }
        #endregion Method
    }
}
