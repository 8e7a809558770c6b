/*
 * Wraps one data-access object for department work-code records. It offers create, read, update
 * and delete calls that map results to ErrorCode values or booleans. It also groups all records by
 * department code and walks up the department tree to find the nearest department that has
 * records. The dictionary built by the grouping overload of GetAllDWorckCode is the input
 * GetInheritedWorkCode expects, so a caller can build it once and resolve many employees or
 * departments against it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelviFen.DAL.Base;
using BelviFen.Entities.Payroll;
using BelviFen.DAL.Payroll;
using BelviFen.Global.Core;
using BelviFen.Entities.HR;

namespace BelviFen.BLL.Payroll
{
    public class DepartmentWorkCodeBLL
    {
        /// <summary>
        /// Created once in the constructor and used by every method of the instance.
        /// </summary>
        private DepartmentWorkCodeDAL _DAL = null;
        public DepartmentWorkCodeBLL()
        {
            _DAL = new DepartmentWorkCodeDAL();
        }

        #region Basic operation

        public DepartmentWorkCode GetDWorckCode(int id)
        {
            return _DAL.GetEntity(id);
        }

        /// <summary>
        /// Returns DataNotExist when no row has obj.id, SAVEFAILED when the DAL delete reports failure,
        /// otherwise SAVESUCCEED.
        /// </summary>
        public ErrorCode DeleteDWorckCode(DepartmentWorkCode obj)
        {
            if (GetDWorckCode(obj.id) == null)
            {
                return ErrorCode.DataNotExist;
            }
            if (!_DAL.Delete(obj))
            {
                return ErrorCode.SAVEFAILED;
            }
            else
            {
                return ErrorCode.SAVESUCCEED;
            }
        }

        /// <summary>
        /// Removes every row of the given department in one statement, with no existence check as
        /// in DeleteDWorckCode, and passes back the int that CreateSQLQuery returns.
        /// </summary>
        public int DeleteDWorckCodeByDepartId(int id)
        {
            return _DAL.CreateSQLQuery("delete from pay_DepartmentWorkCode where department_id=" + id, null);
        }

        public bool BatchCreateDWorckCode(List<object> oList)
        {
            // Any exception from the batch add becomes false, so a thrown error and a plain
            // failure look the same to the caller.
            try
            {
                return _DAL.BatchAddEntity(oList);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A null result from Create and a thrown exception both map to SAVEFAILED.
        /// </summary>
        public ErrorCode CreateDWorckCode(DepartmentWorkCode salarySet)
        {
            try
            {
                if (_DAL.Create(salarySet) != null)
                {
                    return ErrorCode.SAVESUCCEED;
                }
                else
                {
                    return ErrorCode.SAVEFAILED;
                }
            }
            catch (Exception)
            {
                return ErrorCode.SAVEFAILED;
            }
        }

        /// <summary>
        /// Checks existence first, so updating an entity whose id has no row gives DataNotExist rather
        /// than an insert.
        /// </summary>
        public ErrorCode UpdateDWorckCode(DepartmentWorkCode obj)
        {
            if (GetDWorckCode(obj.id) == null)
            {
                return ErrorCode.DataNotExist;
            }

            if (!_DAL.Update(obj))
            {
                return ErrorCode.SAVEFAILED;
            }
            return ErrorCode.SAVESUCCEED;
        }

        public List<DepartmentWorkCode> GetAllDWorckCode()
        {
            // The join fetch loads each record's department with it, which the grouping overload
            // relies on when it reads item.department.dept_code.
            return new List<DepartmentWorkCode>(_DAL.GetEntities(" from DepartmentWorkCode d left join fetch d.department ", null));
        }
        #endregion
         
        /// <summary>
        /// 取得所有班次汇总
        /// </summary>
        /// <param name="departs"></param>
        /// <returns></returns>
        public Dictionary<int, List<DepartmentWorkCode>> GetAllDWorckCode(List<Department> departs)
        {
            // Keys are department codes. With a non-empty departs list, only listed departments
            // that have at least one record get an entry. For example, departs with codes 10 and
            // 20 and records only for 10 gives {10: [...]}. With no list, every record is grouped
            // by its own department code.
            Dictionary<int, List<DepartmentWorkCode>> dicDWorkCode = new Dictionary<int, List<DepartmentWorkCode>>() { };
            List<DepartmentWorkCode> dWorckCodes = GetAllDWorckCode();
            if (departs != null && departs.Count > 0)
            {
                foreach (Department dep in departs)
                {
                    // FindAll yields an empty list when nothing matches. The Count check then
                    // leaves that department out of the map, so GetInheritedWorkCode moves on to
                    // its parent. A department code seen twice in departs keeps its first entry.
                    List<DepartmentWorkCode> tmpDepDWorkCode = dWorckCodes.FindAll((DepartmentWorkCode item) => { return item.department.dept_code == dep.dept_code; });
                    if (tmpDepDWorkCode != null && tmpDepDWorkCode.Count > 0 && !dicDWorkCode.ContainsKey(dep.dept_code))
                    {
                        dicDWorkCode.Add(dep.dept_code, tmpDepDWorkCode);
                    }
                }
            }
            else if (dWorckCodes != null)
            {
                dWorckCodes.ForEach((DepartmentWorkCode itemDW) =>
                {
                    if (!dicDWorkCode.ContainsKey(itemDW.department.dept_code))
                    {
                        dicDWorkCode.Add(itemDW.department.dept_code, new List<DepartmentWorkCode>() { itemDW });
                    }
                    else
                    {
                        dicDWorkCode[itemDW.department.dept_code].Add(itemDW);
                    }
                });
            }
            return dicDWorkCode;
        }

        /// <summary>
        /// Accepts an Employee or a Department; any other object, a null object, or an empty map
        /// gives an empty list. If the department's code has a non-null entry, that list is
        /// returned. Otherwise the parent is found in departs and the method recurses. For example,
        /// an employee in department 30 whose parent is 10, with a map holding only 10, gets
        /// map[10].
        /// </summary>
        public List<DepartmentWorkCode> GetInheritedWorkCode(Dictionary<int, List<DepartmentWorkCode>> dicDWorkCode, List<Department> departs, object obj)
        {
            List<DepartmentWorkCode> defWorkCodes = new List<DepartmentWorkCode>();
            if (dicDWorkCode != null && dicDWorkCode.Count > 0 && obj != null)
            {
                if (obj is Employee)
                {
                    Employee emp = obj as Employee;
                    if (emp.department != null)
                    {
                        if (dicDWorkCode.ContainsKey(emp.department.dept_code) && (dicDWorkCode[emp.department.dept_code] != null))
                        {
                            // The dictionary's own list instance is returned, so a caller that
                            // changes it changes the map too.
                            return dicDWorkCode[emp.department.dept_code];
                        }
                        else if (emp.department.dept_parentcode != 0 && emp.department.dept_parentcode != emp.department.dept_code && departs != null && departs.Count > 0)
                        {
                            Department department = departs.Find((Department tmpItem) => { return tmpItem.dept_code == emp.department.dept_parentcode; });
                            return GetInheritedWorkCode(dicDWorkCode, departs, department);
                        }
                    }
                }
                else if (obj is Department)
                {
                    Department dep = obj as Department;
                    if (dep != null)
                    {
                        if (dicDWorkCode.ContainsKey(dep.dept_code) && (dicDWorkCode[dep.dept_code] != null))
                        {
                            return dicDWorkCode[dep.dept_code];
                        }
                        else if (dep.dept_parentcode != 0 && dep.dept_parentcode != dep.dept_code && departs != null && departs.Count > 0)
                        {
                            Department department = departs.Find((Department tmpItem) => { return tmpItem.dept_code == dep.dept_parentcode; });
                            return GetInheritedWorkCode(dicDWorkCode, departs, department);
                        }
                    }
                }
            }
            return defWorkCodes;
        }

    }
}
