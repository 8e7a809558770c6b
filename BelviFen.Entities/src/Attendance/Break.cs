/*
 * Defines one break period inside a timetable: its start and end, the window in which break
 * punches count (break_advance to break_delay), the minutes to deduct, and overtime settings for
 * overlong breaks. Equals compares these settings one by one. InitDefaultBreak builds a blank
 * auto-deducting break. GetTime and GetTime2 take only the time of day from the stored DateTimes
 * and place it on the calendar of a given attendance span. GetTime does this for the break itself
 * and GetTime2 for its punch window.
 */
using System;
using System.Collections.Generic;
using BelviFen.Global.Core;
using BelviFen.Entities.HR;

namespace BelviFen.Entities.Attendance
{
    /// <summary>
    /// Break object for NHibernate mapped table 'aa_break'.
    /// </summary>
    [Serializable]
    public class Break
    {
        #region Member Variables

        #region 临时属性
        /// <summary>
        /// Only Equals leaves this out; no other shown member reads or writes it.
        /// </summary>
        public virtual string check { get; set; }
        #endregion

#region 移除的属性
        /// <summary>
        /// Always reads as 0 and ignores any value assigned, so nothing can be stored through it.
        /// </summary>
        [Obsolete]
        public virtual int break_id { get { return 0; } set { ; } }
#endregion

        #endregion

        #region Public Properties

        public virtual int id { get; set; }
        /// <summary>
        /// Starts empty and is reset to empty on read if null was assigned. break_name therefore
        /// never returns null, which lets Equals call o.break_name.Equals and ToString return it
        /// directly.
        /// </summary>
        private string _name = string.Empty;
        public virtual string break_name//时间段名称
        {
            get
            {
                if(_name == null)
                {_name = string.Empty;}
                
                return _name;
            }
            set { _name = value; }
        }

        public virtual DateTime break_start { get; set; }//休息时间开始

        private DateTime break_e;
        public virtual DateTime break_end//休息时间结束
        {
            get
            {
                return break_e;
            }
            set { break_e = value; }
        }

        private DateTime break_a;
        public virtual DateTime break_advance//休息时间最小考勤点
        {
            get
            {
                return break_a;
            }
            set { break_a = value; }
        }

       public virtual DateTime break_delay{get;set;}//休息时间最大考勤点
       public virtual int break_deductminute { get; set; }//扣除的时间段分钟数
       public virtual bool break_autodeduct { get; set; }//开启自动扣除则不要考勤数据
       /// <summary>
       /// Derived as the inverse of break_autodeduct. The empty setter discards any assigned value,
       /// so only break_autodeduct changes it.
       /// </summary>
       public virtual bool break_needcheck//是否需要考勤点
       {
           get
           {
               return !break_autodeduct;
           }
           set
           {
               //只读属性
           }
       }
       public virtual bool break_ValidWorkTime { get; set; }
       public virtual bool break_overcount { get; set; }
       public virtual int break_overcount_paycode { get; set; }
       public virtual int break_overminutes { get; set; }

       /// <summary>
       /// Equals does not compare this list.
       /// </summary>
       public virtual IList<Timetable> break_timetableList { get; set; }
        #endregion

