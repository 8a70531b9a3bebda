/*
 * Pairs an employee number with a list of detail records as a data contract; Details is null
 * unless a caller assigns it.
 */
namespace Dalnoro.SharedConcepts.SelfDto
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class DtoSelfEmployeePreSaleAssistant
    {
        [DataMember]
        public long PaEmpNo { get; set; }

        [DataMember]
        public List<DtoSelfEmployeePreSaleAssistantDetail> Details { get; set; }
    }
}
