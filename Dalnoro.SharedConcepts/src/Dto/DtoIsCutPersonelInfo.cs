/*
 * Serializable data contract for an employee's cut status. IsCut is set independently and is not
 * computed from End_Date or Cut_Reason; End_Date, unlike Emp_Date, may be null.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoIsCutPersonelInfo
    {
        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public int Emp_Date { get; set; }

        [DataMember]
        public int? End_Date { get; set; }

        [DataMember]
        public string Cut_Reason { get; set; }

        [DataMember]
        public bool IsCut { get; set; }
    }
}
