/*
 * Delivery record linking one Message to one Employee. readed is an int flag whose values this
 * class does not restrict.
 */
using System;

namespace BelviFen.Entities.Terminals
{
    /*****公共消息（发送给员工)*******/
    [Serializable]
    public class Message2Entity
    {
        public virtual int id
        {
            get;
            set;
        }

        public virtual BelviFen.Entities.HR.Employee employee
        {
            get;
            set;
        }

        public virtual Message message
        {
            get;
            set;
        }

        public virtual int readed
        {
            get;
            set;
        }
    }
}
