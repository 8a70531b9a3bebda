/*
 * Pairs an employee number with a boolean Status, both serialized as data members.
 */
namespace Dalnoro.SharedConcepts.SelfDto
{
    using System.Runtime.Serialization;

    [DataContract]
    public class DtoSelfEmployeePreSaleAssistantDetail
    {
        [DataMember]
        public long EmpNo { get; set; }
        [DataMember]
        public bool Status { get; set; }
    }

}
