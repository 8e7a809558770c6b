/*
 * Links one Message to one Zone through two virtual references.
 */
namespace BelviFen.Entities.Terminals
{
    public class MessageZone
    {
        public virtual Message message
        {
            get;
            set;
        }

        public virtual Zone zone
        {
            get;
            set;
        }
    }
}
