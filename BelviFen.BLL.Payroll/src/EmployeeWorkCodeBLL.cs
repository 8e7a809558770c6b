/*
 * Employee work-code records are read and written through one EmployeeWorkCodeDAL, and DAL results
 * and exceptions are turned into ErrorCode values, booleans or an int. Update and delete first
 * reload the row by id through GetEWorckCode, so each write is preceded by a read. Employee-scoped
 * reads and the bulk delete filter on the employee id, passed as a named parameter in a Hashtable.
 * The reads use entity queries, while the bulk delete names the pay_EmployeeWorkCode table
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using BelviFen.DAL.Payroll;
using BelviFen.Entities.Payroll;
using BelviFen.Global.Core;

namespace BelviFen.BLL.Payroll
{
    public class EmployeeWorkCodeBLL
    {
        /// <summary>
        /// The constructor creates this single DAL instance, and every method of the class shares
        /// it.
        /// </summary>
        private EmployeeWorkCodeDAL _DAL;

        public EmployeeWorkCodeBLL()
        {
            this._DAL = new EmployeeWorkCodeDAL();
        }

        /// <summary>
        /// 通过ID得到一个实体对象
        /// </summary>
        /// <param name="id">实体ID</param>
        /// <returns>实体对象</returns>
        public EmployeeWorkCode GetEWorckCode(int id)
        {
            return this._DAL.GetEntity(id);
        }

        /// <summary>
        /// Existence is checked first so a missing row reports DataNotExist rather
        /// than SAVEFAILED.
        /// </summary>
        public ErrorCode DeleteEWorckCode(EmployeeWorkCode obj)
        {
            if (this.GetEWorckCode(obj.id) == null)
            {
                return ErrorCode.DataNotExist;
            }
            if (!this._DAL.Delete(obj))
            {
                return ErrorCode.SAVEFAILED;
            }
            return ErrorCode.SAVESUCCEED;
        }
        /// <summary>
        /// Removes every code of the employee in one SQL statement without loading any entities,
        /// and returns CreateSQLQuery's result unchanged. There is no existence check, so an
        /// employee with no codes is not reported as DataNotExist.
        /// </summary>
        public int DeleteEWorckCodeByEmpId(int id)
        {
            Hashtable table = new Hashtable();
            table.Add("id", id);
            return this._DAL.CreateSQLQuery("delete from pay_EmployeeWorkCode where employee_id=:id", table);
        }


        /// <summary>
        /// An exception from BatchAddEntity is caught and reported as false, the same result as a
        /// batch the DAL declines.
        /// </summary>
        public bool BatchCreateEWorckCode(List<object> oList)
        {
            try
            {
                return this._DAL.BatchAddEntity(oList);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A null id from Create and a thrown exception both map to SAVEFAILED.
        /// </summary>
        public ErrorCode CreateEWorckCode(EmployeeWorkCode salarySet)
        {
            try
            {
                if (this._DAL.Create(salarySet) != null)
                {
                    return ErrorCode.SAVESUCCEED;
                }
                return ErrorCode.SAVEFAILED;
            }
            catch (Exception)
            {
                return ErrorCode.SAVEFAILED;
            }
        }

        /// <summary>
        /// Update of a row that no longer exists returns DataNotExist instead of
        /// inserting it.
        /// </summary>
        public ErrorCode UpdateEWorckCode(EmployeeWorkCode obj)
        {
            if (this.GetEWorckCode(obj.id) == null)
            {
                return ErrorCode.DataNotExist;
            }
            if (!this._DAL.Update(obj))
            {
                return ErrorCode.SAVEFAILED;
            }
            return ErrorCode.SAVESUCCEED;
        }

        public List<EmployeeWorkCode> GetAllEWorckCode()
        {
            // The left join fetch loads each code's employee in the same query, and codes without
            // an employee are still returned.
            return new List<EmployeeWorkCode>(this._DAL.GetEntities(" from EmployeeWorkCode e left join fetch e.employee", null));
        }

        public List<EmployeeWorkCode> GetEWorckCodeByEmpId(int eid)
        {
            Hashtable table = new Hashtable();
            table.Add("eid", eid);
            // The filter follows the employee association's id, so codes with no employee never
            // match.
            return new List<EmployeeWorkCode>(this._DAL.GetEntities(" from EmployeeWorkCode e where e.employee.id=:eid ", table));
        }
    }
}
