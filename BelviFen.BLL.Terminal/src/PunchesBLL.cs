/*
 * Business logic for attendance punch records, built on one PunchesDAL instance. Some calls go
 * straight to the DAL. Others build SQL or HQL text with a Hashtable of parameters and hand it to
 * ExecuteDataSet, GetEntities, GetMainFields or the query methods. Reads cover punches per
 * employee and time window, employees with or without punches, counts per employee or zone,
 * odd-count days, and each employee's last punch of a day with an alternating state. Writes cover
 * single and batch create, update and delete, plus counting and deleting everything before a
 * cutoff.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Collections;
using NHibernate.Criterion;

using BelviFen.Entities.Terminals;
using BelviFen.Entities.HR;
using BelviFen.DAL.Base;
using BelviFen.DAL.Terminal;
using BelviFen.Language;

namespace BelviFen.BLL.Terminal
{
	/// <summary>
	/// 考勤机数据分析业务逻辑处理类
	/// </summary>
	public class PunchesBLL
	{
		#region 变量

		/// <summary>
		/// Data-access object behind all queries and writes in this class.
		/// </summary>
		private PunchesDAL punchesDAL;

		/// <summary>
		/// Language resources; GetAndCreate passes operator_reason and operators through it before
		/// saving.
		/// </summary>
		protected ResourcesManagement crm;

		#endregion

		#region 构造函数

		public PunchesBLL()
		{
			this.punchesDAL = new PunchesDAL();

			this.crm = Language.Language.GetLanguageRes();
		}

		#endregion

		#region 验证

		public bool IsPunchesExist(int emp_id, DateTime punchTime)
		{
			return punchesDAL.IsPunchesExist(emp_id, punchTime);
		}

		/// <summary>
		/// Both the result and existData come from the DAL; this layer adds no filtering of its
		/// own.
		/// </summary>
		public List<Punches> CheckPunches(List<Punches> source, out List<Punches> existData)
		{
			//将服务器下载过来的考勤记录进行验证，是否数据库已经存在此记录，是否公司中存在此用户

			return punchesDAL.CheckPunches(source, out existData);
		}

		#endregion

		#region 查询

		/// <summary>
		/// Widens the window by one day on each side before querying. For example, start day 10 and
		/// end day 12 query day 9 through day 13.
		/// </summary>
		public List<Punches> GetEmployeesPunches(Employee emp, DateTime start, DateTime end)
		{

			var emplst = new List<Employee>();
			emplst.Add(emp);
			return GetEmployeesPunches(emplst,start.AddDays(-1),end.AddDays(1));
		}
		/// <summary>
		/// 获取人员的考勤记录
		/// </summary>
		/// <param name="emplst"></param>
		/// <param name="start"></param>
		/// <param name="end"></param>
		/// <returns></returns>
		public List<Punches> GetEmployeesPunches(List<Employee> emplst, DateTime start, DateTime end)
		{
			string empids = string.Empty;
			// A null or empty list sends an empty id string to GetPunches.
			if (emplst != null && emplst.Count > 0)
			{
				// Ids are joined as comma text, so employees 3 and 7 give "3,7".
				empids = string.Join(",", emplst.ConvertAll<int>(em => { return em.id; }));
			}
			return this.punchesDAL.GetPunches(start, end, empids);
		}

		/// <summary>
		/// 获取员工考勤记录
		/// </summary>
		/// <param name="employees"></param>
		/// <param name="start"></param>
		/// <param name="end"></param>
		/// <returns></returns>
		public DataSet GetEmployeesPunches(string employees, DateTime start, DateTime end)
		{
			// Left joins keep punches whose terminal, work code or work state row is missing, and
			// DISTINCT collapses duplicate rows. Both time bounds are inclusive.
			string sql = " select distinct e.id, e.emp_pin,e.emp_firstname,e.emp_lastname, p.punch_time,p.workcode,ws.ws_code as workstate,ws.ws_alias as alias,p.punch_type,t.terminal_name,t.terminal_no  " +
				" ,p.operator,p.operator_reason,p.operator_time,p.verifycode,p.terminal_id " +
				" from (((att_punches p left join hr_employee e on p.employee_id=e.id) left join att_terminal t on p.terminal_id=t.id) " +
				" left join att_workcode wc on p.workcode=wc.wc_code) left join att_workstate ws on p.workstate = ws.ws_code" +
				" where p.punch_time>=@start and p.punch_time <=@end ";
			// Each comma-separated part is trimmed and kept only if it parses as an int, so " 5,
			// x,9" becomes "5,9". If nothing parses, the filter becomes in(-1) instead of an empty
			// in(). Filtering on e.id also drops punches with no matching employee row.
			if (!string.IsNullOrEmpty(employees))
			{
				List<string> ids = new List<string>();
				foreach (string part in employees.Split(','))
				{
					int id;
					if (int.TryParse(part.Trim(), out id))
					{
						ids.Add(id.ToString());
					}
				}
				sql += " and e.id in(" + (ids.Count > 0 ? string.Join(",", ids) : "-1") + ")";
			}
			// Ordering lists each employee's punches together and in time order.
			sql += " order by e.id,p.punch_time ";
			Hashtable ht = new Hashtable();
			ht.Add("@start", start);
			ht.Add("@end", end);
			return punchesDAL.ExecuteDataSet(sql, ht);
		}

		/// <summary>
		/// 获取在指定时间范围内没有打卡记录的员工信息，如果指定输入isIn为false，则返回没有指定输入或输出的打卡记录
		/// </summary>
		/// <param name="start"></param>
		/// <param name="end"></param>
		/// <param name="isIn"></param>
		/// <returns></returns>
		public DataTable GetEmployeesPunchesOnDateTimeAndIsIn(DateTime start, DateTime end, bool isIn = true)
		{
			// With isIn true this returns employees with at least one punch in the inclusive
			// window. With false, NOT is inserted and it returns employees with none.
			string sql = " SELECT DISTINCT e.id,e.emp_pin,e.emp_firstname,e.emp_lastname,d.dept_code,d.dept_name, p.posi_name as position ";
			sql += " from hr_employee e LEFT JOIN hr_department d ON e.department_id=d.id LEFT JOIN hr_position p ON e.position_id = p.id ";
			sql += " WHERE e.id ";
			if (!isIn)
			{
				sql += "not";
			}
			sql += " in (SELECT DISTINCT p.employee_id FROM att_punches p where p.punch_time>=@start and p.punch_time <=@end)";
			Hashtable ht = new Hashtable();
			ht.Add("@start", start);
			ht.Add("@end", end);
			DataSet ds = punchesDAL.ExecuteDataSet(sql, ht);
			// Null only when the DAL gives no table; a table with zero rows is still returned.
			if (ds == null || ds.Tables.Count == 0 || ds.Tables[0] == null)
			{
				return null;
			}
			return ds.Tables[0];
		}
		/// <summary>
		/// 检查并将不再列表中的数据过滤出来
		/// </summary>
		/// <param name="list"></param>
		/// <returns></returns>
		public DataTable GetEmployeesPunchesOnDateTime(List<Punches> list)
		{
			// Null or empty input returns null without querying.
			if (list == null || list.Count < 1)
			{
				return null;
			}
			StringBuilder sb = new StringBuilder();
			sb.Append(" SELECT DISTINCT id,employee_id,punch_time from att_punches");
			sb.Append(" WHERE ");
			int ix = 0;
			Hashtable ht = new Hashtable();
			// Adds one OR term per punch, with the employee id written inline and the time bound
			// as @start1, @start2 and so on. Two punches give "(employee_id = 4 And punch_time =
			// @start1 ) OR (employee_id = 9 And punch_time = @start2 ) OR" before trimming.
			foreach (var item in list)
			{
				sb.Append(" (employee_id = ").Append(item.employee.id);
				sb.Append(" And punch_time = @start").Append(++ix).Append(" ) OR");
				ht.Add("@start" + ix, item.punch_time);
			}
			// Drops the trailing "OR" left after the last term.
			sb.Remove(sb.Length - 2, 2);
			DataSet ds = punchesDAL.ExecuteDataSet(sb.ToString(), ht);
			// Null here means none of the given punches are stored. Callers therefore get null
			// both for empty input and for no matches.
			if (ds == null || ds.Tables.Count == 0 || ds.Tables[0] == null || ds.Tables[0].Rows == null || ds.Tables[0].Rows.Count < 1)
			{
				return null;
			}
			return ds.Tables[0];
		}

		#endregion

		#region 获取

		/// <summary>
		/// 获取员工打卡记录
		/// </summary>
		/// <param name="emp_id"></param>
		/// <returns></returns>
		public List<Punches> GetPunchesByEmp(int emp_id)
		{
			string hql = " from Punches a where a.employee.id = :emp_id";

			Hashtable ht = new Hashtable();

			ht.Add("emp_id", emp_id);

			return new List<Punches>(punchesDAL.GetEntities(hql, ht));
		}

		/// <summary>
		/// 获取指定员工的考勤记录数
		/// </summary>
		/// <param name="emps"></param>
		/// <param name="sTime"></param>
		/// <param name="eTime"></param>
		/// <returns>返回考勤记录DataTable类型，结构：employee_id,punch_time;</returns>
		public DataTable GetEmpPunchNum(List<Employee> emps, DateTime sTime, DateTime eTime)
		{
			// Counts punches per employee in the inclusive window; employees with no punches get
			// no row.
			string sql = "select a.employee_id,count(*) as num from att_punches a where @sTime<=a.punch_time and a.punch_time<=@eTime ";
			string empIds = string.Empty;
			if (emps != null)
			{
				empIds = string.Join(",", emps.ConvertAll(emp => emp.id));
			}
			// A null or empty list adds no filter, so the counts cover every employee.
			if (!string.IsNullOrWhiteSpace(empIds))
			{
				sql += string.Format("and a.employee_id in ({0}) ", empIds);
			}
			sql += "GROUP BY a.employee_id";
			Hashtable ht = new Hashtable();
			ht.Add("@sTime", sTime);
			ht.Add("@eTime", eTime);
			DataSet ds = punchesDAL.ExecuteDataSet(sql, ht);
			// Returns the first table even if it is empty; null only when no table came back.
			if (ds != null && ds.Tables.Count > 0)
			{
				return ds.Tables[0];
			}
			return null;
		}

		public List<Punches> GetAllPunches()
		{
			return new List<Punches>(punchesDAL.FindAll());
		}

		public int GetPunchesNumberByZone(int zone_id)
		{
			// Counts punches of employees linked to the zone through att_employee_zone.
			string sql = "select count(p.id) from att_punches as p, (select e.id from hr_employee as e, att_employee_zone as z where e.id=z.employee_id and z.zone_id=" + zone_id + ") as ez  where p.employee_id=ez.id";

			// Reads the single cell of the first row and converts it through its string form.
			return Convert.ToInt32(punchesDAL.ExecuteDataSet(sql, null).Tables[0].Rows[0].ItemArray[0].ToString());
		}

		#endregion

		#region 新建

		/// <summary>
		///  创建打卡记录
		/// </summary>
		/// <param name="punches"></param>
		/// <returns></returns>
		public bool CreatePunch(Punches punches)
		{
			// Success means Create returned a non-null result.
			return punchesDAL.Create(punches) != null;
		}

		/// <summary>
		/// Translates the operator text on the passed object first, then inserts only if no punch
		/// exists for that employee at that exact time. A duplicate still sets obj to the input and
		/// returns true. Only a Create that returns null gives false with obj null.
		/// </summary>
		public bool GetAndCreate(Punches punches, out object obj)
		{
			punches.operator_reason = crm.GetString(punches.operator_reason, punches.operator_reason);
			punches.operators = crm.GetString(punches.operators, punches.operators);
			if (!this.IsPunchesExist(punches.employee.id, punches.punch_time))
			{
				if (punchesDAL.Create(punches) != null)
				{
					obj = punches;
				}
				else
				{
					obj = null;
				}
			}
			else
			{
				obj = punches;
			}
			return obj != null;
		}
		#endregion

		#region 更新

		public bool UpdatePunch(Punches punches)
		{
			return this.punchesDAL.Update(punches);
		}

		#endregion

		#region 删除

		/// <summary>
		/// 批量新增考勤数据
		/// </summary>
		/// <param name="punchesList"></param>
		/// <param name="triggerEvent"></param>
		/// <returns></returns>
		public bool BatchCreatePunhces(List<object> punchesList, bool triggerEvent = true)
		{
			// Any exception from the batch insert is caught and reported as false.
			try
			{
				return punchesDAL.BatchAddEntity(punchesList);
			}
			catch
			{
				return false;
			}

		}

		/// <summary>
		/// 批量新增考勤数据
		/// </summary>
		/// <param name="punchesList"></param>
		/// <param name="triggerEvent"></param>
		/// <returns></returns>
		public bool BatchCreatePunhces(List<Punches> punchesList, bool triggerEvent = true)
		{
			// A null or empty list counts as success without touching the database.
			if (punchesList == null || punchesList.Count < 1)
			{
				return true;
			}
			// Upcasts each punch to object for the untyped overload.
			return this.BatchCreatePunhces(punchesList.ConvertAll<object>(T => { return T; }), triggerEvent);
		}
		/// <summary>
		/// 删除打卡记录
		/// </summary>
		/// <param name="punches"></param>
		/// <returns></returns>
		public bool DeletePunches(Punches punches)
		{
			return this.punchesDAL.Delete(punches);
		}

		/// <summary>
		/// 批量删除考勤数据(存在日志时全部都不会进行删除)
		/// </summary>
		/// <param name="punchesList"></param>
		/// <returns></returns>
		public int BatchDeletePunches(List<object> punchesList)
		{
			return this.punchesDAL.BatchDeleteEntity(punchesList);
		}

		#endregion

		#region 原始记录审核

		public List<Punches> GetPunchesByDate(DateTime time)
		{
			// The window is half-open: from midnight of the given day up to, but not including,
			// the next midnight. So 14:30 on day 10 covers day 10 00:00 to before day 11 00:00.
			DateTime start = time.Date;
			DateTime end = time.Date.AddDays(1);
			string sql = "from Punches a where a.punch_time>=:start and a.punch_time<:end order by a.punch_time";
			Hashtable ht = new Hashtable();
			ht.Add("start", start);
			ht.Add("end", end);
			return new List<Punches>(punchesDAL.GetEntities(sql, ht));
		}

		/// <summary>
		/// 获取指定日期内的奇数打卡记录
		/// </summary>
		/// <param name="time"></param>
		/// <returns></returns>
		public List<Punches> GetOddPunchesByDate(DateTime time)
		{
			DateTime start = time.Date;
			DateTime end = time.Date.AddDays(1);
			// Groups the day's punches by employee, taking the maximum id, the latest time and the
			// count for each group.
			string sql = "SELECT max(a.id),max(a.punch_time),count(a.id) FROM Punches a WHERE a.punch_time>=:start and a.punch_time<:end GROUP BY a.employee.id ORDER BY max(a.punch_time)";

			Hashtable ht = new Hashtable();
			ht.Add("start", start);
			ht.Add("end", end);
			List<object[]> objs = new List<object[]>(punchesDAL.GetMainFields(sql, ht));
			if (objs == null || objs.Count < 1)
			{
				return new List<Punches>();//未获取到数据
			}
			// xx receives the parsed count; a blank count, the text "null" or a non-numeric value
			// is skipped.
			int xx = 0;//用于处理非数字内容
			string tempx;
			// The list starts with the sentinel -1 so the later in() is never empty; each id is
			// appended as ",n".
			string id = "-1";//判断数量为1的打卡记录，以下同
			foreach (object[] o in objs)
			{
				if (o[2] != null)
				{
					tempx = o[2].ToString();
					// Keeps odd counts only. Employees with counts 1, 3 and 2 and max ids 11, 20
					// and 31 give "-1,11,20".
					if (!string.IsNullOrWhiteSpace(tempx) && tempx.Trim() != "null" && int.TryParse(tempx, out xx) && xx % 2 == 1)
					{
						id = string.Format("{0},{1}", id, (int)o[0]);
					}
				}
			}
			// A list that is still only the sentinel means no employee had an odd count.
			if (id == "-1")
			{
				return new List<Punches>();//无记录
			}
			// Loads only the highest-id punch of each odd-count employee, not all of that
			// employee's punches.
			sql = string.Format(" from Punches a where a.id in ({0})", id);
			return new List<Punches>(punchesDAL.GetEntities(sql, null));
		}

		#endregion

		/// <summary>
		/// 获取在指定时间内工作记录最后一条记录
		/// </summary>
		/// <param name="dateTime"></param>
		/// <param name="empIds"></param>
		/// <returns></returns>
		public List<Punches> GetLastPunchesADay(DateTime dateTime, string empIds = null)
		{
			return punchesDAL.GetLastPunchesADay(dateTime, empIds);
		}

		/// <summary>
		/// Loads every punch of the day, groups them by employee and walks each group in time
		/// order. A punch less than miniDuration seconds after the last accepted punch is skipped.
		/// Each accepted punch flips the state, so an odd number of accepted punches leaves 0 and
		/// an even number leaves 1. For example, with miniDuration 1, punches at 08:00:00,
		/// 08:00:00.5 and 17:00 accept two punches and give state 1.
		/// </summary>
		public List<Punches> GetLastPunchesADayAndEvalStatus(DateTime dateTime, string empIds = null, int miniDuration = 1)
		{
			List<Punches> returnVal = new List<Punches>();
			var groups = punchesDAL.GetAllPunchesADay(dateTime, empIds).GroupBy(punch => { return punch.employee.id; });
			foreach (var item in groups)
			{
				List<Punches> tempList = item.OrderBy(x => x.punch_time).ToList<Punches>();
				Punches last = null;
				int last_status = 1;
				foreach (var p in tempList)
				{
					if (last != null)
					{
						if ((p.punch_time - last.punch_time).TotalSeconds < miniDuration)
						{
							continue;
						}
					}
					last = p;
					last_status = (last_status == 0) ? 1 : 0;
				}
				if (last != null)
				{
					// Writes the state into the entity the DAL returned and returns that entity.
					last.workstate = last_status;
					returnVal.Add(last);
				}
			}
			return returnVal;
		}

		#region 过时

		/// <summary>
		/// 向服务器新增下载的考勤数据
		/// </summary>
		/// <param name="punches">考勤数据</param>
		/// <returns>大于0：新增考勤数，-1：新增考勤失败</returns>
		[Obsolete("替换为CheckPunches进行数据检查", true)]
		public int AddNewPunches(global::System.Collections.IEnumerable punches)
		{
			// Marked obsolete with error set, so any call to this method fails to compile. It
			// skips punches that already exist, batch-inserts the rest, and returns how many it
			// inserted. It returns -1 if the batch fails and 0 for null input.
			List<object> addList = new List<object>();
			if (punches != null)
			{
				foreach (Punches punchs in punches)
				{
					//验证打卡记录是否存在
					if (!this.IsPunchesExist(punchs.employee.id, punchs.punch_time))
					{
						addList.Add(punchs);
					}
				}

				//批量新增
				if (!BatchCreatePunhces(addList, true))
				{
					return -1;
				}
			}
			return addList.Count;
		}

		#endregion

		#region 记录数管理

		/// <summary>
		/// 获取小于指定时间的打卡记录数(若指定时间为空，则返回数据库中记录数)
		/// </summary>
		/// <param name="endTime"></param>
		/// <returns></returns>
		public int GetCountByDataTime(DateTime? endTime = null)
		{
			// The cutoff is exclusive, and a null endTime counts all rows. The text is raw SQL
			// against the att_punches table.
			string hql = "select count(*) from att_punches";
			Hashtable ht = new Hashtable();
			if (endTime != null)
			{
				hql += " where punch_time < :endTime ";
				ht.Add("endTime", endTime.Value);
			}
			int result = this.punchesDAL.CreateResultSQLQuery(hql, ht);
			// A zero or negative result from the DAL is reported as 0.
			if (result > 0)
			{
				return result;
			}
			return 0;
		}

		/// <summary>
		/// 删除小于指定时间的打卡记录，若指定时间为空，则删除数据库中所有的打卡记录
		/// </summary>
		/// <param name="endTime"></param>
		/// <returns></returns>
		public int DeleteLogsByDataTime(DateTime? endTime = null)
		{
			// A null endTime drops the WHERE clause and deletes every punch row; otherwise only
			// rows strictly before the cutoff go.
			string hql = "delete from att_punches ";
			Hashtable ht = new Hashtable();
			if (endTime != null)
			{
				hql += " where punch_time < :endTime ";
				ht.Add("endTime", endTime.Value);
			}
			return punchesDAL.CreateSQLQuery(hql, ht);
		}

		#endregion
	}
}
