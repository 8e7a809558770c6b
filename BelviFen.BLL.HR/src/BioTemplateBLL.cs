/*
 * Business operations for stored biometric templates: lookups by employee, by id, by the
 * five-field index and by biometric type, plus single and batch create, update and delete. Each
 * write goes through BioTemplateDAL and then passes the entity or list, the CRUD kind, the
 * needpush flag and the write's success to the shared push queue. The queue is called whether or
 * not the write succeeded. Single create first checks the index for a duplicate, while single
 * update and delete first check that the id exists. Template counts per zone or per given list are
 * passed straight through to the DAL.
 */
#region namespace
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using BelviFen.Entities.HR;
using BelviFen.DAL.HR;
using BelviFen.Global.Core;
using BelviFen.Log;
using BelviFen.BLL.WDMS;
#endregion
namespace BelviFen.BLL.HR
{
	public class BioTemplateBLL
    {
        #region
        private BioTemplateDAL templateDAL;
        /// <summary>
        /// One push queue per BLL instance, shared by every write method, each of which calls
        /// SaveData after its DAL call.
        /// </summary>
        BioTemplatePushqueue pushQueue = new BioTemplatePushqueue();
        #endregion
        #region
        public BioTemplateBLL()
        {
            templateDAL = new BioTemplateDAL();
        }
        #region Query
        /// <summary>
        /// 获得员工所有的指纹模板
        /// </summary>
        /// <param name="employee_id">员工ID</param>
        public List<BioTemplate> GetEmployeeTemplate(int employee_id)
        {
            // The employee id is bound as a named HQL parameter through the hashtable, not pasted
            // into the query text.
            string this_hql = " from BioTemplate t where t.employee.id=:employee_id ";
            Hashtable this_ht = new Hashtable();
            this_ht.Add("employee_id", employee_id);
            return new List<BioTemplate>(this.templateDAL.GetEntities(this_hql, this_ht));
        }

        /// <summary>
        /// A template is unique per employee, biometric type, version, template number and index; a
        /// duplicate returns RepeatData before anything is written.
        /// </summary>
        public ErrorCode CreateNewTemplate(BioTemplate template,bool needpush=true)
        {
            // This lookup runs outside the try, so template and template.employee must be non-null
            // or the exception reaches the caller.
            if (IsTempateExist(template.employee.id, template.bio_type, template.version, template.template_no, template.template_no_index))
            {
                return ErrorCode.RepeatData;
            }
            try
            {
                // A null return from Create counts as failure; any exception from Create or
                // SaveData falls to the catch and gives SAVEFAILED.
                bool this_result = templateDAL.Create(template) != null;
                this.pushQueue.SaveData(template, EnumCRUD.Add, needpush, this_result);
                return this_result ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
            }
            catch
            {
                return ErrorCode.SAVEFAILED;
            }
        }

        /// <summary>
        /// Returns how many templates were written, either the whole filtered count or 0. Only
        /// BioTemplate entries with a non-null employee whose id is above 0 are kept. For example,
        /// three items where one has a null employee and one is not a BioTemplate leave one entry,
        /// so a successful batch returns 1.
        /// </summary>
        public int BatchCreateTemplate(List<Object> templateList, bool needpush = true)
        {
            try
            {
                if (templateList == null)
                {
                    return 0;
                }
                List<object> emp_list = templateList.FindAll(item =>
                {
                    if (item is BioTemplate)
                    {
                        BioTemplate temp = (BioTemplate)item;
                        return (temp.employee != null && temp.employee.id > 0);
                    }
                    return false;
                });
                // When nothing survives the filter, the method returns 0 without calling the DAL
                // or the push queue.
                if (emp_list == null || emp_list.Count == 0)
                {
                    return 0;
                }
                bool this_result = templateDAL.BatchAddEntity(emp_list);
                this.pushQueue.SaveData(emp_list, EnumCRUD.Add, needpush, this_result);
                return this_result ? emp_list.Count : 0;
            }
            catch (Exception ex)
            {
                // Unlike the other batch methods, this one logs the exception before returning 0.
                LogHelper.Error(ex.Message + ex.StackTrace);
                return 0;
            }
        }

        public bool BatchUpdateTemplate(List<Object> templateList, bool needpush = true)
        {
            try
            {
                // The list is passed unfiltered, and any exception is swallowed as false.
                bool this_result = templateDAL.BatchUpdateEntity(templateList);
                this.pushQueue.SaveData(templateList, EnumCRUD.Update, needpush, this_result);
                return this_result;
            }
            catch
            {
                return false;
            }
        }

