/*
 * Plain data holder for a photo record: terminal, employee pin and name, capture time and file
 * path, all as virtual properties.
 */
using System;

namespace BelviFen.UI.Terminal.AttPhotoManage
{
    public class PhotoEntity
    {
        public virtual Entities.Terminals.Terminal Ter { get; set; }

        public virtual string empPin { get; set; }

        public virtual string empName { get; set; }

        public virtual DateTime CapturedTime { get; set; }

        public virtual string FilePath { get; set; }
    }
}
