/*
 * Queries departments with their company loaded, and creates, updates and deletes them through the
 * DAL while recording each change in a biometric push queue. The write methods report SAVESUCCEED,
 * SAVEFAILED or DataNotExist instead of throwing: exceptions are logged and turned into
 * SAVEFAILED. Update and delete first check that the id exists. The push queue is called after the
 * DAL write and is given the write's result and the needpush flag.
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
    /// Business rules for departments (hr_department). Written from its callers.
    /// </summary>
    public class DepartmentBLL
    {
        private DepartmentDAL departmentDAL = new DepartmentDAL();
        /// <summary>
        /// Each write hands its entity, operation and outcome to this queue, and it is called even
        /// when the write returned false.
        /// </summary>
        BioTemplatePushqueue pushQueue = new BioTemplatePushqueue();

        public List<Department> GetAllDepartment()
        {
            // The company is fetched in the same query as each department; rows come ordered by
            // dept_code.
            return departmentDAL.GetEntities(" from Department d left join fetch d.company order by d.dept_code ", null).ToList();
        }

        /// <summary>
        /// The department marked defaultDepartment = 1 (seed row), or null.
        /// </summary>
        public Department GetDefaultDepartment()
        {
            return departmentDAL.GetEntities(" from Department d left join fetch d.company where d.defaultDepartment=1 order by d.id ", null).FirstOrDefault();
        }

        public Department GetDepartmentByName(string name)
        {
            Hashtable ht = new Hashtable();
            ht.Add("name", name);
            // When several departments share the name, ordering by id returns the one with the
            // lowest id; no match gives null.
            return departmentDAL.GetEntities(" from Department d left join fetch d.company where d.dept_name=:name order by d.id ", ht).FirstOrDefault();
        }

        public Department GetDepartmentByCode(int code)
        {
            Hashtable ht = new Hashtable();
            ht.Add("code", code);
            return departmentDAL.GetEntities(" from Department d left join fetch d.company where d.dept_code=:code order by d.id ", ht).FirstOrDefault();
        }

        /// <summary>
        /// The next free code: the largest dept_code plus one, 1 when there are none.
        /// </summary>
        public int GetMaxCode()
        {
            return departmentDAL.CreateQuery(" select max(d.dept_code) from Department d ", 1);
        }

        public ErrorCode CreateDepartment(Department department, bool needpush = true)
        {
            try
            {
                bool this_result = departmentDAL.Create(department) != null;
                this.pushQueue.SaveData(department, EnumCRUD.Add, needpush, this_result);
                return this_result ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
            }
            catch (Exception ex)
            {
                // If Create throws, the queue is never called; if SaveData throws after a write,
                // SAVEFAILED is returned whatever the write did.
                LogHelper.Error(ex.Message, ex);
                return ErrorCode.SAVEFAILED;
            }
        }

        public ErrorCode UpdateDepartment(Department department, bool needpush = true)
        {
            // Checked before the try, so an exception from this lookup is not caught here.
            if (departmentDAL.GetEntity(department.id) == null)
            {
                return ErrorCode.DataNotExist;
            }
            try
            {
                bool this_result = departmentDAL.Update(department);
                this.pushQueue.SaveData(department, EnumCRUD.Update, needpush, this_result);
                return this_result ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, ex);
                return ErrorCode.SAVEFAILED;
            }
        }

        public ErrorCode DeleteDepartment(Department department, bool needpush = true)
        {
            // A department that is not in the database returns DataNotExist before anything is
            // written or queued.
            if (departmentDAL.GetEntity(department.id) == null)
            {
                return ErrorCode.DataNotExist;
            }
            try
            {
                bool this_result = departmentDAL.DeleteDepartment(department);
                this.pushQueue.SaveData(department, EnumCRUD.Delete, needpush, this_result);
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
