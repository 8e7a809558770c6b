/*
 * Carries the punch-download choice: everything, an explicit time range, or neither.
 */
using System;

namespace BelviFen.BLL.Terminal
{
    public class DownloadMode
    {
        public bool DownloadAll { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
    }
}
