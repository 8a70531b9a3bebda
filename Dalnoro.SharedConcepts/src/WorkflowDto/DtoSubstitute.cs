/*
 * Data-contract record for one substitution: the manager's and the substitute's employee numbers
 * and names, a start and end date, an active flag, and nullable admin, section and En fields.
 * Every property is a data member, so all of them are serialized.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDto
{
    [DataContract()]
    public class DtoSubstitute
    {
        [DataMember()]
        public int SubstituteId { get; set; }

        [DataMember()]
        public int ManagerEmp_No { get; set; }

        [DataMember()]
        public string ManagerFullName { get; set; }

        [DataMember()]
        public int SubstituteEmp_No { get; set; }

        [DataMember()]
        public string SubstituteFullName { get; set; }

        [DataMember()]
        public DateTime StartDate { get; set; }

        [DataMember()]
        public DateTime EndDate { get; set; }

        [DataMember()]
        public bool IsActive { get; set; }

        /// <summary>
        /// Nullable, so an unset value stays distinct from false when serialized.
        /// </summary>
        [DataMember()]
        public bool? InsertByAdmin { get; set; }

        [DataMember()]
        public int? SecNo { get; set; }

        [DataMember()]
        public string SecTitle { get; set; }

        [DataMember()]
        public int? En { get; set; }

        [DataMember()]
        public string EmployeeFullName { get; set; }

    }
}
