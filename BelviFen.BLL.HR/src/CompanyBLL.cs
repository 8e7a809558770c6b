/*
 * Business layer for companies: reads all or one company, creates and updates it, and loads a
 * company's holidays, pay classes and attendance rules, each through its own fetch-join query.
 * GetFirstCompany builds a fully loaded company by combining the holiday fetch with the two other
 * list queries. A successful update also replaces the static company held by CompanyLogo, so
 * CompanyLogo.Get returns the new values. GetMainFields builds light Company objects whose names
 * are translated through the language resources loaded in the constructor.
 */
#region namespace
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BelviFen.DAL.HR;
using BelviFen.Entities.HR;
using BelviFen.Global.Core;
using BelviFen.Language;
using System.Collections;
using BelviFen.Entities.Attendance;
#endregion
namespace BelviFen.BLL.HR
{
	public class CompanyBLL
    {
        #region
        private CompanyDAL companyDAL;
        /// <summary>
        /// Language resources, loaded once per instance in the constructor and used to translate
        /// company names.
        /// </summary>
        protected ResourcesManagement crm;
        #endregion

        #region
        public CompanyBLL()
        {
            companyDAL = new CompanyDAL();
            crm = Language.Language.GetLanguageRes();
        }

        public List<Company> GetMainFields()
        {
            // The projection returns object arrays in select order (id, code, name, logo, email,
            // website), and only the first three are read.
            string this_hql = @" select c.id,c.cmp_code,c.cmp_name,c.cmp_logo,c.cmp_email,c.cmp_website from Company c";
            List<object[]> this_result = new List<object[]>(companyDAL.GetMainFields(this_hql, null));
            List<Company> comList = new List<Company>();
            string langName = string.Empty;
            string localizedName=string.Empty;

            foreach (object[] row in this_result)
            {
                langName = (string)row[2];
                // The stored name is used as the resource key. With an empty default, a name that
                // has no translation comes back as "" and is replaced by the name itself, so
                // cmp_name "HQ" stays "HQ".
                localizedName = crm.GetString(langName, "");
                if (String.IsNullOrEmpty(localizedName))
                {
                    localizedName = langName;//翻译为空白时用语言字符串替代
                }
                Company com = new Company();
                com.cmp_name = localizedName;
                // These casts assume id maps to int and code to string, and a different mapped
                // type throws InvalidCastException.
                com.id = (int)row[0];
                com.cmp_code =  (string)row[1];
                comList.Add(com);
            }
            this_result.Clear();
            return comList;
        }

        /// <summary>
        /// 获取所有公司信息
        /// </summary>
        public List<Company> GetAllCompany()
        {
            return new List<Company>(this.companyDAL.FindAll());
        }

        /// <summary>
        /// NHibernate fetches only one bag per query, so the holidays come with the company and
        /// the pay classes and rules are loaded by their own queries.
        /// </summary>
        public Company GetFirstCompany()
        {
            // distinct is needed because the fetch join returns one company row per holiday.
            // Ordering by id makes the first result the lowest id.
            string nh = @"select distinct c from Company c left join fetch c.holidayList hoList order by c.id ";
            var results = this.companyDAL.GetEntities(nh, null);
            if (results!=null)
            {
                // FirstOrDefault gives null when there is no company, and that null is returned
                // without running the two extra queries.
                Company company = results.ToList().FirstOrDefault();
                if (company != null)
                {
                    // Each of these runs a separate query that reloads the same company with one
                    // list fetched and copies that list.
                    company.payclassList = GetCompanyOTSetting(company.id);
                    company.attendanceRuleList = GetCompanyAttendanceRule(company.id);
                }
                return company;
            }
            return null;
        }

        public Company GetDefaultCompany()
        {
            // Takes whatever FindAll returns first, without loading holidays, pay classes or
            // rules.
            return GetAllCompany().FirstOrDefault();
        }

        /// <summary>
        /// 获取指定公司ID的公司信息
        /// </summary>
        /// <param name="cmp_id">公司ID</param>
        public Company GetCompanyByID(int cmp_id)
        {
            return this.companyDAL.GetEntity(cmp_id);
        }

        /// <summary>
        /// 更新公司信息
        /// </summary>
        /// <param name="company">公司实体类</param>
        public ErrorCode UpdateCompany(Company company)
        {
            try
            {
                // An exception from the lookup or from Update is caught and reported as
                // SAVEFAILED.
                if (GetCompanyByID(company.id)==null)
                {
                    return ErrorCode.DataNotExist;
                }
                if (companyDAL.Update(company))
                {
                    // The cached company is replaced only after a successful update.
                    CompanyLogo.UpdateCompany = company;
                    return ErrorCode.SAVESUCCEED;
                }
                return ErrorCode.SAVEFAILED;
            }
            catch
            {
               return ErrorCode.SAVEFAILED;
            }
        }

        /// <summary>
        /// 创建公司信息
        /// </summary>
        /// <param name="company">公司实体类</param>
        public ErrorCode CreateCompany(Company company)
        {
            try
            {
               return companyDAL.Create(company) != null ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
            }
            catch
            {
                return ErrorCode.SAVEFAILED;
            }
        }

        public Company GetCompanyByCode(string code)
        {
            string hql = " from Company c where c.cmp_code=:code ";
            Hashtable ht = new Hashtable();
            ht.Add("code", code);
            // When several companies share a code, the first row returned is used.
            return this.companyDAL.GetEntities(hql, ht).FirstOrDefault();
        }

        /// <summary>
        /// 获取指定公司默认节假日列表
        /// </summary>
        public List<HolidayDetails> GetCompanyHolidayByCompanyID(int company_id)
        {
            // Without distinct the fetch join can repeat the company row, but FirstOrDefault takes
            // just one, and its holidayList is filled by the fetch.
            string this_hql = " from Company c left join fetch c.holidayList hc where c.id=:company_id ";
            Hashtable this_ht = new Hashtable();
            this_ht.Add("company_id", company_id);
            Company company= this.companyDAL.GetEntities(this_hql, this_ht).FirstOrDefault();
            // An unknown company id gives an empty list rather than null.
            if (company==null)
            {
                return new List<HolidayDetails>();
            }
            else
	        {
                return new List<HolidayDetails>(company.holidayList);
	        }
        }

        /// <summary>
        /// 获取某公司的加班规则
        /// </summary>
        public List<Payclass> GetCompanyOTSetting(int company_id)
        {
            // Uses the same pattern as the holiday query, fetching payclassList instead, with an
            // empty list when the id is unknown.
            string this_hql = " from Company c left join fetch c.payclassList hc where c.id=:company_id ";
            Hashtable this_ht = new Hashtable();
            this_ht.Add("company_id", company_id);
            Company com = this.companyDAL.GetEntities(this_hql, this_ht).FirstOrDefault();
            if (com == null)
            {
                return new List<Payclass>();
            }
            else
            {
                return new List<Payclass>(com.payclassList);
            }
        }

        /// <summary>
        /// 获取某公司的考勤规则
        /// </summary>
        public List<AttendanceRule> GetCompanyAttendanceRule(int company_id)
        {
            // Uses the same pattern again for attendanceRuleList.
            string this_hql = " from Company c left join fetch c.attendanceRuleList hc where c.id=:company_id ";
            Hashtable this_ht = new Hashtable();
            this_ht.Add("company_id", company_id);
            Company com = this.companyDAL.GetEntities(this_hql, this_ht).FirstOrDefault();
            if (com == null)
            {
                return new List<AttendanceRule>();
            }
            else
            {
                return new List<AttendanceRule>(com.attendanceRuleList);
            }
        }
        #endregion
		
	}
}
