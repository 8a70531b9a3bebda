/*
 * Adds one short PayMethod value to the inherited employee summary, accepting any short without a
 * range check.
 */
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.SelfDto
{
    [DataContract]
    public class DtoSelfEmployeePayMethod : DtoSelfEmployeeSummaryInformation
    {
        public DtoSelfEmployeePayMethod()
        {
        }

        [DataMember]
        public short PayMethod { get; set; }
    }

}
