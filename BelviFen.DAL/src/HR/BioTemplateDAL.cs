/*
 * Summarises biometric templates as a dictionary keyed by biometric type, each holding one
 * TypeVersionValue per algorithm version with the distinct template keys of that version.
 * GetTempNumDetailByZone loads the templates of one type for the employees assigned to a zone
 * through a raw SQL query. It attaches a minimal Employee carrying only id and pin to each
 * template and passes the list to GetTempNumDetail for grouping.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NHibernate;
using NHibernate.Criterion;
using BelviFen.DAL.Base;
using BelviFen.Entities.HR;
using BelviFen.Global.Core;

namespace BelviFen.DAL.HR
{
    public class BioTemplateDAL : BaseDAL<BioTemplate>
    {
        /// <summary>
        /// 获取生物模板号信息
        /// </summary>
        /// <param name="bioTemplates"></param>
        /// <returns></returns>
        public Dictionary<BiometricTypes, List<TypeVersionValue>> GetTempNumDetail(List<BioTemplate> bioTemplates)
        {
            Dictionary<BiometricTypes, List<TypeVersionValue>> dicEncrypt = new Dictionary<BiometricTypes, List<TypeVersionValue>>();

            // A null or empty list returns an empty dictionary.
            if (bioTemplates != null && bioTemplates.CountExt() > 0)
            {
                foreach (BioTemplate tem in bioTemplates)
                {
                    if (!dicEncrypt.ContainsKey((BiometricTypes)tem.bio_type))
                    {
                        dicEncrypt.Add((BiometricTypes)tem.bio_type, new List<TypeVersionValue>());
                    }
                    // Reuses the entry already listed for this type and version, so templates
                    // sharing a version accumulate into one TypeVersionValue.
                    TypeVersionValue type = dicEncrypt[(BiometricTypes)tem.bio_type].Find(t => t.Version == tem.algorithm_ver);
                    if (type == null)
                    {
                        type = new TypeVersionValue()
                        {
                            Version = tem.algorithm_ver
                        };
                    }
                    // The key prefix is the employee pin when known, else the template id; with
                    // pin 7 and template numbers 0 and 1 the version entry gets "7_0" and "7_1",
                    // and a repeated pair is added only once.
                    string nomer = "";
                    if (tem.employee != null && tem.employee.emp_pin != null)
                    {
                        nomer = tem.employee.emp_pin;
                    }
                    else
                    {
                        nomer = tem.id.ToString();
                    }
                    if (!type.Nos.Contains(string.Format("{0}_{1}", nomer, tem.template_no)))
                    {
                        type.Nos.Add(string.Format("{0}_{1}", nomer, tem.template_no));
                    }
                    // A reused entry is already in the list, so only a newly created one is
                    // appended.
                    if (!dicEncrypt[(BiometricTypes)tem.bio_type].Contains(type))
                    {
                        dicEncrypt[(BiometricTypes)tem.bio_type].Add(type);
                    }
                }
            }
            return dicEncrypt;
        }

        /// <summary>
        /// 获取生物模板号信息
        /// </summary>
        /// <param name="type"></param>
        /// <param name="zoneID"></param>
        /// <returns></returns>
        public Dictionary<BiometricTypes, List<TypeVersionValue>> GetTempNumDetailByZone(BiometricTypes type, int zoneID)
        {
            List<BioTemplate> bioTemplates = NHibernateDaoHelper.ExcuteSQLQueryListM<BioTemplate>("select distinct hb.id,hb.valid_flag,hb.is_duress,hb.bio_type,hb.version,hb.data_format,hb.template_no,hb.template_no_index,hb.size,he.emp_pin,hb.employee_id from hr_biotemplate hb,hr_employee he,att_employee_zone aez where he.id=hb.employee_id and he.id=aez.employee_id and aez.zone_id=" + zoneID + " and hb.bio_type=" + (int)type, null,
                delegate(object model, string pname, DataRow dr)
                {
                    if (model is BioTemplate)
                    {
                        BioTemplate t = model as BioTemplate;
                        // When handed the employee property, builds an Employee from the joined
                        // employee_id and emp_pin columns so GetTempNumDetail can key by pin; an
                        // id that does not parse becomes 0.
                        if (pname == "employee")
                        {
                            int employeeId = 0;
                            int.TryParse(dr["employee_id"] == null ? "0" : dr["employee_id"].ToString(), out employeeId);
                            string emppin = dr["emp_pin"] == null ? "" : dr["emp_pin"].ToString();
                            (t as BioTemplate).employee = new Entities.HR.Employee() { id = employeeId , emp_pin = emppin };
                        }
                    }
                });
            return GetTempNumDetail(bioTemplates);
        }
    }
}
