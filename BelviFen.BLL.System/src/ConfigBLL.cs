using System.Collections;
using System.Linq;
using BelviFen.DAL.System;
using BelviFen.Entities.System;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;

namespace BelviFen.BLL.System
{
    /// <summary>
    /// Option blobs (sys_config): one row per ConfigType, Data holding the serialized settings
    /// object. Written from its callers.
    /// </summary>
    public class ConfigBLL
    {
        private ConfigDAL configDAL = new ConfigDAL();

        /// <summary>
        /// The first row of the given type, or null.
        /// </summary>
        public Config GetFirstConfig(ConfigType type)
        {
            Hashtable ht = new Hashtable();
            ht.Add("type", (short)type);
            return configDAL.GetEntities(" from Config c where c.ConfigType=:type order by c.ID ", ht).FirstOrDefault();
        }

        /// <summary>
        /// The e-mail settings, or null when none are stored.
        /// </summary>
        public EmailSetEntity GetEmailSet()
        {
            Config config = GetFirstConfig(ConfigType.EmailSet);
            if (config == null || config.Data == null || config.Data.Length == 0)
            {
                return null;
            }
            return SerializationHelper.DeserializeFromBytes(config.Data) as EmailSetEntity;
        }
    }
}
