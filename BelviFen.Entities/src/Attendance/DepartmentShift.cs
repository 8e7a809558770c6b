/*
 * Represents one shift assignment to a department over a date range, which NoEndDate can leave
 * open-ended, and checks that range against other assignments. IsValid compares this record's
 * range with each record in sourceList and returns false if any rule is broken, while EndDate
 * gives a single comparable end for open ranges.
 */
using System;
using System.Collections.Generic;
using BelviFen.Entities.HR;

namespace BelviFen.Entities.Attendance
{
    [Serializable]
    public class DepartmentShift
    {



        /// <summary>
        /// property id
        /// </summary>
        public virtual int id
        {
            get;
            set;
        }

        /// <summary>
        /// property department
        /// </summary>
        public virtual Department department
        {
            get;
            set;
        }

        /// <summary>
        /// property shift
        /// </summary>
        public virtual Shift shift
        {
            get;
            set;
        }
        /// <summary>
        /// Porperty startDate
        /// </summary>
        public virtual DateTime startDate
        {
            get;
            set;
        }
        /// <summary>
        /// property endDate
        /// </summary>
        public virtual DateTime endDate
        {
            get;
            set;
        }
        public virtual bool NoEndDate
        {
            get;
            set;
        }
        /// <summary>
        /// property EndDate
        /// </summary>
        public virtual DateTime EndDate
        {
            get
            {
                // An open-ended record reports DateTime.MaxValue, so callers can compare ends
                // without checking NoEndDate; the stored endDate is ignored in that case.
                return NoEndDate ? DateTime.MaxValue : endDate;
            }
        }
        /// <summary>
        /// 数据修改时间
        /// </summary>
        public virtual DateTime modifyDate
        {
            get;
            set;
        }

        /// <summary>
        /// verify if the data which is setted is valid if all the set time are not overlapping
        /// </summary>
        /// <param name="sourceList">the list to be validated</param>
        /// <returns>return all the set time are not overlapping</returns>
        public bool IsValid(List<DepartmentShift> sourceList=null)
        {
            bool validFlag = true;
            // A bounded range must end strictly after it starts, or the record fails before any
            // comparison. sourceList should leave out this record, because under the rules below a
            // record always conflicts with itself.
            if ((NoEndDate == true || startDate < endDate))
            {
                sourceList = sourceList ?? new List<DepartmentShift>();
                // Each return leaves only the current lambda call, so the loop keeps running, but
                // validFlag never goes back to true.
                sourceList.ForEach(item =>
                {
                    // Two open-ended ranges always overlap.
                    if (NoEndDate && item.NoEndDate)
                    {
                        validFlag = false;
                        return;
                    }
                    if (NoEndDate || item.NoEndDate)
                    {
                        // With one side open, the open range conflicts with a bounded range that
                        // ends on or after the open range's start, equality included. Example: an
                        // open range from 10 May against 1–10 May is invalid, but against 1–9 May
                        // it is valid.
                        if (NoEndDate == true)
                        {
                            if (this.startDate <= item.endDate)
                            {
                                validFlag = false;
                                return;
                            }
                        }
                        else
                        {
                            if (item.startDate <= this.endDate)
                            {
                                validFlag = false;
                                return;
                            }
                        }
                    }
                    else
                    {
                        // For two bounded ranges a shared start or a shared end is a conflict;
                        // otherwise they conflict only on a strict overlap. Example: 1–5 against
                        // 5–9 passes, because this.endDate 5 > item.startDate 5 is false.
                        if (this.startDate == item.startDate || this.endDate == item.endDate)//方案一
                        {
                            validFlag = false;
                            return;
                        }
                        else
                        {
                            if (this.endDate < item.endDate)//前一种情况,最后一种情况
                            {
                                if (this.endDate > item.startDate)
                                {
                                    validFlag = false;
                                    return;
                                }
                            }
                            else
                            {
                                // Here this range ends after item's, so they conflict when item
                                // ends after this one starts.
                                if (item.endDate > this.startDate)//中间一种情况与前一种相反的情况
                                {
                                    validFlag = false;
                                    return;
                                }
                            }
                        }
                    }
                });
            }
            else
            {
                validFlag = false;
            }
            return validFlag;
        }
    }
}
