/*
 * Links one Employee to one Zone through two virtual references, with no rules of its own.
 */
using BelviFen.Entities.Attendance;
using BelviFen.Entities.HR;
namespace BelviFen.Entities.Terminals
{
    public class EmployeeZone
    {
        public virtual Employee employee
        {
            get;
            set;
        }

        public virtual Zone zone
        {
            get;
            set;
        }

    }
}
