/*
 * Manages DeletedEmployee records, each pairing an employee PIN with a terminal id, stored in
 * hr_delete_employee. BatchCreateNeedDeletedEmployee expands zone-level requests into one record
 * per terminal in that zone, then batch-inserts them. The other methods list records by terminal,
 * find one by terminal and PIN, and delete records for a terminal, optionally only for given PINs,
 * using native SQL. NeedDeletedZoneEmployee is the input shape for the zone expansion.
 */
#region
using System;
using System.Collections.Generic;
using System.Linq;
using BelviFen.DAL.HR;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using System.Collections;
using BelviFen.DAL.Terminal;
using Terminal = BelviFen.Entities.Terminals.Terminal;
#endregion
namespace BelviFen.BLL.HR
{
	public class DeletedEmployeeBLL
    {
        #region
        private DeletedEmployeeDAL deletedEmployeeDAL;
        #endregion

        #region
        public DeletedEmployeeBLL()
        {
            deletedEmployeeDAL = new DeletedEmployeeDAL();
        }

        /// <summary>
        /// 获取所有已删除员工
        /// </summary>
        public List<DeletedEmployee> GetAll()
        {
            return new List<DeletedEmployee>(this.deletedEmployeeDAL.FindAll());
        }

        /// <summary>
        /// Creates one record per employee per terminal of that employee's zone. For example, two
        /// employees in zone 5 with terminals 7 and 8, then one in zone 6 with terminal 9, give
        /// five records. The terminal list is reused only while consecutive items share a zone, so
        /// input grouped by zone_id avoids repeated zone queries. A zone with no terminals adds
        /// nothing.
        /// </summary>
        public bool BatchCreateNeedDeletedEmployee(List<NeedDeletedZoneEmployee> list)
        {
            List<Object> del_list = new List<Object>();
            List<Terminal> termList = new List<Terminal>();
            // Starting at -1 makes the first item trigger a lookup, unless a zone has id -1.
            int zone_id = -1;
            foreach (NeedDeletedZoneEmployee nEmp in list)
            {
                if (zone_id !=nEmp.zone_id)
                {
                    termList = GetZoneTerminal(nEmp.zone_id);
                    zone_id = nEmp.zone_id;
                }
                foreach (Terminal term in termList)
                {
                    del_list.Add(new DeletedEmployee() { emp_pin = nEmp.emp_pin, terminal_id = term.id });
                }                                
            }
            return BatchCreateDeletedEmployee(del_list);
        }

        /// <summary>
        /// 批量创建已删除员工
        /// </summary>
        /// <param name="deletedEmployeeList"></param>
        public bool BatchCreateDeletedEmployee(List<Object> deletedEmployeeList)
        {
            try
            {
                // Exceptions are swallowed and reported as false.
                return this.deletedEmployeeDAL.BatchAddEntity(deletedEmployeeList);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 批量删除已删除员工
        /// </summary>
        /// <param name="deletedEmployeeList"></param>
        public int BatchDeleteDeletedEmployee(List<Object> deletedEmployeeList)
        {
            try
            {
                // Exceptions are swallowed and reported as 0.
                return this.deletedEmployeeDAL.BatchDeleteEntity(deletedEmployeeList);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 根据检查到的人员，清除DeletedEmployee
        /// </summary>
        /// <param name="pins"></param>
        public int DeleteDeletedEmployee(string pins,int terminal_id)
        {
            // pins is a comma-separated list, and empty entries are dropped.
            string[] pinArray = (pins ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            Hashtable this_ht = new Hashtable();
            List<string> pinParams = new List<string>();
            foreach (string pin in pinArray)
            {
                string paramName = "pin" + pinParams.Count;
                pinParams.Add(":" + paramName);
                // Each PIN is trimmed of spaces and then single quotes, so "'A1', 'B2'" and
                // "A1,B2" bind the same values, each as its own parameter pin0, pin1 and so on.
                this_ht.Add(paramName, pin.Trim().Trim('\''));
            }
            // When there are no PINs, the method returns 0 without running a query.
            if (pinParams.Count == 0)
            {
                return 0;
            }
            // This is native SQL against the table, not HQL. For "A1,B2" the clause becomes
            // emp_pin in (:pin0,:pin1).
            string this_hql = string.Format(" delete from hr_delete_employee where emp_pin in ({0}) and terminal_id=:terminal_id ", string.Join(",", pinParams));
            this_ht.Add("terminal_id", terminal_id);
            return this.deletedEmployeeDAL.CreateSQLQuery(this_hql, this_ht);
        }

        /// <summary>
        /// 删除某标识ID下的hr_delete_employee
        /// </summary>
        /// <param name="terminal_id"></param>
        public int DeleteDeletedEmployee(int terminal_id)
        {
            // Removes every record for the terminal, whatever the PIN.
            string this_hql = " delete from hr_delete_employee where terminal_id=:terminal_id ";
            Hashtable this_ht = new Hashtable();
            this_ht.Add("terminal_id", terminal_id);
            return this.deletedEmployeeDAL.CreateSQLQuery(this_hql, this_ht);
        }

        /// <summary>
        /// 获取指定终端设备的已删除人员列表
        /// </summary>
        public List<DeletedEmployee> GetDeletedEmployeeByTermina(int terminal_id)
        {
            string this_hql = " from DeletedEmployee d where d.terminal_id=:terminal_id ";
            Hashtable this_ht = new Hashtable();
            this_ht.Add("terminal_id", terminal_id);
            return new List<DeletedEmployee>(this.deletedEmployeeDAL.GetEntities(this_hql, this_ht));
        }

        /// <summary>
        /// 获取指定人员,某标识ID下的已删除人员
        /// </summary>
        /// <param name="empPIN">人员PIN</param>
        /// <param name="terminal_id">标识ID</param>
        public DeletedEmployee GetDeletedEmployee(int terminal_id, string empPIN)
        {
            string this_hql = " from DeletedEmployee d where d.terminal_id=:terminal_id and d.emp_pin = :empPIN ";
            Hashtable this_ht = new Hashtable();
            this_ht.Add("terminal_id", terminal_id);
            this_ht.Add("empPIN", empPIN);
            return this.deletedEmployeeDAL.GetEntities(this_hql, this_ht).FirstOrDefault();
        }

        /// <summary>
        /// Loads the zone with its terminals through a fetch join. An unknown zone gives an empty
        /// list, so the expansion adds no records for it.
        /// </summary>
        private List<Terminal> GetZoneTerminal(int zone_id)
        {
            ZoneDAL zoneDAL = new ZoneDAL();
            string this_hql = " from Zone z left join fetch z.terminalList where z.id=:zone_id ";
            Hashtable this_ht = new Hashtable();
            this_ht.Add("zone_id", zone_id);
            Zone zone = zoneDAL.GetEntities(this_hql, this_ht).FirstOrDefault();
            if (zone!=null)
            {
              return   new List<Terminal>(zone.terminalList);
            }
            return new List<Terminal>();
        }
        #endregion
		
	}

    /// <summary>
    /// 需要删除的人员和区域
    /// </summary>
    public class NeedDeletedZoneEmployee
    {
        /// <summary>
        /// 人员pin
        /// </summary>
        public string emp_pin { get; set; }
        /// <summary>
        /// 所在区域ID
        /// </summary>
        public int zone_id { get; set; }
    }
}
