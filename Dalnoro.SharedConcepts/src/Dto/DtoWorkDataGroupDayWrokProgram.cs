/*
 * Describes one day of a group's work program, and the shift that day uses, as serializable DTOs.
 * The day carries an int date, a day type, a calendar status, an optional work program status and
 * any system-level errors. Its shift summary holds the shift number, title and type, plus times
 * stored as ints.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;

using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoWorkDataGroupDayWrokProgram
    {
        /// <summary>
        /// Nothing here initialises this array, so it stays null unless the sender sets it.
        /// </summary>
        [DataMember]
        public OperationResultStatus[] SystemLevelErrors { get; set; }

        [DataMember]
        public int DatePersianInt { get; set; }


        [DataMember]
        public DayTypeEnumeration DayTypeEnum { get; set; }

        [DataMember]
        public DayStatusCalenEnumeration CalendarDayStatusEnum { get; set; }

        /// <summary>
        /// This is nullable, so a day can lack a work program status while still having a day type
        /// and a calendar status.
        /// </summary>
        [DataMember]
        public DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum { get; set; }

        [DataMember]
        public DtoWorkDataShiftInfoSummary Shift { get; set; }
    }

    [DataContract]
    public class DtoWorkDataShiftInfoSummary
    {
        [DataMember]
        public Int16 Shift_No { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public Int16 Shift_Type { get; set; }

        [DataMember]
        public int Start_Time { get; set; }

        [DataMember]
        public int End_Time { get; set; }

        [DataMember]
        public int Shift_Time { get; set; }

        [DataMember]
        public int Shift_Length { get; set; }

        [DataMember]
        public int AddedDay { get; set; }
    }
}
