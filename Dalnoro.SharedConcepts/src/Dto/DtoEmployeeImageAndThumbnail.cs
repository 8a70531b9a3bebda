/*
 * Serializable data contract pairing an employee number with two separate byte arrays: a full
 * image and its thumbnail.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoEmployeeImageAndThumbnail
    {
        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public byte[] Img { get; set; }

        [DataMember]
        public byte[] ThumbnailImg { get; set; }
    }
}
