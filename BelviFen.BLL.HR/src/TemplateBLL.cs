/*
 * Reads and writes an employee's templates through TemplateDAL, looked up by employee, flag and
 * template_index, and mirrors each write into the BioTemplatePushqueue. Create, update and delete
 * first check the database for a duplicate slot or a missing id, and return an ErrorCode without
 * writing when the check fails. Otherwise they call the DAL and pass the template, the operation,
 * the caller's needpush flag and the DAL result to pushQueue.SaveData. They then map that result
 * to SAVESUCCEED or SAVEFAILED. Exceptions raised inside the try, by the DAL or by the queue, are
 * logged and reported as SAVEFAILED.
 */
#region namespace
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelviFen.DAL.HR;
using BelviFen.Entities.HR;
using BelviFen.Global.Core;
using BelviFen.Log;
using BelviFen.BLL.WDMS;
#endregion
namespace BelviFen.BLL.HR
{
    /// <summary>
    /// Business rules for an employee's password/card/face templates (hr_template): flag is the
    /// template group, template_index the slot within it. Written from its callers.
    /// </summary>
    public class TemplateBLL
    {
        /// <summary>
        /// The flag of card-number templates (the middleware sends cards as flag 3).
        /// </summary>
        private const int CardFlag = 3;

        private TemplateDAL templateDAL = new TemplateDAL();
        /// <summary>
        /// Shared by the three write methods; each hands SaveData its DAL result, so the queue
        /// receives the outcome as well as the operation.
        /// </summary>
        BioTemplatePushqueue pushQueue = new BioTemplatePushqueue();

        public List<Template> GetEmployeeTemplate(int employee_id)
        {
            Hashtable ht = new Hashtable();
            ht.Add("employee_id", employee_id);
            // Ordered by flag and then by slot, so the templates of one group come together in
            // slot order.
            return templateDAL.GetEntities(" from Template t where t.employee.id=:employee_id order by t.flag,t.template_index ", ht).ToList();
        }

        public List<Template> GetTemplateByFlag(int employee_id, int flag)
        {
            Hashtable ht = new Hashtable();
            ht.Add("employee_id", employee_id);
            ht.Add("flag", flag);
            return templateDAL.GetEntities(" from Template t where t.employee.id=:employee_id and t.flag=:flag order by t.template_index ", ht).ToList();
        }

        public Template GetTemplateByIndex(int employee_id, int flag, int template_index)
        {
            Hashtable ht = new Hashtable();
            ht.Add("employee_id", employee_id);
            ht.Add("flag", flag);
            ht.Add("template_index", template_index);
            // This lookup is the uniqueness check CreateNewTemplate relies on: one employee, flag
            // and index; with no match it returns null.
            return templateDAL.GetEntities(" from Template t where t.employee.id=:employee_id and t.flag=:flag and t.template_index=:template_index ", ht).FirstOrDefault();
        }

        public bool IsFlagExist(int employee_id, int flag)
        {
            // Loads the whole list just to count it; an employee with no template of that flag
            // gives false.
            return GetTemplateByFlag(employee_id, flag).Count > 0;
        }

        public bool IsTempateExist(int employee_id, int flag, int template_index)
        {
            return GetTemplateByIndex(employee_id, flag, template_index) != null;
        }

        /// <summary>
        /// True when a card template of another employee (id other than employee_id) holds this
        /// card number.
        /// </summary>
        public bool IsCardNoExist(string cardNumber, int employee_id)
        {
            Hashtable ht = new Hashtable();
            ht.Add("card", cardNumber);
            ht.Add("flag", CardFlag);
            ht.Add("employee_id", employee_id);
            // The card is compared as the exact template_str, and the asking employee's own rows
            // are excluded: employee 7 asking about a card only employee 7 holds gets false, so
            // re-saving one's own card is no conflict.
            return templateDAL.GetEntities(" from Template t where t.flag=:flag and t.template_str=:card and t.employee.id<>:employee_id ", ht).Count > 0;
        }

        /// <summary>
        /// A template is unique per employee, flag and index; a duplicate returns RepeatData
        /// before anything is written.
        /// </summary>
        public ErrorCode CreateNewTemplate(Template template, bool needpush = true)
        {
            // Runs before the try, so an exception from this query reaches the caller instead of
            // becoming SAVEFAILED.
            if (IsTempateExist(template.employee.id, template.flag, template.template_index))
            {
                return ErrorCode.RepeatData;
            }
            try
            {
                bool this_result = templateDAL.Create(template) != null;
                // Called even when the create failed, with this_result telling the queue the
                // outcome.
                this.pushQueue.SaveData(template, EnumCRUD.Add, needpush, this_result);
                return this_result ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, ex);
                return ErrorCode.SAVEFAILED;
            }
        }

        public ErrorCode UpdateTemplate(Template template, bool needpush = true)
        {
            // Existence is checked by id only, and the passed object is what gets written; this
            // lookup sits outside the try, so its exceptions are not caught here.
            if (templateDAL.GetEntity(template.id) == null)
            {
                return ErrorCode.DataNotExist;
            }
            try
            {
                bool this_result = templateDAL.Update(template);
                this.pushQueue.SaveData(template, EnumCRUD.Update, needpush, this_result);
                return this_result ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, ex);
                return ErrorCode.SAVEFAILED;
            }
        }

        public ErrorCode DeleteTemplate(Template template, bool needpush = true)
        {
            if (templateDAL.GetEntity(template.id) == null)
            {
                return ErrorCode.DataNotExist;
            }
            try
            {
                // Deletes the object passed in, not the one just loaded for the existence check.
                bool this_result = templateDAL.Delete(template);
                this.pushQueue.SaveData(template, EnumCRUD.Delete, needpush, this_result);
                return this_result ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, ex);
                return ErrorCode.SAVEFAILED;
            }
        }
    }
}
