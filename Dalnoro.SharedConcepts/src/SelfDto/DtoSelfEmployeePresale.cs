/*
 * Adds one boolean Presale flag to the inherited employee summary; it stays false until set
 * explicitly.
 */
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.SelfDto
{
    [DataContract]
    public class DtoSelfEmployeePresale : DtoSelfEmployeeSummaryInformation
    {
        public DtoSelfEmployeePresale()
        {
        }

        [DataMember]
        public bool Presale { get; set; }
    }

}
