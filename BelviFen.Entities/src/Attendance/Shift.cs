/*
 * Defines a shift group: a named cycle with a start date and an ordered list of ShiftDetails, plus
 * links to employee and department assignments. GetShiftDetails turns a calendar date into the
 * detail for that day. It first looks for a detail dated exactly on that day. Otherwise it counts
 * days since start_date and takes the detail at that position within the cycle. GetTimetable wraps
 * this to return the detail's timetable. Equals compares only the scalar settings.
 */
using System;
using System.Linq;
using BelviFen.Global.Core;
using BelviFen.Entities.HR;
using System.Collections.Generic;

namespace BelviFen.Entities.Attendance
{
    /// <summary>
    /// Shift object for NHibernate mapped table 'aa_shift'.
    /// </summary>
    [Serializable]
    public class Shift
    {
		#region Member Variables
        #endregion

		#region 附加属性
        /// <summary>
        /// Non-virtual and not compared by Equals.
        /// </summary>
        public Boolean Checked { get; set; }
        #endregion

		#region Public Properties
        public virtual int id { get; set; }
        private string _name = string.Empty;
        public virtual string shift_name//班次名称
        {
           get
           {
               if (_name == null)
               {
                   _name = string.Empty;
               }
               return _name; 
           }
           set { _name = value; }
        }

        public virtual Boolean cycle_available { get; set; }//有效的

        /// <summary>
        /// When this is 1, GetShiftDetails treats cycle_parameter as weeks; any other value means
        /// days.
        /// </summary>
        public virtual int cycle_type { get; set; }

        public virtual int cycle_parameter { get; set; }

        public virtual DateTime start_date { get; set; }

        public virtual bool defaultShift { get; set; }
        
        public virtual IList<ShiftDetails> shift_detailsList { get; set; }
       
        public virtual IList<EmployeeSmartShift> employeeSmartShift { get; set; }

        public virtual IList<EmployeeShift> employeeShift { get; set; }


        /// <summary>
        /// 见定义的表aa_departmentshift
        /// </summary>
        public virtual IList<DepartmentShift> departmentShift { get; set; }

        public virtual IList<DepartmentSmartShift> departmentSmartShift { get; set; }//见定义的表aa_departmentsmartshift

        public virtual IList<Department> departmentList { get; set; }
#endregion

		#region Constructors

        public Shift() { }

        #endregion


		#region Object Overrides
		public override string ToString()
		{
			return shift_name;
		}

        /// <summary>
        /// Compares availability, cycle length and type, the default flag, the name and the start
        /// date. id and all the lists are left out. shift_name never returns null, so calling
        /// Equals on it is safe from a null reference.
        /// </summary>
        public bool Equals(Shift o)
        {
            if (o != null)
            {
                if (o.cycle_available.Equals(cycle_available))
                {
                    if (o.cycle_parameter.Equals(cycle_parameter))
                    {
                        if (o.cycle_type.Equals(cycle_type))
                        {
                            if (o.defaultShift.Equals(defaultShift))
                            {
                                if (o.shift_name.Equals(shift_name))
                                {
                                    if (o.start_date.Equals(start_date))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }

            }
            return false;
        }
        #endregion

        /// <summary>
        /// Returns null whenever GetShiftDetails finds no detail.
        /// </summary>
        public Timetable GetTimetable(DateTime dt)
        {
            Timetable timetable = null;

            var sd = GetShiftDetails(dt);
            if (sd != null)
            {
                timetable = sd.timetable;
            }
            return timetable;
        }

        /// <summary>
        /// Returns null for dates before start_date, for a non-cycling shift or when there is no
        /// detail list. Otherwise a detail whose shift_date equals dt wins over the cycle position.
        /// </summary>
        public ShiftDetails GetShiftDetails(DateTime dt)
        {
            ShiftDetails result = null;
            if (dt < this.start_date)//早于班试转入日无效
            {
                return result;
            }

            if (!this.cycle_available)//班次不循环
            {
                return result;
            }
            //班次日
            if (this.shift_detailsList == null)
            {
                return result;
            }
            ShiftDetails _d = null;
            try
            {
                // Matching uses the full DateTime, so a dt with a time part only matches details
                // stored with the same time. Any exception from this lookup makes the method
                // return null.
                _d = shift_detailsList.ToListExt().OrderBy(sd => sd.shift_date).FirstOrDefault(p => p.shift_date == dt);
            }
            catch
            {//不知道什么bug 有时候抛出异常
                return null;
            }

            if (_d != null)
            {
                return _d;
            }

            // The count is taken from the date parts only. Example: start_date D and dt D+17 at
            // 15:00 give a diff of 17.
            TimeSpan tv = dt.Date - this.start_date.Date;
            Int32  diff = Convert.ToInt32(tv.TotalDays); //两个日期相减diff为间隔天数

            int cyc = cycle_parameter;
            // Example: cycle_parameter 2 with cycle_type 1 gives a 14-day cycle.
            if (cycle_type == 1)
            {
                cyc = cycle_parameter * 7;
            }

            // Continuing the example, 17 % 14 = 3. A cycle length of 0 makes this throw
            // DivideByZeroException, which the earlier try does not cover.
            int remainder = diff % cyc;
            // The remainder indexes the list by position, not by shift_date order. If the list is
            // shorter than remainder + 1, the result is null.
            if (shift_detailsList.CountExt() > remainder)
            {
                return shift_detailsList[remainder];
            }
            return result;
        }
    }
}
