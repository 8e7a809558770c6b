// The interfaces of BelviFen.UI.Interfaces, which the first commit lacks. Members are those
// their implementers (BelviFen.UI.HR EmployeeModule, BelviFen.UI.Payroll FormulaModule, BelviFen.UI.Terminal TerminalModule) provide; the main
// window's New calls AppendNewData.
using System.Collections.Generic;
using BelviFen.Global.Core;

namespace BelviFen.UI.Interfaces
{
    public interface IActionBase
    {
        bool AppendNewData();
        object SaveNewData(out bool isNew);
        object SaveData(out bool isNew);
        bool DeleteData(bool cancel = false);
        bool DeleteByActionMethod { get; set; }
        bool LoadData(object entity);
    }

    public interface ICheckData
    {
        bool ChangedData(out bool valid);
    }

    public interface IBatchUpdata
    {
        bool BatchUpdate(List<object> empList, out string currentCode);
    }

    public interface IDeleteEmpExtInfo
    {
        string DeleteEmpExtendInfo(List<object> emps, int iType);
    }

    public interface ISearchTerminal
    {
        List<object> SearchTerminal(out ST_ErrorCode errorCode);
    }
}
