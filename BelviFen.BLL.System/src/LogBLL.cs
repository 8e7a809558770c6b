using System;
using BelviFen.DAL.System;
using LogEntity = BelviFen.Entities.System.Log;

namespace BelviFen.BLL.System
{
    /// <summary>
    /// 操作日志 (sys_log). Written from its callers: CreateLog only.
    /// </summary>
    public class LogBLL
    {
        /// <summary>
        /// Writes one operator-log row; a failed write is logged and does not stop the caller.
        /// </summary>
        public static void CreateLog(string module, string action, string text)
        {
            try
            {
                new LogDAL().Create(new LogEntity()
                {
                    TableName = module,
                    OperateType = action,
                    message = text,
                    Operator = LoginManagement.loginUser == null ? null : LoginManagement.loginUser.UserName,
                    log_date = DateTime.Now
                });
            }
            catch (Exception ex)
            {
                BelviFen.Log.LogHelper.Error(ex.Message, ex);
            }
        }
    }
}
