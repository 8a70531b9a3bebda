/*
 * Group title and number, serialized by data contract through its two DataMember properties.
 */
using System.Runtime.Serialization;

namespace Dalnoro.Web.Models
{
    [DataContract]
    public class GroupSummaryInformationModel
    {
        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public short Grp_No { get; set; }
    }
}
