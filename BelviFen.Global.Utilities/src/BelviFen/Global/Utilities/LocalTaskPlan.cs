/*
 * Settings holder with two switches and an interval in minutes, and no logic of its own.
 */
namespace BelviFen.Global.Utilities
{
    /// <summary>
    /// 本地任务计划配置
    /// </summary>
    public class LocalTaskPlan
    {
        public bool StartUpEnable { get; set; }
        public bool ReCheckEnable { get; set; }
        public int MinutesInterval { get; set; }
    }
}
