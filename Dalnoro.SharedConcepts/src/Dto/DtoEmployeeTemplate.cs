/*
 * Data contract derived from DtoBase that holds one employee template as raw bytes, along with its
 * index and enroll fields; every property is serialized.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoEmployeeTemplate : DtoBase
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int Emp_No { get; set; }

        /// <summary>
        /// It is null unless set, and DataContractSerializer writes a byte array as base64.
        /// </summary>
        [DataMember]
        public byte[] BinaryData { get; set; }

        [DataMember]
        public short TemplateIndex { get; set; }

        [DataMember]
        public short EnrollType { get; set; }

        [DataMember]
        public short EnrollStandard { get; set; }

        [DataMember]
        public short ProducerNo { get; set; }
    }
}
