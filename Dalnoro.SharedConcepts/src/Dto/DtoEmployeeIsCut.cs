/*
 * Adds a Cut_Reason string to the employee summary data contract; it stays null unless set.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoEmployeeIsCut : DtoEmployeeSummaryInformation
    {
        [DataMember]
        public string Cut_Reason { get; set; }
    }
}
