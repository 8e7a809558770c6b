/*
 * Provides data access for SalarySetting entities through BaseDAL<SalarySetting> alone.
 */
using BelviFen.DAL.Base;
using BelviFen.Entities.Payroll;

namespace BelviFen.DAL.Payroll
{
    public class SalarySettingDAL : BaseDAL<SalarySetting>
    {
        public SalarySettingDAL()
        {
        }
    }
}
