/*
 * Holds one company in a static field for report output. The static constructor loads the first
 * company from GetAllCompany, and CompanyBLL.UpdateCompany replaces it after a successful save.
 * Get reports the name and the show-logo flag, and converts the stored logo bytes to an image only
 * when that flag is on.
 */
#region namespace
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using BelviFen.Entities.HR;
using BelviFen.DAL.HR;
using BelviFen.BLL.HR;
using BelviFen.Log;
using System.Reflection;
#endregion
namespace BelviFen.BLL.HR
{
    /// <summary>
    /// 公司logo
    /// </summary>
	public class CompanyLogo
	{
        private static Company cmp;
        /// <summary>
        /// Runs once before first use, and when no company exists cmp stays null.
        /// </summary>
        static CompanyLogo()
        {
            CompanyBLL cb = new CompanyBLL();
            IList<Company> cpyList = cb.GetAllCompany();
            if (cpyList.Count>0)
            {
                cmp = cpyList.First();
            }
        }

        public static Company UpdateCompany
        {
            get { return cmp; }
            set { cmp = value; }
        }

        /// <summary>
        ///  公司logo
        /// </summary>
        public static Company  Get(out string companyName, out Image cmpLogo, out bool showLogo)
        {
            // Outputs are set first, so they hold defaults when cmp is null or the conversion
            // throws.
            cmpLogo = null; 
            showLogo = false;
            companyName = string.Empty;
            try
            {
                if (cmp !=null)
	            {
                    companyName = cmp.cmp_name;
                    showLogo = cmp.cmp_showlogoInreport;
                    if (cmp.cmp_showlogoInreport)
                    {
                        cmpLogo = Utils.ImageHelper.ToImage(cmp.cmp_logo);
                    }
                    else
                    {
                        cmpLogo = null;
                    }
	            }
            }
            catch (Exception ex)
            {
                // Errors are logged, not rethrown, and the caller still gets cmp. If ToImage
                // throws, companyName and showLogo are already set and cmpLogo stays null.
                LogHelper.Error(MethodBase.GetCurrentMethod().Name + ":" + ex.Message, ex);
            }
            return cmp;
        }
	}
}
