/*
 * Section number and title, serialized by data contract through its two DataMember properties.
 */
using System.Runtime.Serialization;

namespace Dalnoro.Web.Models
{
    [DataContract]
    public class SectionSummaryInformationModel
    {
        [DataMember]
        public int Sec_No { get; set; }

        [DataMember]
        public string Title { get; set; }
    }
}
