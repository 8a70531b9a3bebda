/*
 * Data contract pairing an optional Emp_No with the raw bytes of Img.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoEmployeeImage
    {
        [DataMember]
        public int? Emp_No { get; set; }
        [DataMember]
        public Byte[] Img { get; set; }
    }
}
