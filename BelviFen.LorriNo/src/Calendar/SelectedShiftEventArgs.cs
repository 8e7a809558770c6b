/*
 * Parses a comma-separated shift string into a timetable id and a pay-code description; a field
 * not found keeps 0 or an empty string.
 */
using System;

namespace BelviFen.LorriNo.Calendar
{
    public class SelectedShiftEventArgs : EventArgs
    {
        int timetable_id;
        string paycode_desc = string.Empty;

        public SelectedShiftEventArgs(string shiftInfo)
        {
            string[] arry = shiftInfo.Split(new char[] {','});

            // Any other part count leaves both defaults; int.Parse throws if the first part is not
            // an integer.
            if (arry.Length == 3)
            {
                timetable_id = int.Parse(arry[0]);

                // Only text after a single newline is kept: "7,Day\nSick,x" gives 7 and "Sick".
                string[] sub_arry = arry[1].Split('\n');

                if (sub_arry.Length == 2)
                {
                    paycode_desc = sub_arry[1];
                }
            }
        }
        public int TimetableID
        {
            get
            {
                return timetable_id;
            }
        }
        public string PaycedeName
        {
            get
            {
                return paycode_desc;
            }
        }
    }
}
