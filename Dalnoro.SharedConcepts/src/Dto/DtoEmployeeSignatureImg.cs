/*
 * Serializable data contract carrying one signature image as bytes, with a nullable employee
 * number.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoEmployeeSignatureImg
    {
        [DataMember]
        public int? Emp_No { get; set; }

        [DataMember]
        public byte[] WF_SignatureImg { get; set; }
    }
}
