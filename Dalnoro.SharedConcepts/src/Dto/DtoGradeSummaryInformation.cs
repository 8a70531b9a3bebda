/*
 * Data contract for grade summary data. It has the same three serialized members as DtoGrade:
 * Grade_No, Title and Sequence.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoGradeSummaryInformation : DtoBase
    {
        [DataMember]
        public int Grade_No { get; set; }
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public short Sequence { get; set; }
    }
}
