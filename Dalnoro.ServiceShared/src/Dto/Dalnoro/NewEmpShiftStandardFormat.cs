/*
 * Keeps one employee's assigned day value with its date held both as a Gregorian DateTime and as a
 * PersianDateTime, kept in step by the property setters.
 */
using System;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewEmpShiftStandardFormat 
    {
        private PersianDateTime _persianDate;
        private DateTime _date;

        public NewEmpShiftStandardFormat()
        {
            _persianDate = new PersianDateTime(DateTime.Now);
        }
        
        public long Emp_No { get; set; }
        public short DayAssignedValue { get; set; } 
        public DateTime Date 
        {
            get{ return _date; }
            // Setting Date rebuilds the Persian value from it, so PersianDate then reads the same
            // day.
            set
            {
                _date = value;
                _persianDate = new PersianDateTime(value);
            }
        }
        public PersianDateTime PersianDate 
        {
            get { return _persianDate; }
            // Setting PersianDate converts back to DateTime, so Date follows it.
            set
            {
                _persianDate = value;
                _date = _persianDate.ToDateTime();
            }
        }
    }
}
