/*
 * Carries a date as event data; the constructor stores it once and SelectedDate exposes it
 * read-only.
 */
using System;

namespace BelviFen.LorriNo.Calendar
{
    public class SelectedDateChangedEventArgs : EventArgs
    {
        private DateTime pSelectedDate;

        public SelectedDateChangedEventArgs(DateTime dateSelected)
        {
            pSelectedDate = dateSelected;
        }

        public DateTime SelectedDate
        {
            get
            {
                return pSelectedDate;
            }
        }
    }
}
