/*
 * Holds one stored template for an employee as raw bytes, with its index and enrollment
 * attributes. It is serialized as a data contract derived from DtoBase.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.SelfDto
{
    [DataContract]
    public class DtoSelfEmployeeTemplate : Dalnoro.SharedConcepts.Dto.DtoBase
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public int Emp_No { get; set; }
        /// <summary>
        /// DataContractSerializer writes a byte array as base64 text, and the array is held by
        /// reference, not copied.
        /// </summary>
        [DataMember]
        public byte[] BinaryData { get; set; }
        [DataMember]
        public Int16 TemplateIndex { get; set; }
        [DataMember]
        public Int16 EnrollType { get; set; }
        [DataMember]
        public Int16 EnrollStandard { get; set; }
        [DataMember]
        public Int16 ProducerNo { get; set; }

    }
}
