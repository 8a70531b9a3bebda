/*
 * Service title and number, serialized by data contract; only DataMember-marked properties take
 * part.
 */
using System.Runtime.Serialization;

namespace Dalnoro.Web.Models
{
    [DataContract]
    public class ServiceSummaryInformationModel
    {
        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public int ServiceNumber { get; set; }
    }
}
