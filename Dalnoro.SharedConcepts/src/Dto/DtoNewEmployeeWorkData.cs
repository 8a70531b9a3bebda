/*
 * Defines a three-level serializable summary of employee work data: an employee summary holds an
 * array of day summaries, and each day summary holds an array of data-file summaries plus its
 * error statuses. Unlike the calculation transfer objects, statuses and codes here are plain ints
 * and the date is a DateTime.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System;
    using System.Runtime.Serialization;
    using DalnoroDefinitions;

    [DataContract]
    public class DtoNewEmployeeWorkDataDataFileSummaryInfo
    {
        [DataMember]
        public int Time { get; set; }
        [DataMember]
        public int Status { get; set; }
        [DataMember]
        public int Duration { get; set; }
    }

    [DataContract]
    public class DtoNewEmployeeWorkDataDaySummaryInfo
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
        /// Nullable, so a missing value can be told apart from zero.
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
        public DtoNewEmployeeWorkDataDataFileSummaryInfo[] DataFiles { get; set; }
        /// <summary>
        /// Errors sit on each day, so one employee's summary can report problems on some days and
        /// not on others.
        /// </summary>
        [DataMember]
        public OperationResultStatus[] Errors { get; set; }
    }

    [DataContract]
    public class DtoNewEmployeeWorkDataSummaryInfo
    {
        [DataMember]
        public long Emp_No { get; set; }
        [DataMember]
        public int Sec_No { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Family { get; set; }
        [DataMember]
        public string SectionTitle { get; set; }
        /// <summary>
        /// Can be null or empty, and nothing here enforces one entry per day or any ordering.
        /// </summary>
        [DataMember]
        public DtoNewEmployeeWorkDataDaySummaryInfo[] DailyInformation { get; set; }
    }
}
