/*
 * Describes one employee day for a data contract: the date, calendar status, shift and its times,
 * flags, data file summaries and error statuses.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// DataContract serialization is opt-in, so only members marked DataMember, here every
    /// property, are written.
    /// </summary>
    [DataContract]
    public class DtoEmployeeWorkDataDaySummaryInfo
    {
        [DataMember]
        public DateTime Date { get; set; }
        [DataMember]
        public int CalendarDayStatus { get; set; }
        [DataMember]
        public int Shift_No { get; set; }
        [DataMember]
        public int StartTime { get; set; }
        [DataMember]
        public int EndTime { get; set; }
        [DataMember]
        public int AddedDay { get; set; }
        [DataMember]
        public int MorMamCode { get; set; }
        [DataMember]
        public bool DailyOverType { get; set; }
        /// <summary>
        /// Nullable, so an absent value serializes as null instead of zero.
        /// </summary>
        [DataMember]
        public int? OverValue1 { get; set; }
        [DataMember]
        public int? OverValue2 { get; set; }
        [DataMember]
        public bool IsNotEmployee { get; set; }
        [DataMember]
        public bool IsRamezan { get; set; }
        [DataMember]
        public DtoEmployeeWorkDataDataFileSummaryInfo[] DataFiles { get; set; }
        /// <summary>
        /// Neither array is initialized, so each reads null until assigned.
        /// </summary>
        [DataMember]
        public DalnoroDefinitions.OperationResultStatus[] Errors { get; set; }
    }
}
