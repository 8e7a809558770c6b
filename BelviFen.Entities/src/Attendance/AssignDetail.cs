/*
 * Builds the flat list of shift assignment rows that the UI shows for departments and employees
 * over a period. Combine maps each department code to its parent code, then groups the department
 * and employee shift records by department code and emp_pin. It emits one editable row for each of
 * a department's or employee's own records. Where a department or employee has none,
 * GetDepartmentDefaultShift walks up the parent chain and the nearest ancestor's records are
 * emitted as read-only rows. Department rows come first in the result, then employee rows, and
 * every row is created with canSave false.
 */
using System;
using System.Collections.Generic;
using BelviFen.Entities.HR;

namespace BelviFen.Entities.Attendance
{
    /// <summary>
    /// 班次分配的明细记录.此类主要用于ui下使用
    /// </summary>
    [Serializable]
    public class AssignDetail
    {
        /// <summary>
        /// Row kind: 0 for a department row, 1 for an employee row; Combine sets it explicitly on
        /// every row it builds.
        /// </summary>
        private byte _type = 0;

        /// <summary>
        /// Defaults to true, so a row built without setting it counts as inherited; Combine sets
        /// false only for rows backed by the department's or employee's own shift records.
        /// </summary>
        private bool _readOnly = true;

        /// <summary>
        /// 类型. 0代表部门,1代表员工
        /// </summary>
        public byte type
        {
            get { return this._type; }
            set { this._type = value; }
        }

        /// <summary>
        /// 只读. 排班继承自上级部门时为true, 自身拥有排班时为false.
        /// </summary>
        public bool readOnly
        {
            get { return this._readOnly; }
            set { this._readOnly = value; }

        }

        /// <summary>
        /// 是否允许保存
        /// </summary>
        public bool canSave
        {
            get;
            set;
        }

        /// <summary>
        /// 班次分配Id
        /// </summary>
        public virtual int id
        {
            get;
            set;
        }

        /// <summary>
        /// 班次对象
        /// </summary>
        public virtual Shift shift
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
        /// 排班开始时间
        /// </summary>
        public virtual DateTime startDate
        {
            get;
            set;
        }

