/*
 * Equality comparer that treats two punches as the same when they have the same punch_time and the
 * same employee id. It handles nulls, so it can drive Distinct or a HashSet over punch lists.
 */
using System.Collections.Generic;
using BelviFen.Entities;

namespace BelviFen.Entities.Terminals
{
    public class PunchesComparer : IEqualityComparer<Punches>
    {
        public bool Equals(Punches x, Punches y)
        {
            return Compare(x, y);
        }

        public int GetHashCode(Punches obj)
        {
            if (obj == null)
            {
                return 0;
            }
            // Stays consistent with Compare: equal punches share time and employee id, so their
            // hashes match. A punch with no employee hashes by its time alone.
            return obj.punch_time.GetHashCode() ^ (obj.employee == null ? 0 : obj.employee.id.GetHashCode());
        }

        public static bool Compare( Punches x, Punches y )
        {
            if (x == null && y == null)
            {
                return true;
            }
            else if (x == null || y == null)
            {
                return false;
            }
            else
            {
                // Punches without an employee match on time only. One with an employee and one
                // without never match, even at the same time.
                if (x.employee == null && y.employee == null)
                {
                    return x.punch_time == y.punch_time;
                }
                else if (x.employee == null || y.employee == null)
                {
                    return false;
                }
                else
                {
                    return x.employee.id == y.employee.id && x.punch_time == y.punch_time;
                }
            }
        }
    }
}
