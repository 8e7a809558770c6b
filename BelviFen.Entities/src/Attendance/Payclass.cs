/*
 * Holds one company's overtime thresholds: three tiers (OT1 to OT3) for each day of the week, plus
 * a separate weekend set. Each tier is stored as a raw number and read back through a matching
 * ...Value property. WeekDayOTMode controls every per-day Value and WeekendsOTMode controls the
 * weekend Values: a mode above zero passes the stored number through unchanged, while zero or
 * below multiplies it by 60. Equals compares only these scaled values, together with WeekendSet
 * and WeekendsOTEnabled, so the raw numbers and modes matter only through their product.
 * InitDefaultPayclass builds the starting configuration with both modes at 1.
 */
using System;

namespace BelviFen.Entities.Attendance
{
    /// <summary>
    /// 默认班务部分的配置文件
    /// </summary>
    [Serializable]
    public class Payclass : IEquatable<Payclass>
    {
        /// <summary>
        /// Backing store for WeekendSet. It starts empty, and the getter turns any null written
        /// through the setter back into an empty string.
        /// </summary>
        private string _weekendset = string.Empty;

        #region ==========配置参数==========

        /// <summary>
        /// 表的flag
        /// </summary>
        public virtual int id { get; set; }

        /// <summary>
        /// Scale switch for all twenty-one per-day Value properties (Sunday to Saturday, tiers 1 to
        /// 3). Above zero they return the stored limit unchanged; at zero or below they return it
        /// times 60. It has no effect on the Weekends values, which follow WeekendsOTMode.
        /// </summary>
        public virtual int WeekDayOTMode { get; set; }

        /// <summary>
        /// Raw Sunday tier-1 number. Read it through SundayOT1LimitValue, whose result depends on
        /// WeekDayOTMode.
        /// </summary>
        public virtual decimal SundayOT1Limit { get; set; }

        /// <summary>
        /// Example: with WeekDayOTMode 0 and SundayOT1Limit 8, this returns 8 * 60 = 480. With
        /// WeekDayOTMode 1 and SundayOT1Limit 480 it also returns 480, so Equals treats the two as
        /// the same setting.
        /// </summary>
        public virtual decimal SundayOT1LimitValue
        {
            get
            {
                return WeekDayOTMode > 0 ? this.SundayOT1Limit : SundayOT1Limit * 60;
            }
        }

        public virtual decimal SundayOT2Limit { get; set; }

        public virtual decimal SundayOT2LimitValue
        {
            get
            {
                return WeekDayOTMode > 0 ? this.SundayOT2Limit : SundayOT2Limit * 60;
            }
        }

        /// <summary>
        /// Tier 3 follows the same rule as tiers 1 and 2. The tiers are independent numbers, and
        /// nothing here enforces any order between them.
        /// </summary>
        public virtual decimal SundayOT3Limit { get; set; }

        public virtual decimal SundayOT3LimitValue
        {
            get
            {
                return WeekDayOTMode > 0 ? this.SundayOT3Limit : SundayOT3Limit * 60;
            }
        }

        /// <summary>
        /// 星期一上班OT1配置
        /// </summary>
        public virtual decimal MondayOT1Limit { get; set; }

        /// <summary>
        /// Monday to Saturday repeat the Sunday pattern exactly, each Value scaled by the shared
        /// WeekDayOTMode, so changing that one mode rescales every day at once.
        /// </summary>
        public virtual decimal MondayOT1LimitValue
        {
            get
            {
                return WeekDayOTMode > 0 ? this.MondayOT1Limit : MondayOT1Limit * 60;
            }
        }
        /// <summary>
        /// 星期一上班OT2配置
        /// </summary>
        public virtual decimal MondayOT2Limit { get; set; }

        public virtual decimal MondayOT2LimitValue
        {
            get
            {
                return WeekDayOTMode > 0 ? this.MondayOT2Limit : MondayOT2Limit * 60;
            }
        }

        /// <summary>
        /// 星期一上班OT3配置
        /// </summary>
        public virtual decimal MondayOT3Limit { get; set; }

        public virtual decimal MondayOT3LimitValue
        {
            get
            {
                return WeekDayOTMode > 0 ? this.MondayOT3Limit : MondayOT3Limit * 60;
            }
        }
     

