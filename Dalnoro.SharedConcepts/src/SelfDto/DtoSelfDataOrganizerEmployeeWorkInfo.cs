/*
 * Groups an employee's identity and section with an array of per-day records and a list of
 * operation result statuses, so one object covers a span of days for one employee.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.SelfDto
{
    [DataContract]
    public class DtoSelfDataOrganizerEmployeeWorkInfo : Dalnoro.SharedConcepts.Dto.DtoBase
    {
        [DataMember]
        public Int32 Emp_No { get; set; }
        [DataMember]
        public long Pers_No { get; set; } 
        [DataMember]
        public string Name { get; set; } 
        [DataMember]
        public string Family { get; set; } 
        [DataMember]
        public Int32 Sec_No { get; set; } 
        [DataMember]
        public string SectionTitle { get; set; }
        /// <summary>
        /// The property name is the serialized member name, so changing its spelling breaks
        /// existing payloads.
        /// </summary>
        [DataMember]
        public DtoSelfDataOrganizerEmployeeDayInfo[] DaytInfo { get; set; }
        /// <summary>
        /// Not initialized here, so it is null until assigned.
        /// </summary>
        [DataMember]
        public List<OperationResultStatus> Errors { get; set; }
    }
}
