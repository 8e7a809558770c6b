using System.Collections.Generic;

namespace BelviFen.DataSync
{
    /// <summary>
    /// One operation a zone's middleware reports: the table it touched ("employee",
    /// "employee_login", "personal_message", "personal_message2entity", "attendance_log"), its
    /// field values by name, and the operation's text as received (forwarded as it is to the
    /// employee's other zones).
    /// </summary>
    public class ZKTOperation
    {
        public string tableName { get; set; }
        public Dictionary<string, string> value { get; set; } = new Dictionary<string, string>();
        public string info { get; set; }
    }
}
