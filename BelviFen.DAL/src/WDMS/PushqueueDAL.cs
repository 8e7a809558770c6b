/*
 * Stores outbound device commands as Pushqueue rows and clears synchronized data. SavePushqueue
 * turns a list of employees, templates, biometric templates, terminals or departments into one
 * text command line per item. All lines from one call share a single UTC timestamp and the
 * destination "/SyncData/", and they are inserted as one batch. CreatePushqueue stores a single
 * command, and DeletePushqueues removes rows by a comma-separated id string cleaned by ToIdList.
 * DeleteDataForWDMSDataSync empties attendance, employee, template, access-control and terminal
 * tables with raw SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using BelviFen.DAL.Base;
using BelviFen.Entities;
using BelviFen.Entities.WDMS;
using BelviFen.Entities.Terminals;
using BelviFen.Entities.HR;
using BelviFen.Global.Utilities;

namespace BelviFen.DAL.WDMS
{
    public class PushqueueDAL : BaseDAL<Pushqueue>
    {

        /// <summary>
        /// 保存部门、设备、员工等指令
        /// </summary>
        /// <param name="content"></param>
        /// <param name="des"></param>
        /// <returns></returns>
        public bool CreatePushqueue(string des, string content)
        {
            // cuser1 holds the creation time as a UTC string from TimeHelper. The result is true
            // when base.Create returns a non-null value.
            return base.Create(new Pushqueue() { Content = content, cuser1 = TimeHelper.GetStringUTCTime(), Destination = des }) != null;
        }

        public bool DeletePushqueues(string ids)
        {
            // Runs a raw delete and returns true only when at least one row was removed, so ids
            // that match nothing give false.
            return NHibernateDaoHelper.CreateSQLQuery(string.Format(" delete from Pushqueue where id in({0})", ToIdList(ids)), null) > 0;
        }

        /// <summary>
        /// Keeps only trimmed entries that parse as a long; for example "4, 9,abc" becomes "4,9".
        /// Null or whitespace input is returned unchanged.
        /// </summary>
        private static string ToIdList(string ids)
        {
            if (string.IsNullOrWhiteSpace(ids))
            {
                return ids;
            }
            List<string> parts = new List<string>();
            foreach (string part in ids.Split(','))
            {
                long id;
                if (long.TryParse(part.Trim(), out id))
                {
                    parts.Add(id.ToString());
                }
            }
            // NULL when no entry parses, so "in(NULL)" matches nothing.
            return parts.Count > 0 ? string.Join(",", parts) : "NULL";
        }

        public bool AddBatchEntities(List<object> listpushqueue)
        {
            // Inserts all the given objects through the inherited BatchAddEntity in one call;
            // SavePushqueue uses this for the rows it builds.
            return base.BatchAddEntity(listpushqueue);
        }

        public int SavePushqueue<T>(List<T> list, string operation) where T:class
        {
            // Result codes: -2 for an empty list or an empty operation, -3 when no row was built,
            // 1 when the batch insert succeeds, and -100 when it fails.
            int result = -3;
            if (list.Count <= 0 || operation.Length <= 0)
            {
                return result = -2;
            }
            string strUTCTime = TimeHelper.GetStringUTCTime();
            string strDes = "/SyncData/";
            string strContent = string.Empty;
            List<object> pushqueueList= new List<object>();
            // The case is chosen from the runtime type name of the first element only, so the list
            // is expected to hold a single type. A type whose name matches no case builds no rows
            // and leaves the result at -3.
            string typeName=list[0].GetType().Name;
            switch (typeName)
            {
                //人员新增、删除、硬删除、修改等指令可能要发送多条数据，请注意
                case "Employee":
                        strContent = "userinfo " + operation + " ";
                        // Each command is one line made of the verb and operation, tab-separated
                        // Key=Value fields, the shared Stamp and "\r\n". For example, with
                        // operation "update" a line starts "userinfo update PIN=". Missing values
                        // fall back to "", except Pri, which becomes "0", and DeptCode, which
                        // becomes "1" when there is no department.
                        string empcontent = strContent + "PIN={0}\tName={1}\tPri={2}\tPasswd={3}\tCard={4}\tDeptCode={5}\tStamp=" + strUTCTime + "\r\n";
                    
                    foreach(T tmp in list) 
                    {
                        Employee emp=tmp as Employee;
                        strContent = string.Format(empcontent, emp.emp_pin, emp.emp_Name.Fullname??"",emp.emp_privilege??"0", emp.emp_pwd??"", emp.emp_cardNumber??"",emp.department!=null?emp.department.dept_code.ToString():"1");
                        pushqueueList.Add(new Pushqueue() 
                        { 
                            Content = strContent, cuser1 = strUTCTime, Destination = strDes 
                        });
                    } 
                    break;
                case "Template":
                    strContent = "template " + operation + " ";
                    string tmpcontent = strContent + "PIN={0}\tFID={1}\tSize={2}\tTMP={3}\tStamp=" + strUTCTime + "\r\n";
                   
                    foreach (T tmp in list)
                    {
                        Template tmptp = tmp as Template;
                        if (!string.IsNullOrEmpty(tmptp.template_str))
                        {
                            // A template with an empty template_str, or with a type other than 9
                            // or 10, is skipped. Size is the character length of template_str.
                            if (tmptp.template_type == 9||tmptp.template_type==10)//兼容老程序
                            {
                                strContent = string.Format(tmpcontent, tmptp.employee.emp_pin, tmptp.template_index, tmptp.template_str.Length, tmptp.template_str);
                                pushqueueList.Add(new Pushqueue()
                                {
                                    Content=strContent,cuser1=strUTCTime,Destination=strDes
                                });
                            }
                        }                           
                    }
                    break;
                case "BioTemplate":
                    foreach (T tmp in list)
                    {
                        BioTemplate tmptp = tmp as BioTemplate;
                        if (!string.IsNullOrEmpty(tmptp.template_data))
                        {
                            // Appending "." lets the prefix checks match the whole major version.
                            // For example "9" becomes "9." and passes, while "90" becomes "90."
                            // and fails.
                            string version = tmptp.version + ".";
                            switch (tmptp.bio_type)
                            {
                                case 1://FP
                                    if (!version.StartsWith("9.") && !version.StartsWith("10."))
                                    {
                                        // continue inside the switch moves on to the next
                                        // template, so a skipped template adds no row.
                                        continue;
                                    }

                                    strContent = string.Format("template " + operation + " " + "PIN={0}\tFID={1}\tSize={2}\tTMP={3}\tStamp=" + strUTCTime + "\r\n", tmptp.employee.emp_pin, tmptp.template_no, tmptp.template_data.Length, tmptp.template_data);
                                    pushqueueList.Add(new Pushqueue()
                                    {
                                        Content = strContent,
                                        cuser1 = strUTCTime,
                                        Destination = strDes
                                    });
                                    break;                          
                                case 2://face
                                    if (!version.StartsWith("7."))
                                    {
                                        continue;
                                    }
                                    // Face templates require major version 7 and use
                                    // template_no_index as FID, whereas type 1 uses template_no.
                                    strContent = string.Format("face " + operation + " " + "PIN={0}\tFID={1}\tSize={2}\tTMP={3}\tStamp=" + strUTCTime + "\r\n", tmptp.employee.emp_pin, tmptp.template_no_index, tmptp.template_data.Length, tmptp.template_data);
                                    pushqueueList.Add(new Pushqueue()
                                    {
                                        Content = strContent,
                                        cuser1 = strUTCTime,
                                        Destination = strDes
                                    });
                                    break;
                                case 8:
                                    // Type 8 is sent as biodata with Index, Type and MajorVer
                                    // fields, and it has no version check. Any other bio_type
                                    // reaches default and is skipped.
                                    strContent = string.Format("biodata " + operation + " " + "PIN={0}\tIndex={1}\tType={2}\tMajorVer={3}\tTmp={4}\tStamp=" + strUTCTime + "\r\n", tmptp.employee.emp_pin, tmptp.template_no_index, tmptp.bio_type, tmptp.version, tmptp.template_data);
                                    pushqueueList.Add(new Pushqueue()
                                    {
                                        Content = strContent,
                                        cuser1 = strUTCTime,
                                        Destination = strDes
                                    });
                                    break;
                                default:
                                    continue;
                            }
                        }
                    }
                    break;
                case "Terminal":
                    strContent = "device " + operation + " ";                    
                    string tercontent = strContent+"SN={0}\tAlias={1}\tIP={2}\tStamp="+strUTCTime+"\r\n";
                   
                    foreach(T tmp in list)
                    {
                        BelviFen.Entities.Terminals.Terminal ter=tmp as BelviFen.Entities.Terminals.Terminal;
                        // PadLeft extends the serial to 19 characters with leading zeros; for
                        // example "ABC123" gets 13 zeros. A serial that is already longer is left
                        // as it is.
                        strContent=string.Format(tercontent,ter.terminal_sns.PadLeft(19,'0'),ter.terminal_name??"",ter.terminal_tcpip);
                        pushqueueList.Add(new Pushqueue()
                        { 
                            Content = strContent, cuser1 = strUTCTime, Destination = strDes 
                        });
                    }
                    break;
                case "Department":
                    strContent = "department " + operation + " ";
                    string deptcontent = strContent + "DeptName={0}\tDeptCode={1}\tStamp=" + strUTCTime + "\r\n";
                  
                    foreach (T tmp in list)
                    {
                        Department dept = tmp as Department;
                        // Department lines carry only DeptName and DeptCode besides the shared
                        // Stamp.
                        strContent = string.Format(deptcontent, dept.dept_name, dept.dept_code);
                        pushqueueList.Add(new Pushqueue()
                        {
                            Content = strContent, cuser1 = strUTCTime, Destination = strDes
                        });
                    }
                    break;
            }
            // Nothing is inserted when every item was skipped or the type matched no case, and the
            // result then stays -3.
            if (pushqueueList.Count > 0)
            {
                result = AddBatchEntities(pushqueueList) ? 1 : -100;
            }          
            return result;
        }
        /// <summary>
        /// 删除所有数据
        /// </summary>
        /// <returns></returns>
        public bool DeleteDataForWDMSDataSync()
        { 
            //数据和设备指令被删除前一定要明确，需保留那些数据。
            bool isSuccess = true;
            // Tables are emptied one after another with raw SQL, ending with hr_employee,
            // hr_department and att_terminal, and rows that may refer to those three go first.
            // Moving those three deletes earlier could make them fail wherever foreign keys link
            // the tables. Only the four deletes whose results feed isSuccess affect the return
            // value; the results of the others are ignored.
            string sql = string.Empty;
            sql= " delete from att_break_details";
            NHibernateDaoHelper.CreateSQLQuery(sql, null);

            sql = " delete from att_day_details";
            NHibernateDaoHelper.CreateSQLQuery(sql, null);

            sql = " delete from att_day_summary";
            NHibernateDaoHelper.CreateSQLQuery(sql, null);

            sql = " delete from att_punches";
            NHibernateDaoHelper.CreateSQLQuery(sql, null);

            sql = " delete from hr_template";
            NHibernateDaoHelper.CreateSQLQuery(sql, null);

            sql = " delete from hr_biotemplate";
            NHibernateDaoHelper.CreateSQLQuery(sql, null);

            sql = " delete from att_exceptionassign";
            NHibernateDaoHelper.CreateSQLQuery(sql, null);

            sql = " delete from message2entity";
            NHibernateDaoHelper.CreateSQLQuery(sql, null);

            sql = " delete from message";
            NHibernateDaoHelper.CreateSQLQuery(sql, null);

            
            sql = " delete from att_employee_zone";
            NHibernateDaoHelper.CreateSQLQuery(sql, null);

            sql = " delete from att_employee_shift";
            NHibernateDaoHelper.CreateSQLQuery(sql, null);

            sql = " delete from att_employee_temp_shift";
            NHibernateDaoHelper.CreateSQLQuery(sql, null);

            sql = " delete from ac_userPrivilege";
            NHibernateDaoHelper.CreateSQLQuery(sql, null);


            sql = " delete from hr_employee";
            // A result of >= 0 counts an already-empty table as success, so false only means the
            // helper returned a negative count.
            isSuccess &= NHibernateDaoHelper.CreateSQLQuery(sql, null) >= 0;

            // Departments whose defaultDepartment flag equals 1 are kept.
            sql = " delete from hr_department where defaultDepartment != 1";
            isSuccess &= NHibernateDaoHelper.CreateSQLQuery(sql, null) >= 0;

            sql = " delete from Pushqueue";
            // Clears every queued device command, including commands queued before this call.
            isSuccess &= NHibernateDaoHelper.CreateSQLQuery(sql, null) >= 0;

            //门禁指令队列不删除，因为指令队列做了处理，删除员工会连累门禁用户生成删除指令，而他没有在设备上生成用权限，导致bufferant一直报错

            //与门禁相关的扩展表记录：
            sql = string.Format(" delete from ac_userPrivilege");
            NHibernateDaoHelper.CreateSQLQuery(sql, null);

            sql = string.Format(" delete from ac_unlockComb");
            NHibernateDaoHelper.CreateSQLQuery(sql, null);

            sql = string.Format(" delete from ac_group");
            NHibernateDaoHelper.CreateSQLQuery(sql, null);

            // Tables linked to terminals are cleared just before att_terminal itself.
            sql = string.Format(" delete from att_terminal_events");
            NHibernateDaoHelper.CreateSQLQuery(sql, null);

            sql = string.Format(" delete from att_terminal_zone");
            NHibernateDaoHelper.CreateSQLQuery(sql, null);

            //删除终端设备
            sql = " delete from att_terminal";
            // The terminal delete runs last, and its result also feeds isSuccess.
            isSuccess &= NHibernateDaoHelper.CreateSQLQuery(sql, null) >= 0;

            return isSuccess;
        }
    }
}
