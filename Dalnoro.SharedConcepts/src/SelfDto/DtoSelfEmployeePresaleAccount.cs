/*
 * Adds a SelfPresalePassword string to the inherited employee summary; it is null until assigned
 * and serialized as a data member.
 */
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.SelfDto
{
    [DataContract]
    public class DtoSelfEmployeePresaleAccount : DtoSelfEmployeeSummaryInformation
    {
        public DtoSelfEmployeePresaleAccount()
        {
        }

        [DataMember]
        public string SelfPresalePassword { get; set; }
    }

}
