using BelviFen.DAL.Base;
using BelviFen.Entities.Attendance;
namespace BelviFen.DAL.Attendance
{
	/// <summary>
	/// DayType:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class DayTypeDAL:BaseDAL<DayType>
	{
    }

}