        /// <summary>
        /// 星期二上班OT1配置
        /// </summary>
        public virtual decimal TuesdayOT1Limit { get; set; }
      
        public virtual decimal TuesdayOT1LimitValue
        {
            get
            {
                return WeekDayOTMode > 0 ? this.TuesdayOT1Limit : TuesdayOT1Limit * 60;
            }
        }
        /// <summary>
        /// 星期二上班OT2配置
        /// </summary>
        public virtual decimal TuesdayOT2Limit { get; set; }
        
        public virtual decimal TuesdayOT2LimitValue
        {
            get
            {
                return WeekDayOTMode > 0 ? this.TuesdayOT2Limit : TuesdayOT2Limit * 60;
            }
        }
        /// <summary>
        /// 星期二上班OT3配置
        /// </summary>
        public virtual decimal TuesdayOT3Limit { get; set; }

        public virtual decimal TuesdayOT3LimitValue
        {
            get
            {
                return WeekDayOTMode > 0 ? this.TuesdayOT3Limit : TuesdayOT3Limit * 60;
            }
        }
        

         /// <summary>
        /// 星期三上班OT1配置
        /// </summary>
        public virtual decimal WednesdayOT1Limit { get; set; }

        public virtual decimal WednesdayOT1LimitValue
        {
            get
            {
                return WeekDayOTMode > 0 ? this.WednesdayOT1Limit : WednesdayOT1Limit * 60;
            }
        }
            
        
        /// <summary>
        /// 星期三上班OT2配置
        /// </summary>
        public virtual decimal WednesdayOT2Limit { get; set; }

        public virtual decimal WednesdayOT2LimitValue
        {
            get
            {
                return WeekDayOTMode > 0 ? this.WednesdayOT2Limit : WednesdayOT2Limit * 60;
            }
        }
        /// <summary>
        /// 星期三上班OT3配置
        /// </summary>
        public virtual decimal WednesdayOT3Limit { get; set; }

        public virtual decimal WednesdayOT3LimitValue
        {
            get
            {
                return WeekDayOTMode > 0 ? this.WednesdayOT3Limit : WednesdayOT3Limit * 60;
            }
        }


        /// <summary>
        /// 星期四上班OT1配置
        /// </summary>
        public virtual decimal ThursdayOT1Limit { get; set; }

        public virtual decimal ThursdayOT1LimitValue
        {
            get
            {
                return WeekDayOTMode > 0 ? this.ThursdayOT1Limit : ThursdayOT1Limit * 60;
            }
        }
        /// <summary>
        /// 星期四上班OT2配置
        /// </summary>
        public virtual decimal ThursdayOT2Limit { get; set; }

        public virtual decimal ThursdayOT2LimitValue
        {
            get
            {
                return WeekDayOTMode > 0 ? this.ThursdayOT2Limit : ThursdayOT2Limit * 60;
            }
        }

        /// <summary>
        /// 星期四上班OT3配置
        /// </summary>
        public virtual decimal ThursdayOT3Limit { get; set; }

        public virtual decimal ThursdayOT3LimitValue
        {
            get
            {
                return WeekDayOTMode > 0 ? this.ThursdayOT3Limit : ThursdayOT3Limit * 60;
            }
        }
        

        /// <summary>
        /// 星期五上班OT1配置
        /// </summary>
        public virtual decimal FridayOT1Limit { get; set; }

        public virtual decimal FridayOT1LimitValue
        {
            get
            {
                return WeekDayOTMode > 0 ? this.FridayOT1Limit : FridayOT1Limit * 60;
            }
        }
        
        /// <summary>
        /// 星期五上班OT2配置
        /// </summary>
        public virtual decimal FridayOT2Limit { get; set; }

        public virtual decimal FridayOT2LimitValue
        {
            get
            {
                return WeekDayOTMode > 0 ? this.FridayOT2Limit : FridayOT2Limit * 60;
            }
        }
        /// <summary>
        /// 星期五上班OT3配置
        /// </summary>
        public virtual decimal FridayOT3Limit { get; set; }

        public virtual decimal FridayOT3LimitValue
        {
            get
            {
                return WeekDayOTMode > 0 ? this.FridayOT3Limit : FridayOT3Limit * 60;
            }
        }
        

        /// <summary>
        /// 星期六上班OT1配置
        /// </summary>
        public virtual decimal SaturdayOT1Limit { get; set; }

