/*
 * Declares a static counter EmEnrollCount, starting at 3, and a parameterless void delegate type
 * DoingDelete for EmployeeModule.
 */
using BelviFen.UI.Base;
using BelviFen.UI.Interfaces;

namespace BelviFen.UI.HR
{
    /// <summary>
    /// 人员资料页面操作控制类
    /// </summary>
    public partial class EmployeeModule : ModuleBase, IActionBase, IBatchUpdata, IDeleteEmpExtInfo, ICheckData
    {
        private static int EmEnrollCount = 3;

        private delegate void DoingDelete();
    }
}
