/*
 * Serializable transfer object holding one employee's work context for a single date, with both
 * day statuses and that day's data-file records.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System.Runtime.Serialization;
    using DalnoroDefinitions;

    public class DtoNewCalculationEmployeeDateWorkInfo
    {
        [DataMember]
        public long Emp_No { get; set; }
        [DataMember]
        public int Date { get; set; }
        [DataMember]
        public short MorMamCode { get; set; }
        [DataMember]
        public short Shift_No { get; set; }

        [DataMember]
        public DayStatusCalenEnumeration CalendarDayStatusEnum { get; set; }
        /// <summary>
        /// Nullable, unlike the calendar status, so it can be left unset.
        /// </summary>
        [DataMember]
        public DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum { get; set; }

        [DataMember]
        public DtoNewCalculationDataFile[] DataFiles { get; set; }
    }
}