        /// <summary>
        /// Returns true only when every scalar setting from break_name to break_overminutes
        /// matches. It returns false at the first difference or for a null argument. id, check and
        /// break_timetableList are not compared. This is an overload taking Break, not an override
        /// of object.Equals. It is only chosen when the argument's static type is Break.
        /// </summary>
        public bool Equals(Break o)
        {
            if (o != null)
            {
               
                if ( o.break_name.Equals(this.break_name) )
                {
                    if (o.break_start.Equals(break_start))
                    {
                        if (o.break_end.Equals(break_end))
                        {
                            if (o.break_advance.Equals(break_advance))
                            {
                                if (o.break_delay.Equals(break_delay))
                                {
                                    if (o.break_deductminute.Equals(break_deductminute))
                                    {
                                        if (o.break_autodeduct.Equals(break_autodeduct))
                                        {
                                            if (o.break_ValidWorkTime.Equals(break_ValidWorkTime))
                                            {
                                                if (o.break_overcount.Equals(break_overcount))
                                                {
                                                    if (o.break_overcount_paycode.Equals(break_overcount_paycode))
                                                    {
                                                        if (o.break_overminutes.Equals(break_overminutes))
                                                        {
                                                            return true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        
        #region Constructors

        public Break() { }

        #endregion


        #region Object Overrides
        public override string ToString()
        {

            return break_name;
        }

        /// <summary>
        /// All four times are midnight of the current day, so both the break and its window have
        /// zero length. break_autodeduct is true, which makes break_needcheck false.
        /// break_deductminute stays 0.
        /// </summary>
        public static Break InitDefaultBreak()
        {
            return new Break
            {
                break_name = string.Empty,
                break_start = DateTime.Now.Date,
                break_end = DateTime.Now.Date,
                break_advance = DateTime.Now.Date,
                break_delay = DateTime.Now.Date,
                break_autodeduct = true ,
                break_overcount = false ,
                break_overminutes = 0 ,
                break_overcount_paycode = 9 ,
            };
        }

        #endregion

        /// <summary>
        /// Builds the break's concrete start and end on dateStart's calendar day. Example: break
        /// 23:00–01:00 with dateStart at D 20:00 gives D 23:00 to D+1 01:00. Both outs are first
        /// set to DateTime.Now only because C# requires out parameters to be assigned. The method
        /// always returns true.
        /// </summary>
        public bool GetTime(DateTime dateStart, DateTime dateEnd, out DateTime stime, out DateTime etime)
        {
            var sbreak = this;
            stime = etime = DateTime.Now;
            // A start later than the end means the break crosses midnight, so the end moves to the
            // next day. Equal times take the same-day branch and give a zero-length break.
            if (sbreak.break_start.TimeOfDay > sbreak.break_end.TimeOfDay)
            {
                //上半夜
                stime = dateStart.Date.Add(sbreak.break_start.TimeOfDay);
                etime = dateStart.Date.AddDays(1).Add(sbreak.break_end.TimeOfDay);
            }
            else
            {
                //一天内
                stime = dateStart.Date.Add(sbreak.break_start.TimeOfDay);
                etime = dateStart.Date.Add(sbreak.break_end.TimeOfDay);
            }
            // Moves the break a day later when it would fall before the span start while the span
            // runs past it. Example: span D 22:00 to D+1 06:00 with break 12:00–13:00. First
            // result D 12:00–13:00: 12:00 is before 22:00 and 13:00 is before D+1 06:00, so the
            // break becomes D+1 12:00–13:00. dateEnd is used only in this test.
            if (stime < dateStart && etime < dateEnd)
            {
                stime = stime.AddDays(1);
                etime = etime.AddDays(1);
            }
            return true;
        }

        /// <summary>
        /// Same placement rules as GetTime, applied to break_advance and break_delay instead of
        /// break_start and break_end. The result is the concrete window in which break punches are
        /// accepted.
        /// </summary>
        public bool GetTime2(DateTime dateStart, DateTime dateEnd, out DateTime stime, out DateTime etime)
        {
            var sbreak = this;
            stime = etime = DateTime.Now;
            if (sbreak.break_advance.TimeOfDay > sbreak.break_delay.TimeOfDay)
            {
                //上半夜
                stime  = dateStart.Date.Add(sbreak.break_advance.TimeOfDay);
                etime = dateStart.Date.AddDays(1).Add(sbreak.break_delay.TimeOfDay);
            }
            else
            {
                //一天内
                stime = dateStart.Date.Add(sbreak.break_advance.TimeOfDay);
                etime = dateStart.Date.Add(sbreak.break_delay.TimeOfDay);
            }
            if (stime < dateStart && etime < dateEnd)
            {
                stime = stime.AddDays(1);
                etime = etime.AddDays(1);
            }
            return true;
        }
    }	
}
