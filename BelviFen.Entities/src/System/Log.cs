#region Using namespace
using System;

#endregion

namespace BelviFen.Entities.System
{
    /// <summary>
    /// class SYS_Log
    /// </summary>
    public class Log
    {
        /// <summary>
        /// Not marked [Serializable], unlike most entities here, so binary serialization of an
        /// object graph that includes it fails. OperateType and TableName are free strings with no
        /// fixed set of values.
        /// </summary>
        public Log()
        {
        }
        #region public class properties

        /// <summary>
        /// property Id
        /// </summary>
        public virtual int id { get; set; }

        /// <summary>
        /// property TableName
        /// </summary>
        public virtual string TableName { get; set; }

        /// <summary>
        /// property OperateType
        /// </summary>
        public virtual string OperateType { get; set; }

        /// <summary>
        /// property message
        /// </summary>
        public virtual string message { get; set; }

        /// <summary>
        /// property Operator
        /// </summary>
        public virtual string Operator { get; set; }

        /// <summary>
        /// property Log Date
        /// </summary>
        public virtual DateTime log_date { get; set; }
        #endregion
    }
}
