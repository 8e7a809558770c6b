using BelviFen.DAL.Base;
using BelviFen.Entities.Attendance;

namespace BelviFen.DAL.Attendance
{
    /// <summary>
    /// DepartmentSmartShift:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class DepartmentSmartShiftDAL : BaseDAL<DepartmentSmartShift>
    {
    }

}
