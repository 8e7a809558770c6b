/*
 * Holds one named holiday period, with its start and end times and the timezone entity it belongs
 * to.
 */
using System;

namespace BelviFen.Entities.Access
{
	public class ACHolidaySetting
	{
		#region fields

		public virtual int holiday_id { get; set; }
		public virtual string holiday_name { get; set; }
		public virtual DateTime holidayStart { get; set; }
		public virtual DateTime holidayEnd { get; set; }
		public virtual ACTimezone acTimezoneId { get; set; }

		#endregion
	}
}
