#region namespace
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using BelviFen.DAL.HR;
using BelviFen.DAL.Terminal;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.Log;
using BelviFen.BLL.WDMS;
#endregion
namespace BelviFen.BLL.HR
{
    /// <summary>
    /// Business rules for employees (hr_employee, zones in att_employee_zone). Written from its
    /// callers: only the members they call.
    /// </summary>
    public class EmployeeBLL
    {
        /// <summary>
        /// The tables GetDataFieldsByEmpIds reads columns from.
        /// </summary>
        public enum Tables
        {
            Employee,
            Department,
            Position
        }

        #region
        private EmployeeDAL employeeDAL;
        private ZoneDAL zoneDAL;
        BioTemplatePushqueue pushQueue = new BioTemplatePushqueue();
        // Department and position are fetched with every employee the getters return, because
        // the session is closed before callers read them.
        private const string FromEmployee = " from Employee e left join fetch e.department left join fetch e.position ";
        #endregion

        public EmployeeBLL()
        {
            employeeDAL = new EmployeeDAL();
            zoneDAL = new ZoneDAL();
        }

        #region Query
        public Employee GetEmployeeByID(int id)
        {
            Hashtable ht = new Hashtable();
            ht.Add("id", id);
            return employeeDAL.GetEntities(FromEmployee + " where e.id=:id ", ht).FirstOrDefault();
        }

        public Employee GetEmployeeByPin(string pin)
        {
            Hashtable ht = new Hashtable();
            ht.Add("pin", pin);
            return employeeDAL.GetEntities(FromEmployee + " where e.emp_pin=:pin ", ht).FirstOrDefault();
        }

        public Employee GetEmpByMiddlewareID(long middleware_id)
        {
            Hashtable ht = new Hashtable();
            ht.Add("mid", middleware_id);
            return employeeDAL.GetEntities(FromEmployee + " where e.middleware_id=:mid ", ht).FirstOrDefault();
        }

        /// <summary>
        /// Only id and pin are filled: enough to refer to the employee from another record.
        /// </summary>
        public Employee GetEmpIdByMiddlewareID(long middleware_id)
        {
            Hashtable ht = new Hashtable();
            ht.Add("mid", middleware_id);
            object[] row = employeeDAL.GetMainFields(" select e.id,e.emp_pin from Employee e where e.middleware_id=:mid ", ht).FirstOrDefault();
            return row == null ? null : new Employee() { id = (int)row[0], emp_pin = (string)row[1] };
        }

        public bool IsMiddlewareIDExist(long middleware_id)
        {
            return GetEmpIdByMiddlewareID(middleware_id) != null;
        }

        /// <summary>
        /// activeOnly leaves out employees whose emp_active is not 1.
        /// </summary>
        public List<Employee> GetAllEmployee(bool activeOnly = false)
        {
            return employeeDAL.GetEntities(FromEmployee + (activeOnly ? " where e.emp_active=1 " : "") + " order by e.id ", null).ToList();
        }

        /// <summary>
        /// Like GetAllEmployee, with each employee's zones loaded.
        /// </summary>
        public List<Employee> GetAllEmployeeWithZone(bool activeOnly = false)
        {
            string hql = " select distinct e from Employee e left join fetch e.department left join fetch e.position left join fetch e.zoneList "
                + (activeOnly ? " where e.emp_active=1 " : "");
            return employeeDAL.GetEntities(hql, null).OrderBy(e => e.id).ToList();
        }

        /// <summary>
        /// Employees matching an HQL where clause on alias e, e.g. "where e.department.id in(1,2)".
        /// </summary>
        public List<Employee> GetMainFields(string hqlWhere)
        {
            return employeeDAL.GetEntities(FromEmployee + " " + hqlWhere + " order by e.id ", null).ToList();
        }

        public List<Employee> GetEmployeeForTree(string hqlWhere)
        {
            return GetMainFields(hqlWhere);
        }

        public List<Employee> GetEmployeeForTreeEx(string hqlWhere)
        {
            return GetMainFields(hqlWhere);
        }

        public List<Employee> GetEmpMainFieldByZone(int zone_id)
        {
            Hashtable ht = new Hashtable();
            ht.Add("zone_id", zone_id);
            return employeeDAL.GetEntities(" select e from Employee e join e.zoneList z left join fetch e.department left join fetch e.position where z.id=:zone_id order by e.id ", ht).ToList();
        }

