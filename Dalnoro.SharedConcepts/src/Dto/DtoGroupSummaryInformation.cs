/*
 * Data contract for group summary data: a Title, a short Grp_No and an int BGrp_No, all
 * serialized.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoGroupSummaryInformation : DtoBase
    {
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public short Grp_No { get; set; }
        [DataMember]
        public int BGrp_No { get; set; }
    }
}
