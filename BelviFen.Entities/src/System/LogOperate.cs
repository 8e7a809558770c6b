/*
 * Operation codes recorded in the operation log, with zero standing for an unknown operation.
 */
namespace BelviFen.Entities.System
{
    /// <summary>
    /// 操作日志
    /// </summary>
    public enum LogOperate
    {
        Unknown = 0,

        Add = 1,

        Update = 2,

        Delete = 3,

        Login = 4,

        /// <summary>
        /// 指派班次
        /// </summary>
        Assign = 5,

        AssignShift = 6
    }
}
