/*
 * Defines the progress arguments and an abstract base for attendance calculation runs. A subclass
 * reports its Total, moves the protected empIndex forward, and calls CallCalculating and
 * CallCalculated around each employee it handles. Each public event wraps a protected backing
 * event through custom add and remove accessors. Outside code can subscribe and unsubscribe, but
 * only this class and its subclasses can raise the events.
 */
using System;
using BelviFen.Entities.HR;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.Terminals;

namespace BelviFen.UI.AttAlgorithm
{
    [Serializable]
    public class CalculateEventArgs : EventArgs
    {
        /// <summary>
        /// Count of employees in the current run, carried in every event raised by the operation
        /// modes.
        /// </summary>
        public int Total { get; set; }
        public int EmpIndex { get; set; }
    }

    public abstract class BaseOperate
    {
        public abstract int Total
        { get; }

        /// <summary>
        /// Zero-based position of the employee being handled; subclasses reset it at the start of a
        /// run and increment it after each employee.
        /// </summary>
        protected int empIndex = 0;

        public int EmpIndex
        {
            get
            {
                return empIndex;
            }
        }

        protected event CalculateEventHandler callbackCalculating;

        public event CalculateEventHandler CallbackCalculating
        {
            add
            {
                this.callbackCalculating += value;
            }
            remove
            {
                this.callbackCalculating -= value;
            }
        }

        /// <summary>
        /// The null check matters: raising an event that has no subscribers would throw
        /// NullReferenceException. Handlers run synchronously before calculation continues.
        /// </summary>
        protected void CallCalculating(object sender, CalculateEventArgs e)
        {
            if (this.callbackCalculating != null)
            {
                this.callbackCalculating(sender, e);
            }
        }

        /// <summary>
        /// Backing store for CallbackCalaulated, raised through CallCalculated once an employee is
        /// finished.
        /// </summary>
        protected event CalculateEventHandler callbackCalaulated;

        public event CalculateEventHandler CallbackCalaulated
        {
            add
            {
                this.callbackCalaulated += value;
            }
            remove
            {
                this.callbackCalaulated -= value;
            }
        }

        protected void CallCalculated(object sender, CalculateEventArgs e)
        {
            if (this.callbackCalaulated != null)
            {
                this.callbackCalaulated(sender, e);
            }
        }

    }


}
