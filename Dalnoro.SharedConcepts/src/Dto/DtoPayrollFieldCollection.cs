/*
 * Serializable data contract that splits payroll field descriptions into two lists: counter fields
 * and timer fields.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoPayrollFieldCollection
    {
        [DataMember]
        public List<DtoPayrollFieldInfo> CounterFields { get; set; }

        [DataMember]
        public List<DtoPayrollFieldInfo> TimerFields { get; set; }
    }
}
