/*
 * Records one dated row of hourly pay under a FormulaResult: the round-in and round-out times, the
 * minutes, the rounded hours, the hourly rate and the amount.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using BelviFen.Entities.HR;

namespace BelviFen.Entities.Payroll
{
    [Serializable]
    public class FormulaResultHourlyDetail : IEquatable<FormulaResultHourlyDetail>
    {
        public virtual int Id { get; set; }

        public virtual int WorkCode { get; set; }

        public virtual DateTime Date { get; set; }

        /// <summary>
        /// Both round times are nullable, so a row can exist without a recorded in or out time.
        /// </summary>
        public virtual DateTime? RoundIn { get; set; }

        public virtual DateTime? RoundOut { get; set; }

        public virtual double Minutes { get; set; }

        public virtual double RoundHours { get; set; }

        /// <summary>
        /// 时薪
        /// </summary>
        public virtual decimal HourlyPayment { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        public virtual decimal Amount { get; set; }

        public virtual FormulaResult FormulaResult { get; set; }

        /// <summary>
        /// Equality is by Id only and ignores the times and amounts, so two rows with Id 0 are
        /// equal.
        /// </summary>
        public bool Equals(FormulaResultHourlyDetail other)
        {
            if (other == null)
            {
                return false;
            }
            if (this.Id != other.Id)
            {
                return false;
            }  
            return true;
        }
    }
}
