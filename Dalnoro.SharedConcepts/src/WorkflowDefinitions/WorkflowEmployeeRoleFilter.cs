/*
 * Data contract for workflow employee-role queries. It holds id and employee-number lists and text
 * patterns, and gives start and end dates as an exact value plus From and To bounds.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDefinitions
{
    [DataContract]
    public class WorkflowEmployeeRoleFilter
    {

        [DataMember]
        public List<int> Ids { get; set; }
        /// <summary>
        /// Separate from EmployeeNumbers, so both lists can be sent together.
        /// </summary>
        [DataMember]
        public List<int> ExcludedEmployeeNumbers { get; set; }

        [DataMember]
        public List<int> EmployeeNumbers { get; set; }

        [DataMember]
        public string FullNameLike { get; set; }

        [DataMember]
        public string SectionTitleLike { get; set; }

        /// <summary>
        /// Each date member is a nullable DateTime and can be left unset on its own.
        /// </summary>
        [DataMember]
        public DateTime? StartDateFrom { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public DateTime? StartDateTo { get; set; }

        [DataMember]
        public DateTime? EndDateFrom { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }

        [DataMember]
        public DateTime? EndDateTo { get; set; }

        [DataMember]
        public List<int> RoleIds { get; set; }
    }
}