        public int BatchDeleteTemplate(List<Object> templateList, bool needpush = true)
        {
            try
            {
                // The DAL's row count is returned, and the queue is told the delete succeeded when
                // at least one row was removed.
                int result = templateDAL.BatchDeleteEntity(templateList);
                this.pushQueue.SaveData(templateList, EnumCRUD.Delete, needpush, result > 0);
                return result;
            }
            catch
            {
                return 0;
            }
        }

        public ErrorCode UpdateTemplate(BioTemplate template, bool needpush = true)
        {
            // There is no try here, so a null template or an exception from the DAL propagates to
            // the caller.
            if (GetTemplateByID(template.id)==null)
            {
                return ErrorCode.DataNotExist;
            }
            bool this_result = templateDAL.Update(template);
            // The queue is notified before the result is turned into an ErrorCode, so a failed
            // update is still reported to it.
            this.pushQueue.SaveData(template, EnumCRUD.Update, needpush, this_result);
            if (!this_result)
            {
                return ErrorCode.SAVEFAILED;
            }
            return ErrorCode.SAVESUCCEED;
        }

        public ErrorCode DeleteTemplate(BioTemplate template, bool needpush = true)
        {
            if (GetTemplateByID(template.id) == null)
            {
                return ErrorCode.DataNotExist;
            }
            bool this_result = templateDAL.Delete(template);
            this.pushQueue.SaveData(template, EnumCRUD.Delete, needpush,this_result);
            if (!this_result)
            {
                return ErrorCode.SAVEFAILED;
            }
            return ErrorCode.SAVESUCCEED;
        }

        #region 指纹模板是否存在

        /// <summary>
        /// True when at least one stored template matches all five fields.
        /// </summary>
        public bool IsTempateExist(int employee_id, int bio_type, string version, int template_no, int template_no_index)
        {
            return GetTemplateByIndex(employee_id, bio_type, version, template_no, template_no_index) != null;
        }

        #endregion

        /// <summary>
        /// 根据索引查询模板
        /// </summary>
        public BioTemplate GetTemplateByIndex(int employee_id, int bio_type, string version, int template_no, int template_no_index)
        {
            // All five fields must match, and version is compared as a string.
            string this_hql = " from BioTemplate t where t.employee.id=:employee_id and t.bio_type=:bio_type  and t.version=:version and t.template_no=:template_no and t.template_no_index=:template_no_index ";
            Hashtable this_ht = new Hashtable();
            this_ht.Add("employee_id", employee_id);
            this_ht.Add("bio_type", bio_type);
            this_ht.Add("version", version);
            this_ht.Add("template_no", template_no);
            this_ht.Add("template_no_index",template_no_index);
            // Gives null when nothing matches, or the first row returned when several do.
            return this.templateDAL.GetEntities(this_hql, this_ht).FirstOrDefault();
         }

        public BioTemplate GetTemplateByID(int id)
        {
           return templateDAL.GetEntity(id);
        }

        /// <summary>
        /// 获取所有模板
        /// </summary>
        public List<BioTemplate> GetAllBioTemplate( int bType= -1)
        {
            string this_hql = " from BioTemplate t ";
            Hashtable this_ht = null;
            // Any bType of 0 or below, including the default -1, means no filter, and a null
            // parameter table is passed.
            if (bType>0)
            {
                this_hql += " where t.bio_type=:bType ";
                this_ht = new Hashtable();
                this_ht.Add("bType", bType);
            }
            return this.templateDAL.GetEntities(this_hql,this_ht).ToListExt();
        }        

        /// <summary>
        /// 获取员工列表中所有模板
        /// </summary>
        public List<BioTemplate> GetTempByEmplst(List<Employee> emplst)
        {
            // Loads every template and filters in memory, so each template needs a non-null
            // employee. For example, emplst with ids 1 and 2 against templates of employees 1 and
            // 3 keeps only employee 1's templates.
            return GetAllBioTemplate().FindAll(t=> emplst.Find(e => e.id == t.employee.id) != null);
        }
        #region 考勤机支持的模板数、和已经存储的模板数

        /// <summary>
        /// 某区域内，限制生物模板数
        /// </summary>
        public Dictionary<BiometricTypes, List<TypeVersionValue>> GetTempNumDetailByZone(BiometricTypes type, int zoneID)
        {
            return this.templateDAL.GetTempNumDetailByZone(type, zoneID);
        }

        /// <summary>
        /// 按登记或指定数据统计生物模板数
        /// </summary>
        /// <param name="bioTemplates"></param>
        public Dictionary<BiometricTypes, List<TypeVersionValue>> GetTempNumDetail(List<BioTemplate> bioTemplates)
        {
            return this.templateDAL.GetTempNumDetail(bioTemplates);
        }

        #endregion

        #endregion

        #endregion

    }
}
