/*
 * Builds combo-box entries from those public properties of a type that carry a Reportable
 * attribute. Each entry shows the attribute's TranslationName when it is set and the property name
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using BelviFen.Global.Core;

namespace BelviFen.Global.Utilities
{
   public class EntityDisplayField
    {
 
        public static List<ComboxData> GetDisaplyField(Type t)
        {
            // GetProperties returns public instance and static properties in no guaranteed order,
            // so the order of the list is not fixed.
            PropertyInfo[] pis = t.GetProperties();

            List<ComboxData> lstAuto = new List<ComboxData>();

            for (int i = 0; i < pis.Length; i++)
            {
                // Attributes are looked up without inheritance, and properties without Reportable
                // are skipped. Value is always the property name, whatever Text shows, so a
                // selected entry maps back to its property.
                Reportable[] freports = pis[i].GetCustomAttributes(typeof(Reportable), false) as Reportable[];
                if (freports.Length > 0)
                {
                    //更改为属性名\选择项
                    //更改为调用KEY 
                    string nameTranslation = string.IsNullOrEmpty(freports[0].TranslationName)
                        ? pis[i].Name
                        : freports[0].TranslationName;

                    if (string.IsNullOrEmpty(nameTranslation))
                    {
                        ComboxData cd = new ComboxData();
                        cd.Text = pis[i].Name;
                        cd.Value = pis[i].Name;

                        lstAuto.Add(cd);
                    }
                    else
                    {
                        ComboxData cd = new ComboxData();
                        cd.Text = nameTranslation;
                        cd.Value = pis[i].Name;

                        lstAuto.Add(cd);
                    }
                }
            }
            return lstAuto;

        }
    }
}
