/*
 * Holds serializable search criteria for employee shifts: a list of employee numbers and a date
 * range whose ends can each stay unset.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class EmpShiftFilter
    {
        [DataMember]
        public List<long> EmployeeNumbers { get; set; }
        [DataMember]
        public DateTime? DateFrom { get; set; }
        [DataMember]
        public DateTime? DateTo { get; set; }
    }
}
