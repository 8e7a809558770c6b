/*
 * Builds the smart scheduling view, with one entry per department and per employee, each carrying
 * a list of shifts. Combine groups the department and employee smart shift records by department
 * code and emp_pin. It gives each owner its own records as a deletable entry; otherwise it fills
 * the list from the nearest ancestor department that has records and marks each of those shifts
 * Inherited. Unlike AssignDetail, all shifts for an owner go into a single SmartAssignDetail, and
 * a record that throws while being grouped is silently skipped.
 */
using System;
using System.Collections.Generic;
using BelviFen.Entities.HR;

namespace BelviFen.Entities.Attendance
{
    /// <summary>
    /// 智能排班的明细记录
    /// </summary>
    [Serializable]
    public class SmartAssignDetail
    {
        /// <summary>
        /// 0 marks a department entry, 1 an employee entry.
        /// </summary>
        private byte _type = 0;
        /// <summary>
        /// 类型. 0代表部门,1代表员工
        /// </summary>
        public byte type
        {
            get { return this._type; }
            set { this._type = value; }
        }
        /// <summary>
        /// Combine sets this true only for entries built from the department's or employee's own
        /// records; inherited entries get false.
        /// </summary>
        public bool CanDelete
        {
            get;
            set;
        }
        /// <summary>
        /// 补贴表关联的人员或部门的排班信息
        /// </summary>
        public virtual List<SmartAssignObject> shifts
        {
            get;
            set;
        }

        /// <summary>
        /// 部门实例
        /// </summary>
        public virtual Department department
        {
            get;
            set;
        }

        /// <summary>
        /// 员工实例
        /// </summary>
        public virtual Employee employee
        {
            get;
            set;
        }

        /// <summary>
        /// Walks up parentDic from dCode until it finds a code with a non-empty list in dic, then
        /// returns that stored list itself. It returns an empty list when dic is null or empty, or
        /// when the chain reaches a code missing from parentDic.
        /// </summary>
        static List<DepartmentSmartShift> GetDepartmentSmartShift(Dictionary<int, int> parentDic, Dictionary<int, List<DepartmentSmartShift>> dic, int dCode)
        {
            List<DepartmentSmartShift> result = new List<DepartmentSmartShift>();
            if (dic != null && dic.Count > 0)
            {
                if (dic.ContainsKey(dCode) && dic[dCode].Count > 0)
                {
                    return dic[dCode];
                }
                else if (parentDic.ContainsKey(dCode))
                {
                    return GetDepartmentSmartShift(parentDic, dic, parentDic[dCode]);
                }
                else
                {
                    return result;
                }
            }
            else
            {
                return result;
            }
        }

