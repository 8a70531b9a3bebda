/*
 * Data contract for a grade: Grade_No, a Title and a short Sequence value, all serialized.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoGrade : DtoBase
    {
        [DataMember]
        public int Grade_No { get; set; }
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public short Sequence { get; set; }
    }
}
