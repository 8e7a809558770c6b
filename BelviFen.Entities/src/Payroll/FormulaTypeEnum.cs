/*
 * Lists the two payroll formula kinds: default and hourly wage.
 */
using System.Xml.Serialization;

using BelviFen.Entities.HR;
using BelviFen.Entities.Payroll;


namespace BelviFen.Entities.Payroll
{
    public enum FormulaTypeEnum
    {
        DefaultType = 0,

        HourWage = 1
    }


}
