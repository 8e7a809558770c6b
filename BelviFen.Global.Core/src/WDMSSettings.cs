/*
 * Serializable settings for reaching the WDMS service, covering address, port, alias, timeout and
 * an auto-sync value, with a field-by-field comparison.
 */
using System;

namespace BelviFen.Global.Core
{
    /// <summary>
    /// WDMS配置信息类
    /// </summary>
    [Serializable]
    public class WDMSSettings
    {
        public int WDMSAutodatasync { get; set; }
        public string WDMSIP { get; set; }
        public int WDMSPort { get; set; }
        public string ClientAlias { get; set; }
        public int ConnectTimeout { get; set; }

        /// <summary>
        /// Returns true only when all five properties match, with strings compared by value. A null
        /// argument throws. This is an overload, not an override, so object.Equals and GetHashCode
        /// are unchanged.
        /// </summary>
        public bool Equals(WDMSSettings entity)
        {
            if (this.WDMSAutodatasync != entity.WDMSAutodatasync || this.WDMSIP != entity.WDMSIP
                || this.WDMSPort != entity.WDMSPort || this.ClientAlias != entity.ClientAlias || this.ConnectTimeout != entity.ConnectTimeout)
            {
                return false;
            }
            return true;
        }
    }
}