        /// <summary>
        /// Employees paid by salary (emp_operationmode Salary).
        /// </summary>
        public List<Employee> GetSalaryEmployees(bool activeOnly = false)
        {
            return GetByOperationMode(OperationMode.Salary, activeOnly);
        }

        /// <summary>
        /// Employees paid by the hour (emp_operationmode Hours).
        /// </summary>
        public List<Employee> GetWageEmployees(bool activeOnly = false)
        {
            return GetByOperationMode(OperationMode.Hours, activeOnly);
        }

        private List<Employee> GetByOperationMode(OperationMode mode, bool activeOnly)
        {
            Hashtable ht = new Hashtable();
            ht.Add("mode", (int)mode);
            return employeeDAL.GetEntities(FromEmployee + " where e.emp_operationmode=:mode " + (activeOnly ? " and e.emp_active=1 " : "") + " order by e.id ", ht).ToList();
        }

        public int GetEmployeeCount()
        {
            return employeeDAL.CreateQuery(" select count(e.id) from Employee e ", 0);
        }

        public int CountEmpByDepartID(int department_id)
        {
            Hashtable ht = new Hashtable();
            ht.Add("department_id", department_id);
            return employeeDAL.GetMainFields(" select e.id,e.emp_pin from Employee e where e.department.id=:department_id ", ht).Count;
        }

        /// <summary>
        /// The next free numeric PIN: the largest numeric PIN plus one, 1 when there is none.
        /// </summary>
        public int GetMaxPin()
        {
            int max = 0;
            foreach (object[] row in employeeDAL.GetMainFields(" select e.id,e.emp_pin from Employee e ", null))
            {
                int pin;
                if (int.TryParse(row[1] as string, out pin) && pin > max)
                {
                    max = pin;
                }
            }
            return max + 1;
        }

        /// <summary>
        /// True when another employee (id other than employee_id) has this card number.
        /// </summary>
        public bool IsCardNoExist(string cardNumber, int employee_id)
        {
            Hashtable ht = new Hashtable();
            ht.Add("card", cardNumber);
            ht.Add("id", employee_id);
            return employeeDAL.GetMainFields(" select e.id,e.emp_pin from Employee e where e.emp_cardNumber=:card and e.id<>:id ", ht).Count > 0;
        }

        /// <summary>
        /// Card number to the PIN of the employee holding it; employees without a card are left
        /// out.
        /// </summary>
        public Dictionary<string, EmployeeCard> GetCardNumberDict()
        {
            Dictionary<string, EmployeeCard> dict = new Dictionary<string, EmployeeCard>();
            foreach (object[] row in employeeDAL.GetMainFields(" select e.emp_cardNumber,e.emp_pin from Employee e where e.emp_cardNumber is not null and e.emp_cardNumber<>'' order by e.id ", null))
            {
                string card = (string)row[0];
                if (!dict.ContainsKey(card))
                {
                    dict.Add(card, new EmployeeCard() { PIN = (string)row[1] });
                }
            }
            return dict;
        }
        #endregion

        #region Zones
        public IList<Zone> GetEmployeeZone(int employee_id)
        {
            Hashtable ht = new Hashtable();
            ht.Add("employee_id", employee_id);
            return zoneDAL.GetEntities(" select z from Employee e join e.zoneList z where e.id=:employee_id order by z.id ", ht).ToList();
        }

        /// <summary>
        /// The zones any of the employees belongs to, each once.
        /// </summary>
        public List<Zone> GetEmpsZones(List<Employee> employees)
        {
            Hashtable ht = new Hashtable();
            string ids = IdParameters(employees.Where(e => e != null).Select(e => e.id), ht);
            if (ids.Length == 0)
            {
                return new List<Zone>();
            }
            return zoneDAL.GetEntities(" select distinct z from Employee e join e.zoneList z where e.id in (" + ids + ") ", ht).OrderBy(z => z.id).ToList();
        }

        public bool IsExistInZone(string pin, Zone zone)
        {
            Hashtable ht = new Hashtable();
            ht.Add("pin", pin);
            ht.Add("zone_id", zone.id);
            return employeeDAL.GetMainFields(" select e.id,e.emp_pin from Employee e join e.zoneList z where e.emp_pin=:pin and z.id=:zone_id ", ht).Count > 0;
        }

