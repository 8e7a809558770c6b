/*
 * Defines an attendance statistic item. Its fields are a code, display texts, a type, a sign that
 * selects which statistic is run, a yearly limit, a counting unit, a display colour and a deleted
 * flag. The string getters turn a null backing value into an empty string. ToString chooses
 * between the description and the replacement text by type. Equals compares the defining values
 * rather than id.
 */
using System;
using System.Drawing;
using BelviFen.Global.Core;
using BelviFen.Entities.HR;

namespace BelviFen.Entities.Attendance
{
    /// <summary>
    /// StatisticItem object for NHibernate mapped table 'aa_statisticitem'.
    /// </summary>
    [Serializable]
    public class StatisticItem
    {
        #region Member Variables
        private string _text = string.Empty;//显示替换名称，只用于显示显示,无用
        private string lanKey = string.Empty;//在日报界面显示的字符串一是 系统名称，二是自定义名称
        private string ex_code = string.Empty;//日报导出可使用该字符串，出现在报表,无用
        private string _sign = string.Empty;//对应报表中的标志符，用于执行相应的统计
        /// <summary>
        /// Defaults: a 365 limit and mode 1 (days). They apply until a value is assigned.
        /// </summary>
        private decimal limitDays = 365;
        private int mode = 1;//该考勤项统计时单位 1 天，2 小时3 分钟
        private bool _deleted = false;


        #endregion

        #region Public Properties

        public virtual int id{ get; set; }
        public virtual int item_code
       {
            get;
            set;
        }
        /// <summary>
        /// For item_type 1, every read copies item_desc over the stored text, so a value assigned
        /// to such an item is lost. Other types return what was assigned.
        /// </summary>
        public virtual string item_Text//对应全局设置-》参数设置中的替换方式
        {
            get
            {
                if (item_type == 1)
                {
                    _text = item_desc;
                }
                return _text;
            }
            set { _text = value; }
        }
        public virtual string item_desc//对应的 日报中的字段名 
        {
           get 
           {
               if(lanKey == null)
               {lanKey = string.Empty;}

               return lanKey;
           }
           set { lanKey = value; }
        }
        public virtual int item_type { get; set; }//该考勤项的类型 正常(1) 有效(2) 加班(3) 假(4) 异常(5)
        public virtual string export_code//无用
       {
           get 
           {
               if (ex_code == null)
               { ex_code = string.Empty; }
               return ex_code;
           }
           set { ex_code = value; }
       }
        public virtual string sign//考勤项标志，用于执行相应统计操作
        {
            get 
            {
                if (_sign == null)
                { _sign = string.Empty; }
                return _sign;
            }
            set { _sign = value; }
        }
        public virtual decimal yearlyLimit//年限，请假使用
       { 
            get { return limitDays;}
            set { limitDays = value; }
       }
        public virtual int item_Mode//考勤项统计在统计页面的统计方式： 天(1) 小时(2) 分钟(能够使用其他作为统计单位)
        {
            get { return mode; }
            set { mode = value; }
        }
        /// <summary>
        /// Stores the colour as a packed ARGB integer. Color converts on each access. Example:
        /// Color.Red stores -65536. It reads back as an unnamed Color, which has the same ToArgb
        /// value but does not compare == to Color.Red.
        /// </summary>
        private int ColorValue { get; set; }
        public Color Color
        {
            get
            {
                return Color.FromArgb(ColorValue);
            }
            set{
                    ColorValue=value.ToArgb();
            }
        }
        public virtual bool isDeleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        #endregion

        #region Constructors

        public StatisticItem() { }

        #endregion


        #region Object Overrides
        /// <summary>
        /// A non-zero item_type always shows item_desc. Type 0 shows item_Text unless it is blank
        /// or whitespace, and otherwise falls back to item_desc.
        /// </summary>
        public override string ToString()
        {
            if (item_type != 0)
            {
                return item_desc;
            }
            else 
            {
                if (!string.IsNullOrWhiteSpace(item_Text))
                {
                    return item_Text;
                }
                else
                {
                    return item_desc;
                }
            }
        }

        #endregion

        /// <summary>
        /// Strings are compared with == through getters that never return null. So a null backing
        /// value matches an empty one. id, item_Text, Color and isDeleted do not take part.
        /// </summary>
        public bool Equals(StatisticItem entity)
        {
            return entity != null &&
                   entity.item_code == this.item_code &&
                   entity.item_desc == this.item_desc &&
                   entity.item_type == this.item_type &&
                   entity.export_code == this.export_code &&
                   entity.sign == this.sign &&
                   entity.yearlyLimit == this.yearlyLimit &&
                   entity.item_Mode == this.item_Mode;
        }
    }
}
