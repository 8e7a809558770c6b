/*
 * Salary settings are stored through a SalarySettingDAL and later resolved for an employee or a
 * department. The basic operations handle single rows and batches, and the list queries split
 * settings by the forDepartment flag. For resolution, GetAllDepartmentSalarySettings(departs)
 * builds a map from department code to setting in one query. GetInheritedSalarySetting then takes
 * that map and the department list and climbs parent codes until it finds a setting. If nothing
 * matches, it falls back to the default setting. The map has to be built before resolution, and
 * one map can serve many lookups.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using BelviFen.DAL.Base;
using BelviFen.Entities.Payroll;
using BelviFen.DAL.Payroll;
using BelviFen.Global.Core;
using BelviFen.Entities.HR;

namespace BelviFen.BLL.Payroll
{
    /// <summary>
    /// Business operations for salary settings, which apply either to a department or to an
    /// employee depending on forDepartment.
    /// </summary>
    public class SalarySettingBLL
    {
        /// <summary>
        /// This DAL is created in the constructor and used by every method below.
        /// </summary>
        private SalarySettingDAL _DAL = null;
        public SalarySettingBLL()
        {
            _DAL = new SalarySettingDAL();
        }

        #region Basic operation

        /// <summary>
        /// The delete and update methods treat a null result here as a missing row.
        /// </summary>
        public SalarySetting GetSalarySetting(int id)
        {
            return _DAL.GetEntity(id);
        }

        /// <summary>
        /// Existence is checked first, so an id with no row gives DataNotExist and the DAL delete
        /// is never called.
        /// </summary>
        public ErrorCode DeleteSalarySetting(SalarySetting obj)
        {
            if (GetSalarySetting(obj.id) == null)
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
        /// Any exception from the batch insert becomes false, the same result as a rejected batch.
        /// </summary>
        public bool BatchCreateSalarySetting(List<object> oList)
        {
            try
            {
                return _DAL.BatchAddEntity(oList);
            }
            catch
            {
                return false;
            }
        }
        public ErrorCode CreateSalarySetting(SalarySetting salarySet)
        {
            try
            {
                // A null result from Create and a thrown exception both map to SAVEFAILED.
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

        public ErrorCode UpdateSalarySetting(SalarySetting salarySet)
        {
            // Checking existence first means a setting with no stored row gives DataNotExist
            // instead of being inserted.
            if (GetSalarySetting(salarySet.id) == null)
            {
                return ErrorCode.DataNotExist;
            }

            if (!_DAL.Update(salarySet))
            {
                return ErrorCode.SAVEFAILED;
            }
            return ErrorCode.SAVESUCCEED;
        }

        public List<SalarySetting> GetAllSalarySettings()
        {
            // This returns department and employee settings together, with no filter.
            return new List<SalarySetting>(_DAL.GetEntities(" from SalarySetting s", null));
        }

        public List<SalarySetting> GetAllDepartmentSalarySettings()
        {
            // Only department-level settings are returned, and these feed the grouping overload
            // below.
            return new List<SalarySetting>(_DAL.GetEntities(" from SalarySetting s where s.forDepartment=true", null));
        }

        public List<SalarySetting> GetAllEmployeesSalarySettings()
        {
            return new List<SalarySetting>(_DAL.GetEntities(" from SalarySetting s where s.forDepartment=false", null));
        }

        public List<SalarySetting> GetSalarySettingsByEmpPin(string pin)
        {
            Hashtable h = new Hashtable();
            h.Add("pin", pin);
            // Matches only employee-level settings for the given pin. The pin is passed as a
            // parameter, not concatenated.
            return new List<SalarySetting>(_DAL.GetEntities(" from SalarySetting s where s.forDepartment=false and s.ePin=:pin ",h));
        }
        #endregion
         
        /// <summary>
        /// 取得所有部门工资设置汇总
        /// </summary>
        /// <param name="departs"></param>
        /// <returns></returns>
        public Dictionary<int, SalarySetting> GetAllDepartmentSalarySettings(List<Department> departs)
        {
            // Keyed by department code, one setting per department. If several settings share a
            // dCode, the first found wins.
            Dictionary<int, SalarySetting> dicDepartSalarySettinss = new Dictionary<int, SalarySetting>() { };
            // All department settings are loaded in one query, and the matching below runs in
            // memory.
            List<SalarySetting> salarySettings = GetAllDepartmentSalarySettings();
            // With a department list, only departments that have a setting are included. Without
            // one, every department setting with a positive dCode is included.
            if (departs != null && departs.Count > 0)
            {
                foreach (Department dep in departs)
                {
                    // Find returns the first setting whose dCode equals the department code, or
                    // null. Example: for departs with codes 5 and 7, where only 5 has a setting,
                    // the result is the one-entry map {5: setting}.
                    SalarySetting tmpDepSalarySetting = salarySettings.Find((SalarySetting item) => { return item.dCode == dep.dept_code; });
                    // ContainsKey skips a department code that appears twice in departs, so the
                    // first setting added is kept.
                    if (tmpDepSalarySetting != null && !dicDepartSalarySettinss.ContainsKey(dep.dept_code))
                    {
                        dicDepartSalarySettinss.Add(dep.dept_code, tmpDepSalarySetting);
                    }
                }
            }
            else if (salarySettings != null)
            {
                salarySettings.ForEach((SalarySetting item) =>
                {
                    // Settings with a dCode of 0 or below are left out even though the query
                    // already returned them.
                    if (item.forDepartment && item.dCode > 0)
                    {
                        if (!dicDepartSalarySettinss.ContainsKey(item.dCode))
                        {
                            dicDepartSalarySettinss.Add(item.dCode, item);
                        }
                    }
                });
            }
            return dicDepartSalarySettinss;
        }

        /// <summary>
        /// Resolves the setting for an employee or department by walking up the parent chain. It
        /// always returns a one-element list: the nearest department setting, or the default.
        /// </summary>
        public List<SalarySetting> GetInheritedSalarySetting(Dictionary<int, SalarySetting> dSalarySettings, List<Department> departs, object obj)
        {
            List<SalarySetting> defSalarySettings = new List<SalarySetting>() { };
            // A null or empty map, or a null obj, skips the walk and goes straight to the default.
            if (dSalarySettings != null && dSalarySettings.Count > 0 && obj != null)
            {
                if (obj is Employee)
                {
                    Employee emp = obj as Employee;
                    // A self-parented department counts as a root and ends the walk here.
                    if (emp.department != null)
                    {
                        // A key whose value is null counts as having no setting, so the walk moves
                        // on to the parent.
                        if (dSalarySettings.ContainsKey(emp.department.dept_code) && (dSalarySettings[emp.department.dept_code] != null))
                        {
                            defSalarySettings.Add(dSalarySettings[emp.department.dept_code]);
                            return defSalarySettings;
                        }
                        else if (emp.department.dept_parentcode != 0 && emp.department.dept_parentcode != emp.department.dept_code && departs != null && departs.Count > 0)
                        {
                            // If the parent code isn't in departs, Find returns null and the
                            // recursive call returns the default. Example: for an employee in
                            // department 12 with parent 3, and a map holding only 3, code 12
                            // misses, department 3 is found, and its setting comes back as a
                            // one-element list.
                            Department department = departs.Find((Department tmpItem) => { return tmpItem.dept_code == emp.department.dept_parentcode; });
                            return GetInheritedSalarySetting(dSalarySettings, departs, department);
                        }
                    }
                }
                else if (obj is Department)
                {
                    Department dep = obj as Department;
                    if (dep != null)
                    {
                        // This is the same lookup as the employee branch, but it starts from the
                        // department itself.
                        if (dSalarySettings.ContainsKey(dep.dept_code) && (dSalarySettings[dep.dept_code] != null))
                        {
                            defSalarySettings.Add(dSalarySettings[dep.dept_code]);
                            return defSalarySettings;
                        }
                        else if (dep.dept_parentcode != 0 && dep.dept_parentcode != dep.dept_code && departs != null && departs.Count > 0)
                        {
                            // Each call climbs one level. The walk ends at a parent code of 0, at
                            // a self-parented department, or at a parent missing from departs.
                            Department department = departs.Find((Department tmpItem) => { return tmpItem.dept_code == dep.dept_parentcode; });
                            return GetInheritedSalarySetting(dSalarySettings, departs, department);
                        }
                    }
                }
            }
            // forDepartment is set on the object the DefaultSalarySetting property returns. If
            // that property hands back a shared instance, every caller sees the change.
            SalarySetting defSalarySet = SalarySetting.DefaultSalarySetting;
            defSalarySet.forDepartment = true;
            defSalarySettings.Add(defSalarySet);
            return defSalarySettings;
        }
    }
}
