/*
 * Extends the employee summary data contract with an integer Emp_Date and a Cut_Reason text, both
 * serialized as data members.
 */
using System.Runtime.Serialization;


namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoEmployeeReemployment : DtoEmployeeSummaryInformation
    {
        public DtoEmployeeReemployment()
        {
        }

        [DataMember]
        public int Emp_Date { get; set; }
        [DataMember]
        public string Cut_Reason { get; set; }
    }
}