        /// <summary>
        /// 排班的结束时间,为空代表没有结束时间
        /// </summary>
        public virtual DateTime? endDate
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the shift records for dCode, or for its nearest ancestor that has any, by
        /// recursing through parentDic. Example: with parentDic {5→2, 2→0} and dic holding only
        /// code 2, a call with 5 misses, recurses with 2 and returns dic[2]. On a hit it returns
        /// the list stored in dic itself. It returns a new empty list when dic is null or empty, or
        /// when the chain reaches a code absent from parentDic.
        /// </summary>
        static List<DepartmentShift> GetDepartmentDefaultShift(Dictionary<int, int> parentDic, Dictionary<int, List<DepartmentShift>> dic, int dCode)
        {

            List<DepartmentShift> result = new List<DepartmentShift>();
            if (dic != null && dic.Count > 0)
            {
                // An entry that exists but holds no records counts as a miss, so the search moves
                // on to the parent.
                if (dic.ContainsKey(dCode) && dic[dCode].Count > 0)
                {
                    return dic[dCode];
                }
                else if (parentDic.ContainsKey(dCode))
                {
                    return GetDepartmentDefaultShift(parentDic, dic, parentDic[dCode]);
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
        /// 组合成班次分配的明细记录,并返回
        /// </summary>
        /// <param name="dList">部门列表</param>
        /// <param name="dsList">当前时间周期内部门的排班分配记录</param>
        /// <param name="eList">人员列表</param>
        /// <param name="esList">当前时间周期内人员的排班分配记录</param>
        public static List<AssignDetail> Combine(List<Department> dList, List<DepartmentShift> dsList,
            List<Employee> eList, List<EmployeeShift> esList)
        {
            List<AssignDetail> result = new List<AssignDetail>();
            // A null or empty department list returns an empty result, employee rows included,
            // because everything below sits inside this check.
            if (dList != null && dList.Count > 0)
            {

                //判定使用
                Dictionary<int, int> parentDic = new Dictionary<int, int>();
                dList.ForEach(item =>
                {
                    if (!parentDic.ContainsKey(item.dept_code))
                    {
                        // A department whose parent code equals its own code is a root and maps to
                        // 0, so the upward walk continues at code 0 instead of returning to the
                        // same department; for duplicate codes the first parent seen is kept.
                        parentDic.Add(item.dept_code, item.dept_parentcode == item.dept_code ? 0 : item.dept_parentcode);
                    }
                });

                Dictionary<int, List<DepartmentShift>> dic = new Dictionary<int, List<DepartmentShift>>();
                // Groups the period's department shift records by department code, keeping their
                // input order; a record whose department is null throws here and the exception
                // leaves Combine.
                dsList.ForEach(itemds =>
                {
                    try
                    {
                        if (!dic.ContainsKey(itemds.department.dept_code))
                        {
                            dic.Add(itemds.department.dept_code, new List<DepartmentShift>());
                        }
                        dic[itemds.department.dept_code].Add(itemds);
                    }
                    catch
                    {
                        throw;
                    }
                });
                // Department rows are produced only when at least one department shift record
                // exists; employee rows below are built either way.
                if (dsList.Count > 0)
                {
                    dList.ForEach(itemDep =>
                    {
                        // A department with its own records gets one editable row per record, with
                        // an empty Employee rather than null; a record with NoEndDate set gets a
                        // null endDate so the row shows no end.
                        if (dic.ContainsKey(itemDep.dept_code) && dic[itemDep.dept_code].Count > 0)
                        {
                            //部分必须拥有排班记录
                            dic[itemDep.dept_code].ForEach(tmp1 =>
                            {
                                result.Add(new AssignDetail()
                                {
                                    type = 0,
                                    canSave = false,
                                    readOnly = false,
                                    id = tmp1.id,
                                    shift = tmp1.shift,
                                    department = itemDep,
                                    employee = new Employee(),
                                    startDate = tmp1.startDate,
                                    endDate = tmp1.NoEndDate ? (DateTime?)null : tmp1.endDate
                                });
                            });
                        }
                        else
                        {
                            // Otherwise the department inherits the nearest ancestor's records as
                            // read-only rows that keep the ancestor record's id and dates but
                            // point at this department; if no ancestor has any, this department
                            // gets no row.
                            List<DepartmentShift> dssList = GetDepartmentDefaultShift(parentDic, dic, itemDep.dept_code);
                            dssList.ForEach(tmp4 =>
                            {
                                result.Add(new AssignDetail()
                                {
                                    type = 0,
                                    canSave = false,
                                    readOnly = true,
                                    id = tmp4.id,
                                    shift = tmp4.shift,
                                    department = itemDep,
                                    employee = new Employee(),
                                    startDate = tmp4.startDate,
                                    endDate = tmp4.NoEndDate ? (DateTime?)null : tmp4.endDate
                                });
                            });
                        }
                    });
                }
                if (eList != null && eList.Count > 0)
                {
                    Dictionary<string, List<EmployeeShift>> dic_ = new Dictionary<string, List<EmployeeShift>>();
                    // A null esList is treated as empty, so every employee falls back to
                    // inheriting from its department chain.
                    esList = esList ?? new List<EmployeeShift>();
                    // Groups employee shift records by emp_pin; a record whose employee is null
                    // throws and the exception leaves Combine.
                    esList.ForEach(itemes =>
                    {
                        try
                        {
                            if (!dic_.ContainsKey(itemes.employee.emp_pin))
                            {
                                dic_.Add(itemes.employee.emp_pin, new List<EmployeeShift>());
                            }
                            dic_[itemes.employee.emp_pin].Add(itemes);
                        }
                        catch
                        {
                            throw;
                        }
                    });
                    eList.ForEach(itemEmp =>
                    {
                        // An employee with own records gets one editable type-1 row per record,
                        // with department taken from the employee itself.
                        if (dic_.ContainsKey(itemEmp.emp_pin) && dic_[itemEmp.emp_pin].Count > 0)
                        {
                            dic_[itemEmp.emp_pin].ForEach(tmp2 =>
                            {
                                result.Add(new AssignDetail()
                                {
                                    type = 1,
                                    canSave = false,
                                    readOnly = false,
                                    id = tmp2.id,
                                    shift = tmp2.shift,
                                    department = itemEmp.department,
                                    employee = itemEmp,
                                    startDate = tmp2.startDate,
                                    endDate = tmp2.NoEndDate ? (DateTime?)null : tmp2.endDate
                                });
                            });
                        }
                        else
                        {
                            // Without own records the employee inherits the records of its
                            // department or the nearest ancestor that has any; an employee with no
                            // department inherits nothing.
                            List<DepartmentShift> itemDepShift = itemEmp.department != null ? GetDepartmentDefaultShift(parentDic, dic, itemEmp.department.dept_code) : new List<DepartmentShift>(0);
                            // When nothing is inherited the employee gets no row at all.
                            if (itemDepShift.Count > 0)
                            {
                                itemDepShift.ForEach(tmp3 =>
                                {
                                    result.Add(new AssignDetail()
                                    {
                                        type = 1,
                                        canSave = false,
                                        readOnly = true,
                                        id = tmp3.id,
                                        shift = tmp3.shift,
                                        department = itemEmp.department,
                                        employee = itemEmp,
                                        startDate = tmp3.startDate,
                                        endDate = tmp3.NoEndDate ? (DateTime?)null : tmp3.endDate
                                    });
                                });
                            }
                        }
                    });
                }
            }
            return result;
        }
    }
}
