/*
 * Keeps dated timetable entries, each pairing a DateTime with a timetable ID and name, in a
 * non-generic collection that stores them as objects and casts them back on read. Entries are kept
 * in insertion order and can be flattened into one string.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace BelviFen.LorriNo.Calendar
{
    public class clsAppC
    {
        public DateTime AppcDate;
        public string TimetableID;
        public string TimetableNname;
        public clsAppC(DateTime AppcDateIn,string timetableID, string timetableName)
        {
            AppcDate = AppcDateIn;
            this.TimetableID = timetableID;
            this.TimetableNname = timetableName;
        }
    }
    public class clsAppCContorl : CollectionBase
    {
        public clsAppCContorl() { }
        public void Add(clsAppC AppC)
        {
            this.List.Add(AppC);
        }
        public void Add(DateTime AppcDateIn,string shiftid,string shiftname)
        {
            this.List.Add(new clsAppC(AppcDateIn, shiftid, shiftname));
        }
        public void Remove(int intIndex)
        {
            // Out-of-range indexes are ignored silently rather than throwing.
            if (intIndex > -1 && intIndex < base.List.Count)
            {
                this.List.RemoveAt(intIndex);
            }
        }
        /// <summary>
        /// Unlike Remove, there is no bounds check, so a bad index throws from the underlying list.
        /// </summary>
        public clsAppC Item(int intIndex)
        {
            return (clsAppC)this.List[intIndex];
        }
        public int ListCount()
        {
            return this.List.Count;
        }
        /// <summary>
        /// Fields and entries are joined with no separators; each date gives 14 digits with a
        /// 24-hour time, and an empty collection returns an empty string.
        /// </summary>
        public override string ToString()
        {
            string strTmp;
            clsAppC oAppC;
            strTmp = string.Empty;
            for (int i = 0; i < this.List.Count; i++)
            {
                oAppC = (clsAppC)this.List[i];
                strTmp = strTmp + oAppC.AppcDate.ToString("yyyyMMddHHmmss");
                strTmp = strTmp + oAppC.TimetableID;
                strTmp = strTmp + oAppC.TimetableNname;
            }
            return strTmp;
        }
    }
}
