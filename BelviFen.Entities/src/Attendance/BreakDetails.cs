/*
 * Holds one break within a day's attendance record: the break-out and break-in times, the actual
 * and rounded break minutes, a remark and the owning DayDetails. Two read-only properties turn the
 * minute counts into display strings through DateTimeExtend.ConvertDuration.
 */
using System;

namespace BelviFen.Entities.Attendance
{
    [Serializable]
    public class BreakDetails
    {
        public virtual int id
        {
            get;
            set;
        }


        public virtual DateTime? breakout
        {
            get;
            set;
        }


        public virtual DateTime? breakin
        {
            get;
            set;
        }


        public virtual int minutes
        {
            get;
            set;
        }


        public virtual int roundminutes
        {
            get;
            set;
        }


        public virtual string remark
        {
            get;
            set;
        }


        public virtual DayDetails daydetails
        {
            get;
            set;
        }
        #region Public methods

        public bool Equals(DayDetails o)
        {
            return true;
        }
        #endregion
        #region Public properties
        /// <summary>
        /// the length of the actual rest time
        /// </summary>
        public string breakduration
        {
            get
            {
                // Computed on each read from minutes and never stored, so it always reflects the
                // current minutes value; roundedtime below works the same way from roundminutes.
                return DateTimeExtend.ConvertDuration(minutes);
            }
        }
        /// <summary>
        /// the rest duration after rounding
        /// </summary>
        public string roundedtime
        {
            get
            {
                return DateTimeExtend.ConvertDuration(roundminutes);
            }
        }
        #endregion

    }
}
