/*
 * Holds a branch's calendar day and its day status, keeping a Gregorian date and a Persian date in
 * step: setting either property recomputes the other.
 */
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;

namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewCalendarStandardFormat
    {
        private PersianDateTime persianDate;
        private DateTime date;

        #region properties ...

        public NewCalendarStandardFormat()
        {
            // At this point Date still returns default(DateTime), so the Persian date starts as
            // the conversion of that default value until Date or PersianDate is assigned.
            persianDate = new PersianDateTime(Date);
        }

        public int BranchCode { get; set; }

        public DayStatusCalenEnumeration DayStatus { get; set; }

        public DateTime Date
        {
            get { return date; }
            set
            {
                date = value;
                this.persianDate = new PersianDateTime(value);
            }
        }

        public PersianDateTime PersianDate
        {
            get { return persianDate; }
            set
            {
                persianDate = value;
                date = persianDate.ToDateTime();
            }
        }

        #endregion
    }
}
