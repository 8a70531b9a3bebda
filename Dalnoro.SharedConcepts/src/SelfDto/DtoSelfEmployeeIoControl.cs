/*
 * Adds a single short IoControl value to the inherited employee summary as a serialized data
 * member.
 */
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.SelfDto
{
    [DataContract]
    public class DtoSelfEmployeeIoControl : DtoSelfEmployeeSummaryInformation
    {
        public DtoSelfEmployeeIoControl()
        {
        }

        [DataMember]
        public short IoControl { get; set; }
    }

}
