/*
 * Flat data contract of three integers: Emp_No, BranchCode and RemainCardexValue, with no base
 * type.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract()]
    public class DtoRemainKardexSummaryInformation
    {
        [DataMember()]
        public int Emp_No { get; set; }

        [DataMember]
        public int BranchCode { get; set; }

        [DataMember()]
        public int RemainCardexValue { get; set; }
    }
}
