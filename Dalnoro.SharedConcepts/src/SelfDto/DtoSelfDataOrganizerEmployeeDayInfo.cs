/*
 * Carries one day for an employee: the date, calendar status, an optional work program, shift,
 * data files and two flags. It is serialized as a data contract derived from DtoBase and is
 * grouped into arrays by DtoSelfDataOrganizerEmployeeWorkInfo.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.SelfDto
{
    [DataContract]
    public class DtoSelfDataOrganizerEmployeeDayInfo : Dalnoro.SharedConcepts.Dto.DtoBase
    {
        [DataMember]
        public DateTime Date { get; set; }
        [DataMember]
        public DayStatusCalenEnumeration CalenDayStatus { get; set; }
        /// <summary>
        /// Nullable, so "no work program" stays distinct from every enum value.
        /// </summary>
        [DataMember]
        public DayStatusEmployeeWorkProgramEnumeration? WorkProgram { get; set; }
        [DataMember]
        public DtoSelfDataOrganizerShiftInfo Shift { get; set; }
        /// <summary>
        /// Nullable as well, so a missing code is not confused with zero.
        /// </summary>
        [DataMember]
        public Int16? MorMamCode { get; set; } 
        /// <summary>
        /// Not initialized here, so it may be null as well as empty.
        /// </summary>
        [DataMember]
        public DtoSelfDataFile[] DataFiles { get; set; }
        [DataMember]
        public bool IsNotEmployee { get; set; }
        [DataMember]
        public bool IsRemzan { get; set; }
    }
}
