/*
 * Declares how an operation mode turns a list of employees and shared basic data into per-day
 * results, and the handler signature used for calculation events.
 */
using System;
using System.Collections.Generic;
using BelviFen.Entities.HR;
using BelviFen.Global.Core;
using BelviFen.BLL.Terminal;
using BelviFen.BLL.Attendance;
using BelviFen.Entities.Terminals;
using BelviFen.Entities.Attendance;
using BelviFen.BLL.System;
using BelviFen.Log;

namespace BelviFen.UI.AttAlgorithm
{
    public interface IOperationMode
    {
        /// <summary>
        /// Returns the per-day results calculated for the given employees.
        /// </summary>
        List<DayResult> DoCalculate(List<Employee> emps, BasicData basicData);
    }


    /// <summary>
    /// Handlers receive the raising object and a CalculateEventArgs for the event.
    /// </summary>
    [Serializable]
    public delegate void CalculateEventHandler(object sender, CalculateEventArgs e);
}