        public List<int> GetZoneEmployeeIDs(int zone_id)
        {
            Hashtable ht = new Hashtable();
            ht.Add("zone_id", zone_id);
            return employeeDAL.GetMainFields(" select e.id,e.emp_pin from Employee e join e.zoneList z where z.id=:zone_id order by e.id ", ht).Select(r => (int)r[0]).ToList();
        }

        /// <summary>
        /// Adds the employee to the zone; an existing link is left as it is.
        /// </summary>
        public bool AddEmployeeZone(int employee_id, int zone_id)
        {
            Hashtable ht = new Hashtable();
            ht.Add("employee_id", employee_id);
            ht.Add("zone_id", zone_id);
            return employeeDAL.CreateSQLQuery(" insert into att_employee_zone (employee_id,zone_id) select :employee_id,:zone_id where not exists (select 1 from att_employee_zone where employee_id=:employee_id and zone_id=:zone_id) ", ht) >= 0;
        }
        #endregion

        #region Create / update / delete
        /// <summary>
        /// Refuses a PIN that is already used (REPEATPIN) and a card number another employee holds
        /// (REPEATCARDNUMBER; an empty card or "0" is no card). The zones in zoneList are saved
        /// with the employee.
        /// </summary>
        public ErrorCode CreateEmployee(Employee employee, bool needpush = true)
        {
            ErrorCode check = CheckPinAndCard(employee);
            if (check != ErrorCode.VALIDDATA)
            {
                return check;
            }
            try
            {
                bool this_result = employeeDAL.Create(employee) != null;
                this.pushQueue.SaveData(employee, EnumCRUD.Add, needpush, this_result);
                return this_result ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, ex);
                return ErrorCode.SAVEFAILED;
            }
        }

