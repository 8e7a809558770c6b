using System;
namespace BelviFen.Entities.Attendance
{
    /// <summary>
    /// DayType相关实体类,用于数据的传输和持久化
    /// </summary>
    [Serializable]
    public class DayType
    {


        #region MyRegion
        /// <summary>
        /// 休假类型编号
        /// </summary>
        private string desc = string.Empty;
        /// <summary>
        /// 休假类型考勤对接编号
        /// </summary>
        private string ex_code = string.Empty;
        /// <summary>
        /// 休假类型加班倍率
        /// </summary>
        private string _sign = string.Empty;


        /// <summary>
        /// property Id
        /// </summary>
        public virtual int id
        {
            get;
            set;
        }

        /// <summary>
        /// property DayType code
        /// </summary>
        public virtual int dt_code
        {
            get;
            set;
        }

        /// <summary>
        /// property DayType name
        /// </summary>
        public virtual string dt_desc
        {
            // A null description is replaced by an empty string on read and stored back, so
            // dt_desc never returns null.
            get { desc = desc ?? string.Empty; return desc; }
            set
            {
                desc = value;
            }
        }

        /// <summary>
        /// property DayType 考勤对接编号
        /// </summary>
        public virtual string export_code
        {
            // Reads normalize null to empty in the same way as dt_desc.
            get { ex_code = ex_code ?? string.Empty; return ex_code; }
            set
            {
                ex_code = value;
            }
        }

        /// <summary>
        /// property DayType 加班倍率
        /// </summary>
        public virtual string sign
        {
            // Reads normalize null to empty in the same way as dt_desc.
            get { _sign = _sign ?? string.Empty; return _sign; }
            set
            {
                _sign = value;
            }
        }

        /// <summary>
        /// tostring
        /// </summary>
        public override string ToString()
        {
            // Never null, because dt_desc normalizes null to an empty string.
            return dt_desc;
        }

        /// <summary>
        /// 比较两个相关了类是否相同
        /// </summary>
        /// <param name="entity">比较对象</param>
        /// <returns>比较结果（true or false）</returns>
        public bool Equals(DayType entity)
        {
            // Compares code and the three normalized strings, so a null and an empty value count
            // as equal. id and item_Text are ignored. A null entity gives false.
            return entity != null && entity.dt_code == dt_code && entity.dt_desc == dt_desc && entity.export_code==export_code&& entity.sign == sign;
        }
        #endregion
        #region items
        public virtual string item_Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }
        /// <summary>
        /// Unlike the other strings this is a public field with no null normalization, so item_Text
        /// can return null.
        /// </summary>
        public string _text = string.Empty;
        #endregion
    }
}
