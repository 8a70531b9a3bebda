/*
 * Describes one day of an hourly calculation: its date as an int, calendar status, day type, a
 * short code, data files, the day's work parameters, and the flags and error statuses raised for
 * it.
 */
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

// ReSharper disable once CheckNamespace
namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoCalculationHourlyDayData
    {
        [DataMember]
        public int DatePersianInt { get; set; }

        [DataMember]
        public DayStatusCalenEnumeration CalendarDayStatusEnum { get; set; }

        [DataMember]
        public DayTypeEnumeration DayTypeEnum { get; set; }

        [DataMember]
        public short MorMamCode { get; set; }

        [DataMember]
        public DtoCalculationDataFile[] DataFiles { get; set; }

        [DataMember]
        public DtoCalculationHourlyDailyWorkParameter DailyWorkParameter { get; set; }

        [DataMember]
        public CalculationProcessFlags[] Flags { get; set; }

        /// <summary>
        /// These day-level statuses are separate from the DaySystemLevelErrors list kept in
        /// DtoCalculationErrorsAndFlags.
        /// </summary>
        [DataMember]
        public OperationResultStatus[] Errors { get; set; }
    }
}
