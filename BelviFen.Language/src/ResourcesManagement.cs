/*
 * Reads every entry of one .resx file into an in-memory string dictionary. GetString looks up a
 * value by key, SetString edits it, and ApplyResources uses reflection to copy an entry into an
 * object's Text or Caption property. The parameterless constructor gives an empty set, which
 * leaves every lookup at its fallback.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Collections.Generic;
using System.Resources;

namespace BelviFen.Language
{
    /// <summary>
    /// 形如zh-CN,en-US等对应的语言解析文件
    /// 目前是读取 .resx 里的每行，放到dictionary里，在需要的时候，返回给需要的地方
    /// </summary>
    public class ResourcesManagement
    {
        private string _path;
        private Dictionary<string, string> list = null;
        /// <summary>
        /// Entries with null values are skipped, and other values are stored as their ToString()
        /// text; a repeated key would make Add throw. _path is set only after the whole file has
        /// been read.
        /// </summary>
        public ResourcesManagement(string path)//根据资源文件的路径初始化
        {
            using (ResXResourceReader rr = new ResXResourceReader(path))
            {
                IDictionaryEnumerator myEnumerator = rr.GetEnumerator();
                list = new Dictionary<string, string>();

                while (myEnumerator.MoveNext())
                {
                    if (myEnumerator.Value != null)
                    {
                        list.Add(myEnumerator.Key.ToString(), myEnumerator.Value.ToString());
                    }
                }
            }
            _path = path;
        }

        public ResourcesManagement()
        {
            list=new Dictionary<string, string>();
        }

        /// <summary>
        /// 根据key，拿到languageresource里的配置文件
        /// </summary>
        /// <param name="name"></param>
        /// <param name="defaultvalue"></param>
        /// <returns></returns>
        public string GetString(string name, string defaultvalue = "")
        {
            // An empty default falls back to the key itself, so GetString("btnSave") on a missing
            // key returns "btnSave".
            if (string.IsNullOrEmpty(defaultvalue))
            {
                defaultvalue = name;
            }

            string value = defaultvalue;

            if (name == null || list == null)
            {
                return value;
            }

            if (list.ContainsKey(name))
            {
                list.TryGetValue(name, out value);
            }
            return value;
        }


        /// <summary>
        /// 根据key，设置languageresource里的值
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void SetString(string name,string value="")
        {
            // A blank name or an empty value is ignored; otherwise the entry is added or
            // overwritten in memory only.
            if (string.IsNullOrWhiteSpace(name) || string.IsNullOrEmpty(value) || list==null)
            {
               return; 
            }

            if (!list.ContainsKey(name))
            {
                list.Add(name, value);
            }
            else
            {
                list[name] = value;
            }
        }

        /// <summary>
        /// Text is preferred; Caption is used only when the type has no Text property. A control
        /// named "btnSave" reads the key "btnSave.Text", and a missing key leaves the property
        /// unchanged.
        /// </summary>
        public void ApplyResources(Object value, string objectValue)
        {
            Type controlType = value.GetType();
            PropertyInfo controlText = controlType.GetProperty("Text");
            PropertyInfo controlCaption = controlType.GetProperty("Caption");

            string stringValue = string.Empty;

            if (controlText != null)
            {
                if (list.ContainsKey(objectValue + "." + controlText.Name))
                {
                    list.TryGetValue(objectValue + "." + controlText.Name, out stringValue);
                    controlText.SetValue(value, stringValue, null);
                }
            }
            else if (controlCaption != null)
            {
                if (list.ContainsKey(objectValue + "." + controlCaption.Name))
                {
                    list.TryGetValue(objectValue + "." + controlCaption.Name, out stringValue);
                    controlCaption.SetValue(value, stringValue, null);
                }
            }
        }

        ~ResourcesManagement()
        {
        }
    }
}
