/*
 * Message entity holding a validity window, title and content, the sending employee, zone links
 * and per-employee delivery records. Its Equals compares only the message's own scalar fields.
 */
using System;
using System.Collections.Generic;

namespace BelviFen.Entities.Terminals
{
    [Serializable]
    public class Message : IEquatable<Message>
    {
        public virtual int id
        {
            get;
            set;
        }

        public virtual int code
        {
            get;
            set;
        }

        public virtual int message_type
        {
            get;
            set;
        }

        public virtual long middle_message_id
        {
            get;
            set;
        }

        public virtual DateTime start_time
        {
            get;
            set;
        }

        public virtual DateTime end_time
        {
            get;
            set;
        }

        public virtual string title
        {
            get;
            set;
        }

        public virtual string content
        {
            get;
            set;
        }

        public virtual BelviFen.Entities.HR.Employee employee
        {
            get;
            set;
        }

        public virtual IList<Zone> zoneList
        {
            get;
            set;
        }

        public virtual IList<Message2Entity> msgEntityList
        {
            get;
            set;
        }

        public virtual Zone zone
        {
            get;
            set;
        }

        /// <summary>
        /// Compares id, code, middle_message_id, both times, title and content with ==. Strings
        /// compare by value, so two null titles match. message_type counts only while the global
        /// IsAndroid flag is false, so the same two messages can be equal under one setting and
        /// unequal under the other. The employee, zone, zoneList and msgEntityList never affect the
        /// result.
        /// </summary>
        public bool Equals(Message message)
        {
            bool equalsFlag = true;
            if (id != message.id ||
                  code != message.code || 
                  middle_message_id != message.middle_message_id ||
                  start_time != message.start_time || 
                  end_time != message.end_time || 
                  title != message.title || 
                  content != message.content )
            {
                equalsFlag = false;
            }
            if( BelviFen.Global.Core.GlobaVaribles.IsAndroid == false && message_type != message.message_type )
            {
                equalsFlag = false;
            }
            return equalsFlag;
        }
    }
}
