/*
 * Plain holder of one employee's date, shift, punch and minute text.
 */
using BelviFen.Entities.HR;

namespace BelviFen.UI.AttAlgorithm.EmailNotify
{
    public class EmpAttInfo
    {
        public Employee emp;
        public string Date;
        public string shiftInfo;
        public string punchTime;
        public string minutes;
    }
}
