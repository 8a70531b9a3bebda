/*
 * Serializable contract carrying one employee's calculated int totals, identified by Emp_No,
 * together with the errors and flags raised for that employee. No member is validated here, so any
 * range rule belongs to whoever fills it.
 */
using System.Runtime.Serialization;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoNewCalculationEmployeeHozour
    {
        [DataMember]
        public long Emp_No { get; set; }

        [DataMember]
        public DtoNewCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

        [DataMember]
        public int ShiftHozour { get; set; }

        [DataMember]
        public int ShiftHozourWithHourlyMission { get; set; }

        [DataMember]
        public int EzafeHozour { get; set; }

        [DataMember]
        public int EzafeNp { get; set; }

        [DataMember]
        public int Hozour { get; set; }

        [DataMember]
        public int HozourWithHourlyMission { get; set; }
    }
}
