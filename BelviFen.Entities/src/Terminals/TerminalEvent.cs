/*
 * Event reported by a terminal, with its time, action name, content, verify mode and owning
 * Terminal. iuser1–3 and cuser1–3 are spare int and string slots whose meaning is left to the code
 * that fills them.
 */
using System;

namespace BelviFen.Entities.Terminals
{
    [Serializable]
    public class TerminalEvent
    {
        public virtual int id
        {
            get;
            set;
        }

        public virtual DateTime occurtime
        {
            get;
            set;
        }

        public virtual string actionname
        {
            get;
            set;
        }

        public virtual string contentdata
        {
            get;
            set;
        }

        public virtual string verifymode
        {
            get;
            set;
        }

        public virtual int iuser1
        {
            get;
            set;
        }

        public virtual int iuser2
        {
            get;
            set;
        }

        public virtual int iuser3
        {
            get;
            set;
        }

        public virtual string cuser1
        {
            get;
            set;
        }

        public virtual string cuser2
        {
            get;
            set;
        }

        public virtual string cuser3
        {
            get;
            set;
        }

        /// <summary>
        /// Back-reference to the owning Terminal, whose eventList holds these events.
        /// </summary>
        public virtual Terminal terminal
        {
            get;
            set;
        }
    }
}
