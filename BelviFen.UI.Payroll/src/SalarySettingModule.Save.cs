/*
 * Saves the salary setting and work-code hourly rates for the department or employee selected in
 * the module, then reloads what the module shows. The save handler builds a SalarySetting from the
 * form through ConfigureSalaryMode. It then either updates the existing record or creates a new
 * one, and logs each action through LogBLL. Work codes from ConfigureWageMode replace the stored
 * ones: all rows for that department or employee are deleted and then recreated. It reads the
 * shared selectedObj and selectedModel state set by an earlier selection, and refreshes
 * selectedModel through LoadObject at the end.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BelviFen.Language;
using BelviFen.UI.Base;
using BelviFen.BLL.HR;
using BelviFen.Entities.HR;
using BelviFen.Entities.Payroll;
using BelviFen.BLL.Payroll;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Utilities;
using BelviFen.BLL.System;
using BelviFen.UI.Interfaces;

namespace BelviFen.UI.Payroll
{
    public partial class SalarySettingModule : ModuleBase
    {

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no department or employee chosen, nothing is saved and the user is only
            // prompted.
            if (selectedObj == null)
            {
                XtraMessageBoxHelper.Information(crm.GetString("infoSelectEmployee", ""));
                return;
            }
            List<Workcode> wcList;
            List<Department> dList;
            if (selectedObj is Department)
            {
                // An update needs the loaded model to carry both hourly data and a setting record;
                // otherwise the else branch below creates a new department setting.
                if (selectedModel != null && selectedModel.Hourlys != null && selectedModel.SS != null)
                {
                    // Update only when dicDepartSalarySettings holds a non-null entry for this
                    // department code; the id copied from selectedModel.SS tells
                    // UpdateSalarySetting which record to overwrite.
                    if (dicDepartSalarySettings.ContainsKey(((Department)selectedObj).dept_code) && dicDepartSalarySettings[((Department)selectedObj).dept_code] != null)
                    {
                        SalarySetting sTemp = ConfigureSalaryMode();
                        sTemp.forDepartment = true;
                        sTemp.dCode = ((Department)selectedObj).dept_code;
                        sTemp.id = (Int32)selectedModel.SS.id;
                        new SalarySettingBLL().UpdateSalarySetting(sTemp);
                        LogBLL.CreateLog("SalarySetting", "Update", crm.GetString("logUpdateSalarySetting", "") + " " + ((Department)selectedObj).dept_name);
                    }
                    else
                    {
                        SalarySetting sTemp = ConfigureSalaryMode();
                        sTemp.forDepartment = true;
                        sTemp.dCode = ((Department)selectedObj).dept_code;
                        new SalarySettingBLL().CreateSalarySetting(sTemp);
                        LogBLL.CreateLog("SalarySetting", "Add", crm.GetString("logAddSalarySetting", "") + " " + ((Department)selectedObj).dept_name);
                    }
                }
                else
                {
                    SalarySetting sTemp = ConfigureSalaryMode();
                    sTemp.forDepartment = true;
                    sTemp.dCode = ((Department)selectedObj).dept_code;
                    new SalarySettingBLL().CreateSalarySetting(sTemp);
                    LogBLL.CreateLog("SalarySetting", "Add", crm.GetString("logAddSalarySetting", "") + " " + ((Department)selectedObj).dept_name);
                }
                wcList = ConfigureWageMode();
                // Deleting before creating makes the stored work codes match the form exactly; if
                // ConfigureWageMode returns null, the department is left with no work codes.
                new DepartmentWorkCodeBLL().DeleteDWorckCodeByDepartId(((Department)selectedObj).id);
                if (wcList != null)
                {
                    wcList.ForEach(delegate(Workcode item)
                    {
                        new DepartmentWorkCodeBLL().CreateDWorckCode(new DepartmentWorkCode { department = selectedObj as Department, hourly_payment = item.hourly_payment, wc_code = item.wc_code });
                    });
                }
                // All departments are fetched again so the department salary and hourly views
                // reflect the change just saved.
                dList = new DepartmentBLL().GetAllDepartment();
                LoadDSalarySetting(dList);
                LoadDHourlySetting(dList);
            }
            else if (selectedObj is Employee)
            {
                if (selectedModel != null && selectedModel.SS != null)
                {
                    // A setting flagged forDepartment belongs to the department, so the employee
                    // gets a new record of their own instead of overwriting the shared department
                    // record.
                    if (selectedModel.SS.forDepartment)
                    {
                        SalarySetting sTemp = ConfigureSalaryMode();
                        sTemp.forDepartment = false;
                        sTemp.ePin = (selectedObj as Employee).emp_pin;
                        new SalarySettingBLL().CreateSalarySetting(sTemp);
                        LogBLL.CreateLog("SalarySetting", "Add", crm.GetString("logAddSalarySetting", "") + " " + (selectedObj as Employee).emp_pin);
                    }
                    else
                    {
                        SalarySetting sTemp = ConfigureSalaryMode();
                        sTemp.forDepartment = false;
                        sTemp.ePin = (selectedObj as Employee).emp_pin;
                        // Only an employee's own setting reaches this branch, so its id is reused
                        // and the same record is updated in place.
                        sTemp.id = (Int32)selectedModel.SS.id;
                        new SalarySettingBLL().UpdateSalarySetting(sTemp);
                        LogBLL.CreateLog("SalarySetting", "Update", crm.GetString("logUpdateSalarySetting", "") + " " + (selectedObj as Employee).emp_pin);
                    }
                }
                else
                {
                    SalarySetting sTemp = ConfigureSalaryMode();
                    sTemp.forDepartment = false;
                    sTemp.ePin = (selectedObj as Employee).emp_pin;
                    new SalarySettingBLL().CreateSalarySetting(sTemp);
                    LogBLL.CreateLog("SalarySetting", "Add", crm.GetString("logAddSalarySetting", "") + " " + (selectedObj as Employee).emp_pin);
                }
                // Employee work codes are replaced only when emp_operationmode is 1; in any other
                // mode the stored codes are left as they were.
                if ((selectedObj as Employee).emp_operationmode == 1)
                {
                    wcList = ConfigureWageMode();
                    new EmployeeWorkCodeBLL().DeleteEWorckCodeByEmpId((selectedObj as Employee).id);
                    if (wcList != null)
                    {
                        wcList.ForEach(delegate(Workcode item)
                        {
                            new EmployeeWorkCodeBLL().CreateEWorckCode(new EmployeeWorkCode { employee = selectedObj as Employee, hourly_payment = item.hourly_payment, wc_code = item.wc_code });
                        });
                    }
                }
            }

            // selectedModel is rebuilt from the selected object because the next save's
            // create-or-update choice reads it.
            selectedModel = LoadObject(selectedObj);
            XtraMessageBoxHelper.Information(crm.GetString("SuccessfullyString", ""));
        }
    }
}