        /// <summary>
        /// Returns department entries first, then employee entries; a null or empty dList gives an
        /// empty result even when employees are passed.
        /// </summary>
        public static List<SmartAssignDetail> Combine(List<Department> dList, List<DepartmentSmartShift> dsList,
            List<Employee> eList, List<EmployeeSmartShift> esList)
        {
            List<SmartAssignDetail> result = new List<SmartAssignDetail>();
            if (dList != null && dList.Count > 0)
            {

                //判定使用
                Dictionary<int, int> parentDic = new Dictionary<int, int>();
                dList.ForEach(item =>
                {
                    if (!parentDic.ContainsKey(item.dept_code))
                    {
                        // A root, whose parent code equals its own code, maps to 0, so the upward
                        // walk moves to code 0 rather than back to the same department; duplicate
                        // codes keep the first parent seen.
                        parentDic.Add(item.dept_code, item.dept_parentcode == item.dept_code ? 0 : item.dept_parentcode);
                    }
                });

                Dictionary<int, List<DepartmentSmartShift>> dic = new Dictionary<int, List<DepartmentSmartShift>>();
                // Any exception while grouping a record, such as one whose department is null,
                // discards that record and grouping goes on.
                dsList.ForEach(itemds =>
                {
                    try
                    {
                        if (!dic.ContainsKey(itemds.department.dept_code))
                        {
                            dic.Add(itemds.department.dept_code, new List<DepartmentSmartShift>());
                        }
                        dic[itemds.department.dept_code].Add(itemds);
                    }
                    catch
                    {
                        //直接抛弃该排班记录
                    }
                });
                // Department entries are built only when at least one department record exists.
                if (dsList.Count > 0)
                {
                    dList.ForEach(itemDep =>
                    {
                        // Own records become one entry with CanDelete true, every shift marked
                        // Inherited false, and an empty Employee rather than null.
                        if (dic.ContainsKey(itemDep.dept_code) && dic[itemDep.dept_code].Count > 0)
                        {
                            //部分必须拥有排班记录
                            List<SmartAssignObject> _shifts = new List<SmartAssignObject>();

                            dic[itemDep.dept_code].ForEach(tmp1 =>
                            {
                                _shifts.Add(new SmartAssignObject()
                                {
                                    id = tmp1.id,
                                    Inherited = false,
                                    shift = tmp1.shift
                                });
                            });
                            result.Add(new SmartAssignDetail()
                            {
                                type = 0,
                                CanDelete = true,

                                department = itemDep,
                                employee = new Employee(),
                                shifts = _shifts
                            });
                        }
                        else
                        {
                            // Without own records the department takes its nearest ancestor's
                            // records, each marked Inherited, and the entry is added even when
                            // that list is empty, so each department in dList gets exactly one
                            // entry.
                            List<DepartmentSmartShift> dssList = GetDepartmentSmartShift(parentDic, dic, itemDep.dept_code);
                            List<SmartAssignObject> _shifts = new List<SmartAssignObject>();
                            dssList.ForEach(tmp4 =>
                            {
                                _shifts.Add(new SmartAssignObject()
                                {
                                    id = tmp4.id,
                                    Inherited = true,
                                    shift = tmp4.shift
                                });
                            });
                            result.Add(new SmartAssignDetail()
                            {
                                type = 0,
                                CanDelete = false,

                                department = itemDep,
                                employee = new Employee(),
                                shifts = _shifts
                            });
                        }
                    });
                }
                if (eList != null && eList.Count > 0)
                {
                    Dictionary<string, List<EmployeeSmartShift>> dic_ = new Dictionary<string, List<EmployeeSmartShift>>();
                    esList = esList ?? new List<EmployeeSmartShift>();
                    // A record that throws while being grouped, such as one whose employee is
                    // null, is dropped without notice.
                    esList.ForEach(itemes =>
                    {
                        try
                        {
                            if (!dic_.ContainsKey(itemes.employee.emp_pin))
                            {
                                dic_.Add(itemes.employee.emp_pin, new List<EmployeeSmartShift>());
                            }
                            dic_[itemes.employee.emp_pin].Add(itemes);
                        }
                        catch
                        {

                        }
                    });
                    eList.ForEach(itemEmp =>
                    {
                        // An employee with own records gets one deletable entry holding all of
                        // them, with its department taken from the employee.
                        if (dic_.ContainsKey(itemEmp.emp_pin) && dic_[itemEmp.emp_pin].Count > 0)
                        {
                            List<SmartAssignObject> _shifts = new List<SmartAssignObject>();
                            dic_[itemEmp.emp_pin].ForEach(tmp2 =>
                            {
                                _shifts.Add(new SmartAssignObject()
                                {
                                    id = tmp2.id,
                                    Inherited = false,
                                    shift = tmp2.shift,
                                });

                            });
                            result.Add(new SmartAssignDetail()
                            {
                                type = 1,
                                CanDelete = true,

                                department = itemEmp.department,
                                employee = itemEmp,
                                shifts = _shifts
                            });
                        }
                        else
                        {
                            // Otherwise the employee inherits from its department chain; the
                            // employee's department must be non-null here because its dept_code is
                            // read without a check.
                            List<DepartmentSmartShift> itemDepShift = GetDepartmentSmartShift(parentDic, dic, itemEmp.department.dept_code);
                            // When nothing is inherited the employee gets no entry, unlike a
                            // department, which always gets one.
                            if (itemDepShift.Count > 0)
                            {
                                List<SmartAssignObject> _shifts = new List<SmartAssignObject>();
                                itemDepShift.ForEach(tmp3 =>
                                {
                                    _shifts.Add(new SmartAssignObject()
                                {
                                    id = tmp3.id,
                                    Inherited = true,
                                    shift = tmp3.shift
                                });
                                });
                                result.Add(new SmartAssignDetail()
                                {
                                    type = 1,
                                    CanDelete = false,

                                    department = itemEmp.department,
                                    employee = itemEmp,
                                    shifts = _shifts
                                });
                            }
                        }
                    });
                }
            }
            return result;
        }
    }

    /// <summary>
    /// One shift inside a SmartAssignDetail list: id is the id of the department or employee smart
    /// shift record it came from, and Inherited tells whether it came from an ancestor department
    /// rather than the owner's own records.
    /// </summary>
    public class SmartAssignObject
    {
        public int id
        {
            get;
            set;
        }
        /// <summary>
        /// 是否继承
        /// </summary>
        public bool Inherited { get; set; }
        /// <summary>
        /// 班次对象
        /// </summary>
        public Shift shift
        {
            get;
            set;
        }
    }
}
