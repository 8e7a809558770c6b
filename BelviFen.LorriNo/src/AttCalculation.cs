/*
 * Shows today's attendance as a grid of cards, one for the whole company and one per department,
 * next to a chart for the selected card. It also offers export and print of the collected data. On
 * load the cards are built synchronously with everyone counted absent. A one-shot timer then waits
 * for initState to reach ControlsInit and marshals LoadDBData onto the UI thread. LoadDBData reads
 * the day's last punches, counts employees as present, and starts a worker thread that pushes the
 * totals back into the cards and chart. The cards, chart and print/export buttons share the two
 * dictionaries and the selected-card name, and every long loop stops once initState becomes
 * NoInit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using BelviFen.BLL.HR;
using BelviFen.BLL.Report;
using BelviFen.BLL.Terminal;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.HR;
using BelviFen.Entities.Report;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;
using BelviFen.Log;
using BelviFen.UI.Base;
using BelviFen.LorriNo.Properties;
using DevExpress.XtraReports.UI;

namespace BelviFen.LorriNo
{
    public partial class AttCalculation : ModuleBase
    {
        #region 全局变量
        /// <summary>
        /// Reused for the per-department headcounts and employee lists, and recreated in
        /// AddDepartment if it is ever null.
        /// </summary>
        private EmployeeBLL employeeBLL = new EmployeeBLL();
        /// <summary>
        /// Chooses in LoadDBData whether punches are taken as-is or re-evaluated against a minimum
        /// time; set in AttCalculation_Load.
        /// </summary>
        private AttendanceRule attendanceRule;
        private Company company;
        /// <summary>
        /// Whole-company aggregate: every department's Quantity and Absent are added into it, and
        /// each employee counted present is added to its EmployeesTemplateEntity.
        /// </summary>
        private AttCalculationTemplateEntity companyTE;
        /// <summary>
        /// Keyed by department id as a string; it holds real departments only, so export and print
        /// never see the company aggregate.
        /// </summary>
        private Dictionary<string, AttCalculationTemplateEntity> deptAndAttCalculateList = new Dictionary<string, AttCalculationTemplateEntity>();//部门与考勤集合
        /// <summary>
        /// Keyed by the entity's Id; the company card is inserted first, so it is the first card
        /// laid out.
        /// </summary>
        private Dictionary<string, AttCalculationCard> attCalculationCardList = new Dictionary<string, AttCalculationCard>();//部门与AttCalculationCard集合    
        /// <summary>
        /// Gap in pixels between cards; half of it (5) is the offset used when a selected card
        /// grows by one gap in each direction.
        /// </summary>
        private int spaceWidth = 10;
        private System.Timers.Timer timerData;
        private AttCalculationSeries attCalculationSeries;
        /// <summary>
        /// Holds the Name of the selected card, which is the Dept_Id as a string, so the company
        /// card's value is "-1".
        /// </summary>
        private string onClickAttCalculationCard_Id = string.Empty;
        /// <summary>
        /// Shared by the UI thread, the timer thread and the refresh worker: Normal, then MainInit
        /// while cards are built, then ControlsInit, then ControlsDataInit; NoInit aborts each
        /// loop.
        /// </summary>
        private InitState initState = InitState.Normal;
        private string calculationNote = string.Empty;

        private const int btnWidth = 200;
        private const int btnHeight = 165;
        #endregion

        #region 构造函数
        /// <summary>
        /// The constructor needs a company to exist, because its name labels the aggregate entity
        /// built from it.
        /// </summary>
        public AttCalculation()
        {
            InitializeComponent();
            company = new CompanyBLL().GetFirstCompany();  //暂时只初始化一个公司
            // Dept_Id -1 is what attCalculationCard_Click compares a card's Name with to recognise
            // the company card; counts start at zero and grow as departments are added.
            companyTE = new AttCalculationTemplateEntity() { Dept_Id = -1, Dept_ParentCode = -1, Dept_Code = -1, Dept_Name = company.cmp_name, Come = 0, Absent = 0 };
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #region 界面加载

        /// <summary>
        /// The order matters: the chart must exist before the default click uses it, and the cards
        /// must exist before attCalculationCardList is indexed with the company Id.
        /// </summary>
        private void AttCalculation_Load(object sender, EventArgs e)
        {
            // Falls back to the default rule when the company has none.
            attendanceRule = company.attendanceRuleList.ToListExt<AttendanceRule>().FirstOrDefault() ?? AttendanceRule.InitDefaultAttendanceRule();// 获得考勤规则
            // Export and print stay disabled until UpdateDepartmentControlData has filled the
            // cards with punch data.
            btnExport.Enabled = false;
            btnPrint.Enabled = false;
            this.LoadText();
            LoadSeriesControl();
            LoadDeparmentData();
            label1.Text = calculationNote;
            // Selects the company card at startup, which enlarges it and shows the company totals
            // in the chart.
            attCalculationCard_Click(attCalculationCardList[companyTE.Id], new EventArgs());//默认选中全公司
            // A 500 ms one-shot timer (AutoReset false) delays the database read so the form can
            // finish showing first.
            timerData = new System.Timers.Timer(500);
            timerData.AutoReset = false;
            timerData.Enabled = true;
            timerData.Elapsed += timerData_Elapsed;
        }

        #endregion

        #region 加载数据
        /// <summary>
        /// Runs on a timer thread, not the UI thread, so the wait loop below does not freeze the
        /// form.
        /// </summary>
        private void timerData_Elapsed(object sender, ElapsedEventArgs e)
        {
            timerData.Enabled = false;
            Application.DoEvents();
            // Polls every 500 ms until the cards are built (ControlsInit) or loading is abandoned
            // (NoInit); LoadDeparmentData normally reaches ControlsInit before the timer fires.
            while (!(initState == InitState.NoInit || initState == InitState.ControlsInit))
            {
                Thread.Sleep(500);
            }
            if (initState == InitState.NoInit)
            {
                return;
            }
            // The handle check avoids Invoke on a control that is closing or has no window yet.
            if (!IsDisposed && !Disposing && IsHandleCreated)
            {
                Invoke(new MethodInvoker(() => { LoadDBData(); }));
            }
            // The timer is disposed after one use; it is not restarted anywhere in this class.
            timerData.Dispose();
            timerData = null;
        }

        #endregion

        #region 加载图表控件

        //图表
        private void LoadSeriesControl()
        {
            // Re-enters itself on the UI thread when called from another thread, so the controls
            // are only touched there.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { LoadSeriesControl(); }));
                return;
            }
            // Any previous chart is removed so a reload does not stack a second one in pan_series.
            pan_series.Controls.Clear();
            try
            {
                attCalculationSeries = new AttCalculationSeries();
                attCalculationSeries.Parent = pan_series;
                attCalculationSeries.Dock = DockStyle.Fill;
                // Starts the chart empty until a card is clicked.
                attCalculationSeries.InitNullData();
            }
            catch (Exception ex)
            {
                LogHelper.Error(MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        #endregion

        #region 加载资源文件

        /// <summary>
        /// Refreshes every translatable text and the chart's content after a language change.
        /// </summary>
        public override void LoadText()
        {
            calculationNote = crm.GetString("calculationNote", "");
            // The resource string is a format pattern whose placeholder receives today's short
            // date.
            lab_title.Text = string.Format(crm.GetString("attCalculationTitle", ""), DateTime.Now.ToShortDateString());
            lab_title.Font = new Font("Tahoma", 13.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            // Cards and chart reload their own language first, then the chart gets the selected
            // card's data again.
            if (attCalculationCardList != null && attCalculationCardList.Count > 0)
            {
                foreach (AttCalculationCard item in attCalculationCardList.Values)
                {
                    item.ReLoadLanguage();
                    item.LoadText();
                }
            }
            if (attCalculationSeries != null)
            {
                attCalculationSeries.ReLoadLanguage();
                attCalculationSeries.LoadText();
                // Chooses the chart data: the company aggregate if its Id is selected, the
                // selected department if known, otherwise an empty chart.
                if (onClickAttCalculationCard_Id == companyTE.Id)
                {
                    attCalculationSeries.SetSeriesData(companyTE);
                }
                else if (!string.IsNullOrWhiteSpace(onClickAttCalculationCard_Id) && deptAndAttCalculateList.ContainsKey(onClickAttCalculationCard_Id))
                {
                    attCalculationSeries.SetSeriesData(deptAndAttCalculateList[onClickAttCalculationCard_Id]);
                }
                else
                {
                    attCalculationSeries.InitNullData();
                }
            }
        }

        #endregion

        #region 加载部门数量信息

        /// <summary>
        /// Rebuilds all cards from scratch; everyone starts absent, because presence is only
        /// counted later in LoadDBData.
        /// </summary>
        private void LoadDeparmentData()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { LoadDeparmentData(); }));
                return;
            }
            // Does nothing once loading has been abandoned.
            if (initState == InitState.NoInit)
            {
                return;
            }
            initState = InitState.MainInit;
            deptAndAttCalculateList.Clear();
            pan_department.Controls.Clear();
            attCalculationCardList.Clear();
            List<Department> deptList = new DepartmentBLL().GetAllDepartment();
            // The column count is fixed once here and used for the provisional positions of all
            // cards.
            int cloumnNum = GetColumnNum();
            // The company card is created before any department card, so it gets the first place.
            AddCompanyControl(cloumnNum);
            foreach (Department department in deptList)
            {
                if (initState == InitState.NoInit)
                {
                    return;
                }
                AddDepartment(department);
                // Relies on AddDepartment having just stored the entity under this id; a null
                // department would make this lookup fail.
                AddDepartmentControl(deptAndAttCalculateList[department.id.ToString()], cloumnNum);
            }
            // Signals timerData_Elapsed that the punch data may now be loaded.
            initState = InitState.ControlsInit;
        }

        /// <summary>
        /// Creates one department's aggregate with Come 0 and Absent equal to its headcount, and
        /// adds both to the company totals.
        /// </summary>
        private void AddDepartment(Department department)
        {
            if (department == null)
            {
                return;
            }
            AttCalculationTemplateEntity entity = new AttCalculationTemplateEntity();
            entity.Dept_Id = department.id;
            entity.Dept_Code = department.dept_code;
            entity.Dept_Name = department.dept_name;
            entity.Dept_ParentCode = department.dept_parentcode;
            if (employeeBLL == null)
            {
                employeeBLL = new EmployeeBLL();
            }
            // Headcount comes from the database per department id; it is the ceiling for Come in
            // the update methods.
            entity.Quantity = employeeBLL.CountEmpByDepartID(department.id);
            entity.Come = 0;
            entity.Absent = entity.Quantity;
            companyTE.Quantity += entity.Quantity;
            companyTE.Absent += entity.Absent;
            entity.EmployeesTemplateEntity = new Dictionary<int, AttCalculationEmployeeTemplateEntity>();
            // The first entity stored for a department id wins; later calls do not replace it.
            if (!deptAndAttCalculateList.ContainsKey(department.id.ToString()))
            {
                deptAndAttCalculateList.Add(department.id.ToString(), entity);
            }
        }


        /// <summary>
        /// Runs on the UI thread via Invoke; it fills the department and company aggregates with
        /// employees whose last punch of the day counts as in.
        /// </summary>
        private void LoadDBData()
        {
            try
            {
                label1.Text = calculationNote;
                PunchesBLL punchesBLL = new PunchesBLL();
                List<Punches> punchesList = null;
                List<Employee> allEmp = null;

                // 启用考勤状态
                if (attendanceRule.activeAttStatus && attendanceRule.hourlyModeInfo.hourlyActiveAttStatus)
                {
                    punchesList = punchesBLL.GetLastPunchesADay(DateTime.Now, null);
                    allEmp = employeeBLL.GetEmployeeForTreeEx("");
                }
                // 未启用计时考勤
                else
                {
                    List<Punches> commSalaryEmpPunch = null; // 固定制的计时数据，考勤状态资源已经过滤
                    List<Punches> commWageEmpPunch = null; // 计时制的计时数据，考勤状态资源已经过滤
                    // 获取固定制的员工
                    List<Employee> commSalaryEmployee = employeeBLL.GetSalaryEmployees(false) ?? new List<Employee>();
                    List<int> empsId = commSalaryEmployee.ConvertAll<int>(emp => emp.id);
                    // An empty id list skips the query and yields an empty punch list, so Concat
                    // below never meets null.
                    if (empsId.Count > 0)
                    {
                        // 获取固定制的员工有效[考勤状态]的刷卡记录
                        commSalaryEmpPunch = attendanceRule.activeAttStatus
                            ? punchesBLL.GetLastPunchesADay(DateTime.Now, string.Join(",", empsId))
                            : punchesBLL.GetLastPunchesADayAndEvalStatus(DateTime.Now, string.Join(",", empsId), attendanceRule.minimumTime * 60);// 状态判定中小于阈值的刷卡记录保留
                    }
                    else
                    {
                        commSalaryEmpPunch = new List<Punches>();
                    }

                    // 获取计时制的员工
                    List<Employee> commWageEmployee = employeeBLL.GetWageEmployees(false) ?? new List<Employee>();
                    empsId = commWageEmployee.ConvertAll<int>(emp => emp.id);
                    if (empsId.Count > 0)
                    {
                        // 获取计时制的员工有效[考勤状态]的刷卡记录
                        commWageEmpPunch = attendanceRule.hourlyModeInfo.hourlyActiveAttStatus
                            ? punchesBLL.GetLastPunchesADay(DateTime.Now, string.Join(",", empsId))
                            : punchesBLL.GetLastPunchesADayAndEvalStatus(DateTime.Now, string.Join(",", empsId), attendanceRule.hourlyModeInfo.hourlyMinimumTime * 60);// 状态判定中小于阈值的刷卡记录保留
                    }
                    else
                    {
                        commWageEmpPunch = new List<Punches>();
                    }

                    // 计算机类需要使用的必要数据
                    punchesList = commSalaryEmpPunch.Concat(commWageEmpPunch).ToList();
                    allEmp = commSalaryEmployee.Concat(commWageEmployee).ToList();
                }

                // Each punch is one employee's last punch of the day, so its work state decides
                // whether that person counts as present.
                foreach (Punches model in punchesList)
                {
                    if (initState == InitState.NoInit)
                    {
                        return;
                    }
                    if (model == null)
                    {
                        continue;
                    }
                    // Punches may carry an employee without a loaded department; the full record
                    // is then taken from allEmp by id.
                    if (model.employee.department == null)
                    {
                        model.employee = allEmp.Find(emp => emp.id == model.employee.id);
                    }
                    // Finds or creates the department aggregate; unknown departments are added on
                    // the fly.
                    AttCalculationTemplateEntity calEntity = GetAttCalculationTemplateEntity(model.employee);
                    if (calEntity == null)
                    {
                        continue;
                    }
                    // Reuses the employee entry already in the department's dictionary, otherwise
                    // builds a fresh one with AttStateNum 0.
                    AttCalculationEmployeeTemplateEntity calEmployeeEntity =
                        calEntity.EmployeesTemplateEntity == null || !calEntity.EmployeesTemplateEntity.ContainsKey(model.employee.id)//员工考勤信息为空 或者 当前考勤不包含该人的信息
                        ? GetAttCalculationEmployeeTemplateEntity(model.employee)
                        : calEntity.EmployeesTemplateEntity[model.employee.id];
                    int attState = AnalyzingAttState(model.workstate);
                    calEmployeeEntity.AttStateNum = attState;
                    calEmployeeEntity.WorkState_Code = model.workstate;
                    // WorkState_Name is replaced by its resource translation, looked up with the
                    // entity's current name as key.
                    calEmployeeEntity.WorkState_Name = crm.GetString(calEmployeeEntity.WorkState_Name, "");
                    calEmployeeEntity.VerifyMode = model.verifycode;
                    // Only state 1 (work, outing or overtime start) counts as present; ContainsKey
                    // guards keep an employee from being counted twice in either total.
                    if (attState == 1)
                    {
                        calEmployeeEntity.In_Time = model.punch_time;
                        if (!calEntity.EmployeesTemplateEntity.ContainsKey(calEmployeeEntity.Emp_Id))
                        {
                            calEntity.EmployeesTemplateEntity.Add(calEmployeeEntity.Emp_Id, calEmployeeEntity);
                            // Example: Quantity 4, Come 0, Absent 4 becomes Come 1, Absent 3.
                            UpdateAttCalculationForDeparmentAtt(1, calEntity.Id);
                        }
                        if (!companyTE.EmployeesTemplateEntity.ContainsKey(calEmployeeEntity.Emp_Id))
                        {
                            companyTE.EmployeesTemplateEntity.Add(calEmployeeEntity.Emp_Id, calEmployeeEntity);
                            UpdateCompanyAttCalculation(1);
                        }
                    }
                    else
                    {
                        // End states only record the time and do not change any count.
                        calEmployeeEntity.Out_Time = model.punch_time;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the finally block still hands over to the UI refresh.
                LogHelper.Error("AttCalculation|LoadDBData|ex:" + ex.Message, null);
            }
            finally
            {
                // Even after an error, the cards are refreshed and the buttons enabled unless
                // loading was abandoned.
                if (initState != InitState.NoInit)
                {
                    initState = InitState.ControlsDataInit;
                    // The worker thread calls Invoke back to the UI thread, so the refresh runs
                    // after this method has returned control to the message loop.
                    Thread thread = new Thread(UpdateDepartmentControlData);
                    thread.Start();
                }
            }
        }

        /// <summary>
        /// 更新部门考勤信息数据
        /// </summary>
        /// <param name="comeNum">+1,-1</param>
        /// <param name="depId"></param>
        private void UpdateAttCalculationForDeparmentAtt(int comeNum, string depId)
        {
            // Ids without an aggregate are ignored.
            if (!deptAndAttCalculateList.ContainsKey(depId))
            {
                return;
            }
            AttCalculationTemplateEntity entity = deptAndAttCalculateList[depId];
            // Come never drops below 0, and Absent is Quantity minus Come floored at 0; with
            // Quantity 3 and Come 3, another +1 gives Come 4 and Absent 0.
            entity.Come = entity.Come + comeNum < 0 ? 0 : entity.Come + comeNum;
            entity.Absent = entity.Quantity - entity.Come < 0 ? 0 : entity.Quantity - entity.Come;
        }

        /// <summary>
        /// 更新公司考勤信息数据
        /// </summary>
        /// <param name="comeNum">+1,-1</param>
        private void UpdateCompanyAttCalculation(int comeNum)
        {
            // Same clamping as for departments, applied to the company aggregate.
            AttCalculationTemplateEntity entity = companyTE;
            entity.Come = entity.Come + comeNum < 0 ? 0 : entity.Come + comeNum;
            entity.Absent = entity.Quantity - entity.Come < 0 ? 0 : entity.Quantity - entity.Come;
        }

        private AttCalculationTemplateEntity GetAttCalculationTemplateEntity(Employee employee)
        {
            // A null dictionary is recreated empty and the punch is skipped by returning null.
            if (deptAndAttCalculateList == null)
            {
                deptAndAttCalculateList = new Dictionary<string, AttCalculationTemplateEntity>();
                return null;
            }
            if (deptAndAttCalculateList.ContainsKey(employee.department.id.ToString()))
            {
                return deptAndAttCalculateList[employee.department.id.ToString()];
            }
            // A department missing from the list gets an aggregate here, and this employee is put
            // straight into its dictionary.
            AddDepartment(employee.department);//员工部门不在考勤统计部门列表
            AttCalculationEmployeeTemplateEntity empEntity = GetAttCalculationEmployeeTemplateEntity(employee);
            deptAndAttCalculateList[employee.department.id.ToString()].EmployeesTemplateEntity.Add(empEntity.Emp_Id,
                empEntity);
            return deptAndAttCalculateList[employee.department.id.ToString()];
        }
        /// <summary>
        /// Copies identity, department and contact fields from the employee; it requires
        /// employee.department and emp_Name to be non-null.
        /// </summary>
        private AttCalculationEmployeeTemplateEntity GetAttCalculationEmployeeTemplateEntity(Employee employee)
        {
            AttCalculationEmployeeTemplateEntity entity = new AttCalculationEmployeeTemplateEntity();
            entity.Emp_Id = employee.id;
            entity.Emp_Pin = employee.emp_pin;
            entity.Emp_Name = employee.emp_Name;
            entity.Emp_Fullname = employee.emp_Name.Fullname;
            entity.Dept_Id = employee.department.id;
            entity.Dept_Name = employee.department.dept_name;
            entity.Emp_Phone = employee.emp_phone;
            entity.Emp_EmergencyName = employee.emp_emergencyname;
            entity.Emp_EmergencyAddress = employee.emp_emergencyaddress;
            entity.Emp_EmergencyPhone1 = employee.emp_emergencyphone1;
            entity.Emp_EmergencyPhone2 = employee.emp_emergencyphone2;
            entity.AttStateNum = 0;
            entity.Emp_CardNumber = employee.emp_cardNumber;
            return entity;
        }
        /// <summary>
        /// Maps a punch work state to 1 (start of work, outing or overtime), 2 (end of one of
        /// these) or 0 for any other code.
        /// </summary>
        private int AnalyzingAttState(int workState)
        {
            int retState = 0;
            switch (workState)
            {

                case (0)://上班
                case (3)://外出开始
                case (4)://加班开始
                    retState = 1;
                    break;
                case (1)://下班
                case (2)://外出结束
                case (5)://加班结束
                    retState = 2;
                    break;
                default:
                    //其它为无
                    retState = 0;
                    break;
            }
            return retState;
        }

        #endregion

        #region 加载公司部门

        /// <summary>
        /// Creates one department card at a provisional grid position; ShowCardList re-lays it when
        /// pan_department's size changes.
        /// </summary>
        private void AddDepartmentControl(AttCalculationTemplateEntity modelEntity, int cloumnNum)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { AddDepartmentControl(modelEntity, cloumnNum); }));
                return;
            }
            try
            {
                if (attCalculationCardList == null)
                {
                    attCalculationCardList = new Dictionary<string, AttCalculationCard>();
                }
                // The new card's slot is the current count plus one; with 3 columns and two cards
                // already placed, slot 3 gives x = 0 and y = 175.
                int currentCount = attCalculationCardList.Count + 1;
                int width = (currentCount % cloumnNum) * (btnWidth + spaceWidth);
                int height = (currentCount / cloumnNum) * (btnHeight + spaceWidth);
                AttCalculationCard btn = new AttCalculationCard();
                // The Name is the department id as a string, matching the keys of
                // deptAndAttCalculateList that the click handler looks up.
                btn.Name = modelEntity.Dept_Id.ToString();
                btn.Size = new Size(btnWidth, btnHeight);
                btn.Location = new Point(width, height);
                btn.Parent = pan_department;
                btn.SetControlData(modelEntity);
                // Every card shares one click handler, which tells the company card from
                // departments by Name.
                btn.Click += attCalculationCard_Click;
                // An existing card with the same Id is replaced in the dictionary; the old control
                // stays on pan_department.
                if (attCalculationCardList.ContainsKey(modelEntity.Id))
                {
                    attCalculationCardList[modelEntity.Id] = btn;
                }
                else
                {
                    attCalculationCardList.Add(modelEntity.Id, btn);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("AttCalculation|AddDepartmentControl|ex:" + ex.Message, null);
            }
        }

        /// <summary>
        /// Same placement as AddDepartmentControl, but for the company aggregate; with an empty
        /// dictionary its slot is 1, so with 3 columns it starts at x = 210, y = 0.
        /// </summary>
        private void AddCompanyControl(int cloumnNum)
        {
            AttCalculationTemplateEntity modelEntity = companyTE;
            if (attCalculationCardList == null)
            {
                attCalculationCardList = new Dictionary<string, AttCalculationCard>();
            }
            int currentCount = attCalculationCardList.Count + 1;
            int width = (currentCount % cloumnNum) * (btnWidth + spaceWidth);
            int height = (currentCount / cloumnNum) * (btnHeight + spaceWidth);
            AttCalculationCard btn = new AttCalculationCard();
            btn.Name = modelEntity.Dept_Id.ToString();
            btn.Size = new Size(btnWidth, btnHeight);
            btn.Location = new Point(width, height);
            btn.Parent = pan_department;
            btn.SetControlData(modelEntity);
            btn.Click += attCalculationCard_Click;//点击事件
            if (attCalculationCardList.ContainsKey(modelEntity.Id))
            {
                attCalculationCardList[modelEntity.Id] = btn;
                return;
            }
            attCalculationCardList.Add(modelEntity.Id, btn);
        }

        /// <summary>
        /// Highlights the clicked card and shows its data in the chart; anything that is not an
        /// AttCalculationCard is ignored.
        /// </summary>
        private void attCalculationCard_Click(object sender, EventArgs e)
        {
            try
            {
                AttCalculationCard attCalculationCard = sender as AttCalculationCard;
                if (attCalculationCard == null)
                {
                    return;
                }
                SetOnClickControl(attCalculationCard);
                // "-1", the company's Dept_Id, selects the company aggregate.
                if (attCalculationCard.Name == companyTE.Dept_Id.ToString())
                {
                    attCalculationSeries.SetSeriesData(companyTE);
                }
                else if (deptAndAttCalculateList == null || !deptAndAttCalculateList.ContainsKey(attCalculationCard.Name))
                {
                    attCalculationSeries.InitNullData();
                }
                else
                {
                    attCalculationSeries.SetSeriesData(deptAndAttCalculateList[attCalculationCard.Name]);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("AttCalculation|attCalculationCard_Click|ex:" + ex.Message, null);
            }
        }

        /// <summary>
        /// Keeps one card enlarged: the previous one shrinks back, the new one grows by spaceWidth
        /// in each direction.
        /// </summary>
        private void SetOnClickControl(AttCalculationCard attCalculationCard)
        {
            // Clicking the already selected card changes nothing, so its offset is not applied
            // twice.
            if (!string.IsNullOrWhiteSpace(onClickAttCalculationCard_Id) &&
                onClickAttCalculationCard_Id.Equals(attCalculationCard.Name))
            {
                return;
            }
            if (!string.IsNullOrWhiteSpace(onClickAttCalculationCard_Id) &&
                attCalculationCardList.ContainsKey(onClickAttCalculationCard_Id))
            {
                AttCalculationCard lastAttCalculationCard = attCalculationCardList[onClickAttCalculationCard_Id];
                lastAttCalculationCard.Size = new Size(btnWidth, btnHeight);
                // Moving by +5 undoes the −5 applied on selection, so the card returns to its cell
                // position.
                lastAttCalculationCard.Location = new Point(lastAttCalculationCard.Location.X + spaceWidth / 2,
                    lastAttCalculationCard.Location.Y + spaceWidth / 2);
                lastAttCalculationCard.SetSize(false);
            }
            attCalculationCard.Size = new Size(btnWidth + spaceWidth, btnHeight + spaceWidth);
            // Growing 10 px and moving 5 px up-left keeps the card centred on its cell.
            attCalculationCard.Location = new Point(attCalculationCard.Location.X - spaceWidth / 2,
                attCalculationCard.Location.Y - spaceWidth / 2);
            attCalculationCard.SetSize(true);
            onClickAttCalculationCard_Id = attCalculationCard.Name;
        }

        /// <summary>
        /// Counts how many 200 px cards with 10 px gaps fit; width 604 gives (604 + 10) / 210 = 2,
        /// and width 0 or too narrow gives 1.
        /// </summary>
        private int GetColumnNum()
        {
            int cloumnNum = 0;
            if (pan_department.Width > 0)
            {
                cloumnNum = (pan_department.Width + spaceWidth) / (btnWidth + spaceWidth);
            }
            cloumnNum = cloumnNum == 0 ? 1 : cloumnNum;
            return cloumnNum;
        }

        /// <summary>
        /// Lays all cards out centred in rows; it runs from pan_department's SizeChanged, so the
        /// size changes here are made with the handler detached to avoid recursion.
        /// </summary>
        private void ShowCardList()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { ShowCardList(); }));
                return;
            }
            pan_department.SizeChanged -= pan_department_SizeChanged;
            // The panel takes the scroll area's width less 30 px, leaving room for the vertical
            // scrollbar.
            pan_department.Width = xtraScrollableControl1.Width - 30;
            pan_department.Location = new Point(10, 10);
            pan_department.SizeChanged += pan_department_SizeChanged;
            if (attCalculationCardList == null)
            {
                return;
            }
            int departmentCount = attCalculationCardList == null ? 0 : attCalculationCardList.Count;
            int cloumnNum = GetColumnNum();
            // Left margin that centres the grid; at width 620 there are 3 columns taking 3*200 +
            // 2*10 = 620, so the margin is 0.
            int startWidth = (pan_department.Width - (cloumnNum * btnWidth + (cloumnNum - 1) * spaceWidth)) / 2;
            int width = startWidth;
            int height = spaceWidth;
            int index = 0;
            foreach (AttCalculationCard attCalculationCard in attCalculationCardList.Values)
            {
                if (initState == InitState.NoInit)
                {
                    return;
                }
                attCalculationCard.Location = new Point(width, height);
                // An enlarged (selected) card is shifted 5 px up-left so it stays centred on its
                // cell.
                if (attCalculationCard.Size != new Size(btnWidth, btnHeight))
                {
                    attCalculationCard.Location = new Point(width - spaceWidth / 2, height - spaceWidth / 2);
                }
                width += btnWidth + spaceWidth;
                // After each full row the next row starts 175 px lower, and the panel grows to fit
                // that row so the scroll area can reach it.
                if ((index + 1) % cloumnNum == 0)
                {
                    height += btnHeight + spaceWidth;
                    width = startWidth;
                    if (index < departmentCount)
                    {
                        pan_department.SizeChanged -= pan_department_SizeChanged;
                        pan_department.Height = height + btnHeight + spaceWidth;
                        pan_department.SizeChanged += pan_department_SizeChanged;
                    }
                }
                index++;
            }
        }

        private void pan_department_SizeChanged(object sender, EventArgs e)
        {
            ShowCardList();
        }
        #endregion

        #region 更新界面

        /// <summary>
        /// Entry point of the worker thread from LoadDBData; all control updates are marshalled to
        /// the UI thread.
        /// </summary>
        private void UpdateDepartmentControlData()
        {
            try
            {
                Invoke(new MethodInvoker(() =>
                {
                    // Checked inside the Invoke so the lambda sees the dictionaries as they are on
                    // the UI thread.
                    if (deptAndAttCalculateList == null && attCalculationCardList == null)
                    {
                        return;
                    }
                    if (!IsDisposed && !Disposing && IsHandleCreated)
                    {
                        foreach (AttCalculationTemplateEntity model in deptAndAttCalculateList.Values)
                        {
                            UpdateDepartmentControlData(model.Id);
                        }
                        UpdateCompanyControlData();
                        // The loading note is cleared and hidden, and export and print become
                        // usable, once the cards show real counts.
                        label1.Text = string.Empty;
                        label1.Visible = false;
                        btnExport.Enabled = true;
                        btnPrint.Enabled = true;
                    }
                }));
            }
            catch (Exception ex)
            {
                LogHelper.Error("AttCalculation|UpdateDepartmentControlData()|ex:" + ex.Message, null);
            }
        }

        /// <summary>
        /// Pushes one department's aggregate into its card, and into the chart if that card is
        /// selected.
        /// </summary>
        private void UpdateDepartmentControlData(string depId)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { this.UpdateDepartmentControlData(depId); }));
                return;
            }
            try
            {
                // Only departments with both an aggregate and a card under this key are refreshed.
                if (!deptAndAttCalculateList.ContainsKey(depId) || !attCalculationCardList.ContainsKey(depId))
                {
                    return;
                }
                AttCalculationCard attCalculationCard = attCalculationCardList[depId];
                attCalculationCard.SetControlData(deptAndAttCalculateList[depId]);
                if (onClickAttCalculationCard_Id.Equals(attCalculationCard.Name))
                {
                    attCalculationSeries.SetSeriesData(deptAndAttCalculateList[depId]);
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error("AttCalculation|UpdateDepartmentControlData(string depId)|ex:" + ex.Message, null);
            }
        }

        /// <summary>
        /// Indexes the company card directly, so it requires LoadDeparmentData to have created it;
        /// an exception here is caught by the caller's try.
        /// </summary>
        private void UpdateCompanyControlData()
        {
            AttCalculationCard attCalculationCard = attCalculationCardList[companyTE.Id];
            attCalculationCard.SetControlData(companyTE);
            if (onClickAttCalculationCard_Id.Equals(attCalculationCard.Name))
            {
                attCalculationSeries.SetSeriesData(companyTE);
            }
        }
        #endregion

        #region 菜单按钮点击事件
        //导出
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Copies the departments into a new dictionary so the export wizard works on its own
            // collection; the capacity leaves room for one more entry.
            Dictionary<string, AttCalculationTemplateEntity> atsList = new Dictionary<string, AttCalculationTemplateEntity>(1 + deptAndAttCalculateList.Count<KeyValuePair<string, AttCalculationTemplateEntity>>());
            foreach (var item in deptAndAttCalculateList)
            {
                if (!atsList.ContainsKey(item.Key)) atsList.Add(item.Key, item.Value);
            }
            Form AttCalculationTemplateEntityExport = new ExportWizard(atsList);
            AttCalculationTemplateEntityExport.ShowInTaskbar = false;
            AttCalculationTemplateEntityExport.ShowDialog();
        }
        /// <summary>
        /// Prints, as a report preview, one row per distinct employee PIN counted present in any
        /// department.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            Dictionary<string, AttCalculationEmployeeTemplateEntity> distEmpCalcTE = new Dictionary<string, AttCalculationEmployeeTemplateEntity>();
            foreach (AttCalculationTemplateEntity item in deptAndAttCalculateList.Values)
            {
                if (item != null && item.EmployeesTemplateEntity != null && item.EmployeesTemplateEntity.Count > 0)
                {
                    AddEntityToDict(distEmpCalcTE, item);
                }
            }
            List<AttCalculationEmployeeTemplateEntity> empList = distEmpCalcTE.Values.ToList();
            // With no one present, an error message is shown and no report is built.
            if (empList == null || empList.Count <= 0)
            {
                XtraMessageBoxHelper.Error(crm.GetString("PromptNoData", ""), null);
                return;
            }

            // The six columns printed, in this order; OutputTime gets the time formatting handler
            // below.
            List<SelectedColumnInfo> list = new List<SelectedColumnInfo>();
            SelectedColumnInfo info = new SelectedColumnInfo();
            info.ColumnName = "Dept_Name";
            list.Add(info);
            info = new SelectedColumnInfo();
            info.ColumnName = "Emp_Fullname";
            list.Add(info);
            info = new SelectedColumnInfo();
            info.ColumnName = "Emp_Pin";
            list.Add(info);
            info = new SelectedColumnInfo();
            info.ColumnName = "Emp_Phone";
            list.Add(info);
            info = new SelectedColumnInfo();
            info.ColumnName = "WorkState_Name";
            list.Add(info);
            info = new SelectedColumnInfo();
            info.ColumnName = "OutputTime";
            list.Add(info);
            // Headings come from the resource manager, so the report follows the current language.
            Controls.AttCalculationReport report = new Controls.AttCalculationReport();
            report.DataSource = empList;
            report.labDateTime.Text = crm.GetString("colHolDate", "") + ":" + DateTime.Now.ToString(GlobaVaribles.DateFormatStr);
            report.PageDateTime.Text = crm.GetString("TipPageDateTime", "") + ReportDateTimeFormat.GetReportDateTimeString(DateTime.Now);
            report.PageTitle.Text = crm.GetString("AttCalcution", "");
            report.PageInfo.Format = crm.GetString("TipPageInfo", "");
            Dictionary<string, BindingEventHandler> dicBeheave = new Dictionary<string, BindingEventHandler>();
            dicBeheave.Add("OutputTime", dateCell_EvaluateBinding);
            new ReportBuilderHelper().GenerateReportDetail(report, list, crm, dicBeheave);
            new ReportPrintTool(report).ShowPreviewDialog();
        }
        /// <summary>
        /// Formats the OutputTime cell as a time string; null values stay empty.
        /// </summary>
        private void dateCell_EvaluateBinding(object sender, BindingEventArgs e)
        {
            if (e.Value != null)
            {
                e.Value = ReportDateTimeFormat.GetReportTimeString(ReportDateTimeFormat.convertToDateTime(e.Value));
            }
        }
        /// <summary>
        /// Keyed by PIN: if two departments hold the same PIN, the first entry found is kept.
        /// </summary>
        private void AddEntityToDict(Dictionary<string, AttCalculationEmployeeTemplateEntity> dict, AttCalculationTemplateEntity entity)
        {
            foreach (AttCalculationEmployeeTemplateEntity item in entity.EmployeesTemplateEntity.Values)
            {
                if (!dict.ContainsKey(item.Emp_Pin)) dict.Add(item.Emp_Pin, item);
            }
        }
        #endregion
    }
}
