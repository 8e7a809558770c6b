/*
 * Reads a configuration section with a "default" short-name attribute and a "Settings" key/value
 * collection that maps culture names to file suffixes. On each read, Settings replaces a "zh-CHT"
 * key with "zh-HK" mapped to "CHT".
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace BelviFen.Language
{
    public class LanguageSection : ConfigurationSection
    {
        private const string defaultString = "default";
        /// <summary>
        /// 默认语言，比如，若未配置正确，则使用默认语言USE
        /// </summary>
        [ConfigurationProperty(defaultString)]
        public string DefaultLan
        {
            get { return this[defaultString].ToString(); }
            set { this[defaultString] = value; }
        }

        private const string settingsString = "Settings";
        /// <summary>
        /// 具体的语言选项
        /// </summary>
        [ConfigurationProperty(settingsString,
             IsDefaultCollection = false)]
        public KeyValueConfigurationCollection Settings
        {
            get
            {
                // The configured value for zh-CHT is dropped and "CHT" is used instead; because
                // the old key is removed, later reads find nothing to rename.
                if (((KeyValueConfigurationCollection)this[settingsString]).AllKeys.Contains("zh-CHT"))
                {
                    ((KeyValueConfigurationCollection)this[settingsString]).Add(new KeyValueConfigurationElement("zh-HK", "CHT"));
                    ((KeyValueConfigurationCollection)this[settingsString]).Remove("zh-CHT");
                }
                return (KeyValueConfigurationCollection)this[settingsString];
            }
            set { this[settingsString] = value; }
        }
    }
}
