/*
 * Holds a number, a short day value and a date, keeping a Gregorian DateTime and its
 * PersianDateTime counterpart in step: setting either date property recomputes the other.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    using System;
    using MD.PersianDateTime;

    public class NewGrpShiftStandardFormat
    {
        /// <summary>
        /// Builds the Persian date from the default DateTime, so PersianDate already holds an
        /// object before Date is first set.
        /// </summary>
        public NewGrpShiftStandardFormat()
        {
            this.pPersianDate = new PersianDateTime(this.pDate);
        }

        private PersianDateTime pPersianDate;

        private DateTime pDate;

        private short pGrp_No;

        private short pDayAssignedValue;

        public short Grp_No
        {
            get { return this.pGrp_No; }
            set { this.pGrp_No = value; }
        }

        public short DayAssignedValue
        {
            get { return this.pDayAssignedValue; }
            set { this.pDayAssignedValue = value; }
        }

        public DateTime Date
        {
            get { return this.pDate; }
            set
            {
                this.pDate = value;
                this.pPersianDate = new PersianDateTime(value);
            }
        }

        public PersianDateTime PersianDate
        {
            get { return this.pPersianDate; }
            // Stores the given object and converts it back, so Date reflects the new value right
            // away.
            set
            {
                this.pPersianDate = value;
                this.pDate = this.pPersianDate.ToDateTime();
            }
        }
    }
}