        /// <summary>
        /// Same PIN and card checks as CreateEmployee, against the other employees.
        /// </summary>
        public ErrorCode UpdateEmployee(Employee employee, bool needpush = true)
        {
            if (GetEmpIdByID(employee.id) == null)
            {
                return ErrorCode.DataNotExist;
            }
            ErrorCode check = CheckPinAndCard(employee);
            if (check != ErrorCode.VALIDDATA)
            {
                return check;
            }
            try
            {
                bool this_result = employeeDAL.Update(employee);
                this.pushQueue.SaveData(employee, EnumCRUD.Update, needpush, this_result);
                return this_result ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, ex);
                return ErrorCode.SAVEFAILED;
            }
        }

        /// <summary>
        /// Removes the employee's templates and biometric templates, then the employee with its
        /// zone links.
        /// </summary>
        public ErrorCode DeleteEmployee(Employee employee, bool needpush = true)
        {
            Employee dbEmployee = GetEmployeeByID(employee.id);
            if (dbEmployee == null)
            {
                return ErrorCode.DataNotExist;
            }
            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("employee_id", employee.id);
                employeeDAL.CreateSQLQuery(" delete from hr_template where employee_id=:employee_id ", ht);
                employeeDAL.CreateSQLQuery(" delete from hr_biotemplate where employee_id=:employee_id ", ht);
                bool this_result = employeeDAL.Delete(dbEmployee);
                this.pushQueue.SaveData(dbEmployee, EnumCRUD.Delete, needpush, this_result);
                return this_result ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, ex);
                return ErrorCode.SAVEFAILED;
            }
        }

        /// <summary>
        /// Saves a batch of new records in one transaction (employees, or other entities such as
        /// sync-queue rows).
        /// </summary>
        public bool BatchCreateEmployee(List<object> employeeList)
        {
            try
            {
                return employeeDAL.BatchAddEntity(employeeList);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, ex);
                return false;
            }
        }

        public bool BatchUpdateEmployee(List<object> employeeList, bool needpush = true)
        {
            try
            {
                bool this_result = employeeDAL.BatchUpdateEntity(employeeList);
                this.pushQueue.SaveData(employeeList, EnumCRUD.Update, needpush, this_result);
                return this_result;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// Deletes the employees' biometric templates of one type (1 fingerprint, 2 face).
        /// </summary>
        public bool DeleteEmpsTemplate(List<Employee> employees, int bio_type)
        {
            BioTemplateBLL bioTemplateBLL = new BioTemplateBLL();
            List<object> templates = bioTemplateBLL.GetTempByEmplst(employees.Where(e => e != null).ToList())
                .FindAll(t => t.bio_type == bio_type).ConvertAll(t => (object)t);
            return templates.Count == 0 || bioTemplateBLL.BatchDeleteTemplate(templates) > 0;
        }

        /// <summary>
        /// Empties the card number (type 0) or the password (type 1) of the employees.
        /// </summary>
        public bool ClearEmpsPwdOrCard(List<Employee> employees, int type)
        {
            Hashtable ht = new Hashtable();
            string ids = IdParameters(employees.Where(e => e != null).Select(e => e.id), ht);
            if (ids.Length == 0)
            {
                return false;
            }
            string column = type == 0 ? "emp_cardNumber" : "emp_pwd";
            try
            {
                employeeDAL.CreateSQLQuery(" update hr_employee set " + column + "='' where id in (" + ids + ") ", ht);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, ex);
                return false;
            }
        }
        #endregion

        #region Export
        /// <summary>
        /// The listed columns of each table for the employees whose ids are in empIds (comma
        /// separated), one row per employee, with the employee id in column "id". Department and
        /// position columns come from the employee's own department and position.
        /// </summary>
        public DataTable GetDataFieldsByEmpIds(Dictionary<Tables, List<string>> tables, string empIds)
        {
            Hashtable ht = new Hashtable();
            List<int> idList = new List<int>();
            foreach (string part in (empIds ?? string.Empty).Split(','))
            {
                int id;
                if (int.TryParse(part.Trim(), out id))
                {
                    idList.Add(id);
                }
            }
            List<string> columns = new List<string>() { "e.id as \"id\"" };
            foreach (KeyValuePair<Tables, List<string>> table in tables)
            {
                string alias = table.Key == Tables.Employee ? "e" : (table.Key == Tables.Department ? "d" : "p");
                foreach (string field in table.Value)
                {
                    // Column names cannot be parameters, so only plain identifiers are taken.
                    if (field != "id" && Regex.IsMatch(field, "^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        columns.Add(alias + "." + field + " as \"" + field + "\"");
                    }
                }
            }
            string sql = " select " + string.Join(",", columns) + " from hr_employee e left join hr_department d on e.department_id=d.id left join hr_position p on e.position_id=p.id ";
            if (idList.Count == 0)
            {
                sql += " where 1=0 ";
            }
            else
            {
                List<string> names = new List<string>();
                for (int i = 0; i < idList.Count; i++)
                {
                    names.Add("@id" + i);
                    ht.Add("id" + i, idList[i]);
                }
                sql += " where e.id in (" + string.Join(",", names) + ") ";
            }
            sql += " order by e.id ";
            DataSet ds = employeeDAL.ExecuteDataSet(sql, ht);
            return ds.Tables[0];
        }
        #endregion

        #region helpers
        private ErrorCode CheckPinAndCard(Employee employee)
        {
            Hashtable ht = new Hashtable();
            ht.Add("pin", employee.emp_pin);
            ht.Add("id", employee.id);
            if (employeeDAL.GetMainFields(" select e.id,e.emp_pin from Employee e where e.emp_pin=:pin and e.id<>:id ", ht).Count > 0)
            {
                return ErrorCode.REPEATPIN;
            }
            if (!string.IsNullOrEmpty(employee.emp_cardNumber) && employee.emp_cardNumber != "0"
                && IsCardNoExist(employee.emp_cardNumber, employee.id))
            {
                return ErrorCode.REPEATCARDNUMBER;
            }
            return ErrorCode.VALIDDATA;
        }

        private Employee GetEmpIdByID(int id)
        {
            Hashtable ht = new Hashtable();
            ht.Add("id", id);
            object[] row = employeeDAL.GetMainFields(" select e.id,e.emp_pin from Employee e where e.id=:id ", ht).FirstOrDefault();
            return row == null ? null : new Employee() { id = (int)row[0], emp_pin = (string)row[1] };
        }

        /// <summary>
        /// Adds one named parameter per id (:id0, :id1, ...) and returns their list for an IN.
        /// </summary>
        private static string IdParameters(IEnumerable<int> ids, Hashtable ht)
        {
            List<string> names = new List<string>();
            foreach (int id in ids.Distinct())
            {
                names.Add(":id" + names.Count);
                ht.Add("id" + (names.Count - 1), id);
            }
            return string.Join(",", names);
        }
        #endregion
    }
}
