/*
 * Data-contract shape that pairs a title with an employee type number; both properties are
 * serialized members.
 */
using System.Runtime.Serialization;

namespace Dalnoro.Web.Models
{
    [DataContract]
    public class EmpTypeSummaryInformationModel
    {
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public int EmpType_No { get; set; }
    }
}
