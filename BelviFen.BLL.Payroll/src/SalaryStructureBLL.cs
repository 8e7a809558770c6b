/*
 * Serves salary structures to callers. It reads them through the data layer, attaches each one's
 * formula links, saves and deletes them, and works out which department structures an employee or
 * department inherits from its department tree. The read methods share one pattern: load every
 * SalaryStructure_Formula row with its structure and formula joined, load the wanted structures,
 * then give each structure the link rows whose structure Id matches its own. The department
 * dictionary built by GetAllDepartmentSalaryStructure(departs) is the input the inheritance
 * methods walk, so it must be built before they are called.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using BelviFen.DAL.Payroll;
using BelviFen.Entities.HR;
using BelviFen.Entities.Payroll;
using BelviFen.Global.Core;

namespace BelviFen.BLL.Payroll
{
    public class SalaryStructureBLL
    {
        /// <summary>
        /// Created once in the constructor and shared by every method; the link rows come from a
        /// separate BaseDAL instance made on each call.
        /// </summary>
        private SalaryStructureDAL _dal;

        public SalaryStructureBLL()
            : base()
        {
            _dal = new SalaryStructureDAL();
        }

        #region get

        /// <summary>
        /// lightweight to get the fundamental fields
        /// </summary>
        /// <returns></returns>
        public List<SalaryStructure> GetMainFields()
        {
            // Returns structures without their formula links attached, unlike the other list
            // methods.
            string sql = "select distinct s from SalaryStructure s order by s.Id ";
            return new List<SalaryStructure>(_dal.GetEntities(sql, null));
        }

        public List<SalaryStructure> GetAllSalaryStructure()
        {
            // Loads every link row in the table, not only those for the structures read below; the
            // matching is then done in memory.
            var ssfs = new BelviFen.DAL.Base.BaseDAL<SalaryStructure_Formula>().GetEntities("select ssf from SalaryStructure_Formula ssf left join fetch ssf.salaryStructure left join fetch ssf.formula ", null).ToListExt();

            string sql = "select distinct s from SalaryStructure s order by s.Id ";

            var salarys = _dal.GetEntities(sql, null).ToListExt();

            salarys.ForEach(item =>
            {
                // FindAll yields an empty list when nothing matches, so a structure without links
                // ends up with an empty list rather than keeping whatever it had.
                var formulas = ssfs.FindAll(temp =>
                {
                    return temp != null && temp.salaryStructure != null && temp.formula != null && item.Id == temp.salaryStructure.Id;
                });

                if (formulas != null)
                {
                    List<Formula> fs = new List<Formula>();
                    List<SalaryStructure_Formula> sfs = new List<SalaryStructure_Formula>();

                    formulas.ForEach(t =>
                    {
                        fs.Add(t.formula);
                        sfs.Add(t);
                    }
                    );

                    // Replaces the structure's collection with a new list holding the matched link
                    // rows; each row still points to its own formula.
                    item.salarystructure_Formulas = sfs;

                    
                }
            }
            );

            return salarys;
        }

        #endregion

        #region operation


        /// <summary>
        /// Returns SAVESUCCEED only when the data layer hands back a non-null result from Create.
        /// </summary>
        public ErrorCode CreateSalaryStructure(SalaryStructure oSalary)
        {
            try
            {
                // Any exception from the data layer is turned into SAVEFAILED, so the cause
                // is not passed to the caller.
                return _dal.Create(oSalary) != null ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
            }
            catch (global::System.Exception)
            {
                return ErrorCode.SAVEFAILED;
            }
        }

        public ErrorCode UpdateSalaryStructure(SalaryStructure oSalary)
        {
            // Checks existence first so a missing id reports DataNotExist instead of a failed
            // update.
            if (GetSalaryStructure(oSalary.Id) == null)
            {
                return ErrorCode.DataNotExist;
            }
            // Unlike CreateSalaryStructure, exceptions from GetEntity or Update are not caught
            // here and reach the caller.
            if (!_dal.Update(oSalary))
            {
                return ErrorCode.SAVEFAILED;
            }
            else
                return ErrorCode.SAVESUCCEED;
        }

        /// <summary>
        /// Plain lookup by primary key with no formula links attached; callers that need them use
        /// GetSalaryStructureWithFormulas.
        /// </summary>
        public SalaryStructure GetSalaryStructure(int id)
        {
            return _dal.GetEntity(id);
        }



        /// <summary>
        /// Get a SalaryStructure Object with its children.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public SalaryStructure GetSalaryStructureWithFormulas(int id)
        {
            var ssfs = new BelviFen.DAL.Base.BaseDAL<SalaryStructure_Formula>().GetEntities("select ssf from SalaryStructure_Formula ssf left join fetch ssf.salaryStructure left join fetch ssf.formula ", null).ToListExt();

            // The id is an int, so joining it into the query text adds only digits.
            string sql = "select distinct s from SalaryStructure s where s.Id=" + id;

            List<SalaryStructure> salarys = _dal.GetEntities(sql, null).ToListExt();
            salarys.ForEach(item =>
                {
                    var formulas = ssfs.FindAll(temp =>
                    {
                        return temp != null && temp.salaryStructure != null && temp.formula != null && item.Id == temp.salaryStructure.Id;
                    });

                    if (formulas != null)
                    {
                        List<Formula> fs = new List<Formula>();
                        List<SalaryStructure_Formula> sfs = new List<SalaryStructure_Formula>();

                        formulas.ForEach(t =>
                        {
                            fs.Add(t.formula);
                            sfs.Add(t);
                        }
                        );

                        item.salarystructure_Formulas = sfs;
                    }
                }
                );

            

            // Returns the first matching structure, or null when no structure has this id.
            return (salarys != null && salarys.Count > 0) ? salarys[0] : null;
        }

        public ErrorCode DeleteSalaryStructure(SalaryStructure oSalary)
        {
            // A missing id returns DataNotExist before anything is deleted; otherwise the object
            // passed in, not the stored one, goes to the data layer.
            if (GetSalaryStructure(oSalary.Id) == null)
            {
                return ErrorCode.DataNotExist;
            }

            oSalary.salarystructure_Formulas = oSalary.salarystructure_Formulas.ToListExt();

            // Delete failures map to SAVEFAILED; as in UpdateSalaryStructure, exceptions are not
            // caught.
            if (!_dal.Delete(oSalary))
            {
                return ErrorCode.SAVEFAILED;
            }

            else
                return ErrorCode.SAVESUCCEED;
        }

        /// <summary>
        /// 部门工资结构
        /// </summary>
        /// <returns></returns>
        public List<SalaryStructure> GetAllDepartmentSalaryStructure()
        {
            var ssfs = new BelviFen.DAL.Base.BaseDAL<SalaryStructure_Formula>().GetEntities("select ssf from SalaryStructure_Formula ssf left join fetch ssf.salaryStructure left join fetch ssf.formula ", null).ToListExt();

            // Only structures flagged forDepartment are loaded; GetAllEmpSalaryStructures reads
            // the complementary set.
            string sql = "select distinct s from SalaryStructure s where s.forDepartment=true";

            var salarys= _dal.GetEntities(sql, null).ToListExt();

            salarys.ForEach(item =>
            {
                var formulas = ssfs.FindAll(temp =>
                {
                    return temp != null && temp.salaryStructure != null && temp.formula != null && item.Id == temp.salaryStructure.Id;
                });

                if (formulas != null)
                {
                    List<Formula> fs = new List<Formula>();
                    List<SalaryStructure_Formula> sfs = new List<SalaryStructure_Formula>();

                    formulas.ForEach(t =>
                    {
                        fs.Add(t.formula);
                        sfs.Add(t);
                    }
                    );

                    item.salarystructure_Formulas = sfs;
                }
            }
            );

            return salarys;
        }

        /// <summary>
        /// Gets all department salary structure,and dividing with  department code.
        /// </summary>
        /// <param name="departs"></param>
        /// <returns></returns>
        public Dictionary<int, List<SalaryStructure>> GetAllDepartmentSalaryStructure(List<Department> departs)
        {
            Dictionary<int, List<SalaryStructure>> dicDSalaryStructure = new Dictionary<int, List<SalaryStructure>>();
            // Each key of the result is a department code, and its value is the list of structures
            // whose dCode equals that code.
            List<SalaryStructure> departSalaryStructures =GetAllDepartmentSalaryStructure();

            if (departs != null && departs.Count > 0)
            {
                foreach (var dep in departs)
                {
                    // With a department list, only codes present in departs that have at least one
                    // structure get a key; a code repeated in departs is added once, the first
                    // time it is seen.
                    List<SalaryStructure> dSalaryStructures = departSalaryStructures.FindAll(item =>
                    {
                        return item.forDepartment && item.dCode == dep.dept_code;
                    });

                    if (dSalaryStructures != null && dSalaryStructures.Count > 0 && !dicDSalaryStructure.ContainsKey(dep.dept_code))
                    {
                        dicDSalaryStructure.Add(dep.dept_code, dSalaryStructures);
                    }
                }
            }
            else
            {
                // With no department list, every loaded department structure is grouped by its own
                // dCode. Example: structures s1, s2 and s3 with dCode 5, 5 and 7 give {5: [s1,
                // s2], 7: [s3]}.
                if (departSalaryStructures != null)
                {
                    departSalaryStructures.ForEach(
                        itemSalary =>
                        {
                            if (itemSalary.forDepartment)
                            {
                                if (!dicDSalaryStructure.ContainsKey(itemSalary.dCode))
                                {
                                    dicDSalaryStructure.Add(itemSalary.dCode, new List<SalaryStructure> { itemSalary });
                                }
                                else
                                {
                                    dicDSalaryStructure[itemSalary.dCode].Add(itemSalary);
                                }
                            }
                        }
                        );
                }
            }

            return dicDSalaryStructure;
        }

        public List<SalaryStructure> GetAllEmpSalaryStructures()
        {
            var ssfs = new BelviFen.DAL.Base.BaseDAL<SalaryStructure_Formula>().GetEntities("select ssf from SalaryStructure_Formula ssf left join fetch ssf.salaryStructure left join fetch ssf.formula ", null).ToListExt();

            // Loads the structures not flagged forDepartment and attaches their links in the same
            // way as the other list methods.
            string sql = "select distinct s from SalaryStructure s where s.forDepartment=false";

            var salarys= _dal.GetEntities(sql, null).ToListExt();

            salarys.ForEach(item =>
            {
                var formulas = ssfs.FindAll(temp =>
                {
                    return temp != null && temp.salaryStructure != null && temp.formula != null && item.Id == temp.salaryStructure.Id;
                });

                if (formulas != null)
                {
                    List<Formula> fs = new List<Formula>();
                    List<SalaryStructure_Formula> sfs = new List<SalaryStructure_Formula>();

                    formulas.ForEach(t =>
                    {
                        fs.Add(t.formula);
                        sfs.Add(t);
                    }
                    );

                    item.salarystructure_Formulas = sfs;
                }
            }
            );

            return salarys;
        }


        public List<SalaryStructure> GetSalaryStructuresByEmpPin(string pin)
        {
            var ssfs = new BelviFen.DAL.Base.BaseDAL<SalaryStructure_Formula>().GetEntities("select ssf from SalaryStructure_Formula ssf left join fetch ssf.salaryStructure left join fetch ssf.formula ", null).ToListExt();

            Hashtable ht = new Hashtable();
            // The pin is passed as the named parameter :pin instead of being joined into the query
            // text.
            ht.Add("pin", pin);

            string sql = "select distinct s from SalaryStructure s where s.forDepartment=false and s.ePin=:pin ";


            var salarys=_dal.GetEntities(sql, ht).ToListExt();

            salarys.ForEach(item =>
            {
                var formulas = ssfs.FindAll(temp =>
                {
                    return temp != null && temp.salaryStructure != null && temp.formula != null && item.Id == temp.salaryStructure.Id;
                });

                if (formulas != null)
                {
                    List<Formula> fs = new List<Formula>();
                    List<SalaryStructure_Formula> sfs = new List<SalaryStructure_Formula>();

                    formulas.ForEach(t =>
                    {
                        fs.Add(t.formula);
                        sfs.Add(t);
                    }
                    );

                    item.salarystructure_Formulas = sfs;
                }
            }
            );

            return salarys;
        }

        /// <summary>
        /// Walks up the department tree to find the nearest ancestor that has department
        /// structures. For a department, its own code is never looked up, only its parent's; for an
        /// employee, the employee's own department is checked first. The returned list is the
        /// dictionary's own list, so changing it changes the dictionary.
        /// </summary>
        public List<SalaryStructure> GetInheritedSalaryStructure(Dictionary<int, List<SalaryStructure>> dicDSalaryStructure, Dictionary<int, Department> dicDepartments, dynamic obj)
        {
            if (obj is Department)
            {
                Department dep = obj as Department;
                // A parent code of 0, or a department that is its own parent, marks the top of the
                // tree, which has nothing to inherit.
                if (dep.dept_parentcode == 0 || dep.dept_code == dep.dept_parentcode)
                {
                    return new List<SalaryStructure>();
                }

                if (dicDSalaryStructure.ContainsKey(dep.dept_parentcode))
                {
                    return dicDSalaryStructure[dep.dept_parentcode];
                }
                else if (dicDepartments.ContainsKey(dep.dept_parentcode))
                {
                    // Example: A (code 1, parent 0) has structures, B (code 2, parent 1) has none,
                    // and C (code 3, parent 2). For C, parent 2 is not a key, so the call recurses
                    // on B; B's parent 1 is a key, so A's list is returned.
                    return GetInheritedSalaryStructure(dicDSalaryStructure, dicDepartments, dicDepartments[dep.dept_parentcode]);
                }

                // The parent code is found in neither dictionary, so the chain stops with an empty
                // list.
                return new List<SalaryStructure>();
            }
            else if (obj is Employee)
            {
                Employee emp = obj as Employee;
                // emp.department must be set, since its dept_code is read without a null check.
                if (dicDSalaryStructure.ContainsKey(emp.department.dept_code))
                {
                    return dicDSalaryStructure[emp.department.dept_code];
                }

                // Recursing on the department checks its parent next, because the department's own
                // code was already checked above.
                return GetInheritedSalaryStructure(dicDSalaryStructure, dicDepartments, emp.department);
            }

            // Any obj that is neither a Department nor an Employee, including null, gets an empty
            // list.
            return new List<SalaryStructure>();
        }

        public List<SalaryStructure> GetInheritedSalaryStructure(Dictionary<int, List<SalaryStructure>> dicDSalaryStructure, List<Department> departs, dynamic obj)
        {
            // Keyed by dept_code. Null entries are skipped and only the first department with a
            // repeated code is kept, so the map can be built even when the list has gaps or
            // duplicates.
            Dictionary<int, Department> _deptList = new Dictionary<int, Department>();

            //for checking data to fix the flawed data in the DB
            if (departs != null && departs.Count > 0)
            {
                foreach (Department item in departs)
                {
                    if (item == null) continue;

                    if (!_deptList.ContainsKey(item.dept_code))
                    {
                        _deptList.Add(item.dept_code, item);
                    }
                }
            }

            // Because obj is dynamic, the overload is chosen at run time, and the Dictionary
            // argument sends the call to the lookup overload above.
            return GetInheritedSalaryStructure(dicDSalaryStructure, _deptList, obj);
        }

        #endregion
        /// <summary>
        /// 批量新增
        /// </summary>
        /// <param name="oList"></param>
        /// <returns></returns>
        public bool BatchAddEntities(List<object> oList)
        {
            try
            {
                // Any exception from the data layer is turned into false, so callers learn only
                // that the batch did not go through.
                return _dal.BatchAddEntity(oList);
            }
            catch
            {

                return false;
            }
        }
    }
}
