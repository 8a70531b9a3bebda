/*
 * One day of an hourly calculation result, holding an integer date, calendar status and day type
 * enums, MorMamCode, the day's data files and its work figures.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using System.ServiceModel;
    using System.Runtime.Serialization;

    [DataContract]
    public class DtoNewCalculationHourlyDayData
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
        public DtoNewCalculationDataFile[] DataFiles { get; set; }

        [DataMember]
        public DtoNewCalculationHourlyDailyWorkParameter DailyWorkParameter { get; set; }

        /// <summary>
        /// Unlike the other records, a day keeps its Flags and Errors as two separate arrays, and
        /// either may be null.
        /// </summary>
        [DataMember]
        public CalculationProcessFlags[] Flags { get; set; }

        [DataMember]
        public OperationResultStatus[] Errors { get; set; }
    }
}