        public virtual decimal SaturdayOT1LimitValue
        {
            get
            {
                return WeekDayOTMode > 0 ? this.SaturdayOT1Limit : SaturdayOT1Limit * 60;
            }
        }
        /// <summary>
        /// 星期六上班OT2配置
        /// </summary>
        public virtual decimal SaturdayOT2Limit { get; set; }

        public virtual decimal SaturdayOT2LimitValue
        {
            get
            {
                return WeekDayOTMode > 0 ? this.SaturdayOT2Limit : SaturdayOT2Limit * 60;
            }
        }
        /// <summary>
        /// 星期六上班OT3配置
        /// </summary>
        public virtual decimal SaturdayOT3Limit { get; set; }

        /// <summary>
        /// Last of the twenty-one per-day values; Equals checks each of them.
        /// </summary>
        public virtual decimal SaturdayOT3LimitValue
        {
            get
            {
                return WeekDayOTMode > 0 ? this.SaturdayOT3Limit : SaturdayOT3Limit * 60;
            }
        }

      
        /// <summary>
        /// Comma-separated text that Equals compares as one whole string, so "6,0," and "0,6,"
        /// count as different settings.
        /// </summary>
        public virtual string WeekendSet
        {
            get
            {
                // Normalising here means neither callers nor Equals ever see null; a null written
                // through the setter reads back as an empty string, so null and empty compare
                // equal.
                _weekendset = _weekendset ?? string.Empty;
                return  _weekendset;
            }
            set { _weekendset = value; }
         }

        /// <summary>
        /// 周休加班计算模式 
        /// </summary>
        public virtual int WeekendsOTMode { get; set; }
    
        /// <summary>
        /// Compared in Equals. The weekend Value properties below are computed whether or not this
        /// flag is set.
        /// </summary>
        public virtual bool WeekendsOTEnabled { get; set; }

        /// <summary>
        /// Raw weekend tier-1 number, scaled by WeekendsOTMode rather than WeekDayOTMode.
        /// </summary>
        public virtual decimal WeekendsOT1Limit { get; set; }

        /// <summary>
        /// Example: WeekendsOTMode 0 with a limit of 11 gives 660. WeekendsOTMode 2 with a limit of
        /// 660 also gives 660, because any positive mode passes the number through.
        /// </summary>
        public virtual decimal WeekendsOT1LimitValue
        {
            get
            {
                return WeekendsOTMode > 0 ? this.WeekendsOT1Limit : WeekendsOT1Limit * 60;
            }
        }
        public virtual decimal WeekendsOT2Limit { get; set; }

        public virtual decimal WeekendsOT2LimitValue
        {
            get
            {
                return WeekendsOTMode > 0 ? this.WeekendsOT2Limit : WeekendsOT2Limit * 60;
            }
        }

        public virtual decimal WeekendsOT3Limit { get; set; }

        public virtual decimal WeekendsOT3LimitValue
        {
            get
            {
                return WeekendsOTMode > 0 ? this.WeekendsOT3Limit : WeekendsOT3Limit * 60;
            }
        }

       #endregion

        /// <summary>
        /// 指向公司表
        /// </summary>
        public BelviFen.Entities.HR.Company company { get; set; }

