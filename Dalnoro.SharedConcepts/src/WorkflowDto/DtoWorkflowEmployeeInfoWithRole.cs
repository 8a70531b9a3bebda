/*
 * Carries one employee's workflow record, including a nullable role id, as a DataContract type.
 * Every property is a DataMember, so each one is serialized under its own name, and the class
 * holds no logic of its own.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDto
{
    [DataContract]
    public class DtoWorkflowEmployeeInfoWithRole
    {
        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Family { get; set; }

        [DataMember]
        public int Sec_No { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public int? Pos_No { get; set; }

        [DataMember]
        public int? WF_SpecialKartabl { get; set; }

        [DataMember]
        public int? ManagerEmp_No { get; set; }

        [DataMember]
        public short? Grp_No { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public byte Gender { get; set; }

        [DataMember]
        public long Pers_No { get; set; }

        /// <summary>
        /// Nullable, so an employee with no role serializes with this member null rather than zero.
        /// </summary>
        [DataMember]
        public int? EmployeeRoleId { get; set; }
    }
}
