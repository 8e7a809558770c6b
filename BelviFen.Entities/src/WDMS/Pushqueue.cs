/*
 * Queued push item holding a destination, content and a stamp kept in cuser1.
 */
namespace BelviFen.Entities.WDMS
{
    public class Pushqueue
    {
        public virtual int id
        {
            get;
            set;
        }
        public virtual string Content
        {
            get;
            set;
        }
        public virtual string Destination
        {
            get;
            set;
        }
        public virtual string cuser1
        {
            get;
            set;
        }

        /// <summary>
        /// Builds one tab-separated line ending in CRLF. For example, Destination "D", Content "C"
        /// and a null cuser1 give "D\tC\tStamp=\r\n".
        /// </summary>
        public override string ToString()
        {
            return Destination + "\t" + Content + "\tStamp=" + (cuser1 == null ? "" : cuser1) + "\r\n";
        }
    }
}
