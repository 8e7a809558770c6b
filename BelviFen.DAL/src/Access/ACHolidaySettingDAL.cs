using BelviFen.DAL.Base;
using BelviFen.Entities.Access;
namespace BelviFen.DAL.Access
{
	/// <summary>
	/// ACHolidaySetting:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class ACHolidaySettingDAL : BaseDAL<ACHolidaySetting>
	{
    }

}