        /// <summary>
        /// Checks settings one by one and returns false at the first difference; a null argument
        /// returns false at once. The id, the company and the two mode fields are not compared
        /// directly; the modes count only through the scaled values.
        /// </summary>
        public bool Equals(Payclass payclass)
        {
            if (payclass == null)
                return false;
            // Decimal equality ignores trailing zeros, so 480m and 480.00m match here.
            if (SundayOT1LimitValue != payclass.SundayOT1LimitValue) return false;
            if (SundayOT2LimitValue != payclass.SundayOT2LimitValue) return false;
            if (SundayOT3LimitValue != payclass.SundayOT3LimitValue)return false;

            if (this.MondayOT1LimitValue != payclass.MondayOT1LimitValue) return false;
            if (this.MondayOT2LimitValue != payclass.MondayOT2LimitValue) return false;
            if (this.MondayOT3LimitValue != payclass.MondayOT3LimitValue) return false;

             if (this.TuesdayOT1LimitValue != payclass.TuesdayOT1LimitValue) return false;
            if (this.TuesdayOT2LimitValue != payclass.TuesdayOT2LimitValue) return false;
            if (this.TuesdayOT3LimitValue != payclass.TuesdayOT3LimitValue) return false;

             if (this.WednesdayOT1LimitValue != payclass.WednesdayOT1LimitValue) return false;
            if (this.WednesdayOT2LimitValue != payclass.WednesdayOT2LimitValue) return false;
            if (this.WednesdayOT3LimitValue != payclass.WednesdayOT3LimitValue) return false;

            if (this.ThursdayOT1LimitValue != payclass.ThursdayOT1LimitValue) return false;
            if (this.ThursdayOT2LimitValue != payclass.ThursdayOT2LimitValue) return false;
            if (this.ThursdayOT3LimitValue != payclass.ThursdayOT3LimitValue) return false;
             
            if (this.FridayOT1LimitValue != payclass.FridayOT1LimitValue) return false;
            if (this.FridayOT2LimitValue != payclass.FridayOT2LimitValue) return false;
            if (this.FridayOT3LimitValue != payclass.FridayOT3LimitValue) return false;

            if (this.SaturdayOT1LimitValue != payclass.SaturdayOT1LimitValue) return false;
            if (this.SaturdayOT2LimitValue != payclass.SaturdayOT2LimitValue) return false;
            if (this.SaturdayOT3LimitValue != payclass.SaturdayOT3LimitValue) return false;
           
             // Both sides pass through the WeekendSet getter, so null on one side and empty on the
             // other still match. The string comparison is exact and case-sensitive.
             if (this.WeekendSet != payclass.WeekendSet) return false;		
             if (this.WeekendsOTEnabled != payclass.WeekendsOTEnabled) return false;	
             if (payclass.WeekendsOT1LimitValue != this.WeekendsOT1LimitValue) return false;
             if (payclass.WeekendsOT2LimitValue != this.WeekendsOT2LimitValue) return false;
             if (payclass.WeekendsOT3LimitValue != this.WeekendsOT3LimitValue) return false;
            // Reached only when all 26 checks match: 21 per-day values, WeekendSet, the weekend
            // flag and three weekend values.
            return true;
        }

        #region==========静态方法==========

        /// <summary>
        /// Builds a fresh default configuration; every call returns a new instance that shares
        /// nothing with earlier ones.
        /// </summary>
        public static Payclass InitDefaultPayclass()
        {
            Payclass payclass = new Payclass();
            // Mode 1 means the Value properties return the limits below exactly as written (480,
            // 660, 840), with no scaling by 60.
            payclass.WeekDayOTMode = 1;
            payclass.WeekendsOTMode = 1;

            // In a chained assignment the rightmost literal flows leftward, so all seven days and
            // the weekend set get 480 for tier 1.
            payclass.SundayOT1Limit = payclass.SaturdayOT1Limit = payclass.FridayOT1Limit
                = payclass.ThursdayOT1Limit = payclass.WednesdayOT1Limit = payclass.TuesdayOT1Limit
                = payclass.MondayOT1Limit = payclass.WeekendsOT1Limit = 480m;

            // Tier 2 is set to 660 for every day and for the weekend set in the same way.
            payclass.SundayOT2Limit = payclass.SaturdayOT2Limit = payclass.FridayOT2Limit =
                payclass.ThursdayOT2Limit = payclass.WednesdayOT2Limit = payclass.TuesdayOT2Limit =
                payclass.MondayOT2Limit = payclass.WeekendsOT2Limit = 660m;

            // Tier 3 is set to 840 for every day and for the weekend set.
            payclass.SundayOT3Limit = payclass.SaturdayOT3Limit = payclass.FridayOT3Limit =
                payclass.ThursdayOT3Limit = payclass.WednesdayOT3Limit = payclass.TuesdayOT3Limit =
                payclass.MondayOT3Limit = payclass.WeekendsOT3Limit = 840m;
            

            // Weekend overtime starts disabled, although its three limits already hold the same
            // values as the weekdays.
            payclass.WeekendsOTEnabled = false;

            // The trailing comma is part of the default. Since Equals compares the exact text, a
            // set written without it would not equal this default.
            payclass.WeekendSet = "6,0,"; 
            return payclass;
        }

        #endregion
    }
}
