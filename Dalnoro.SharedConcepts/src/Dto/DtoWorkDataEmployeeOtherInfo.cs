/*
 * Carries an employee number with display titles for grade, position, section and employee type,
 * serialized as a data contract.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoWorkDataEmployeeOtherInfo
    {
        [DataMember]
        public int Emp_No { get; set; }
        [DataMember]
        public string GradeTitle { get; set; }
        [DataMember]
        public string PositionTitle { get; set; }
        [DataMember]
        public string SectionTitle { get; set; }
        [DataMember]
        public string EmpTypeTitle { get; set; }
        /// <summary>
        /// NameFamily and FamilyName are separate members, each set independently.
        /// </summary>
        [DataMember]
        public string NameFamily { get; set; }
        [DataMember]
        public string FamilyName { get; set; }

    }
}
