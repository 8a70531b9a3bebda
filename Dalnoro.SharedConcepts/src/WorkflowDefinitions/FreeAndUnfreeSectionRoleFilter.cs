/*
 * Data contract of section-role filter criteria: section-number list and pattern, title, flag and
 * role ids.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDefinitions
{
    [DataContract]
    public class FreeAndUnfreeSectionRoleFilter
    {


        /// <summary>
        /// Not initialized, so it is null until assigned.
        /// </summary>
        [DataMember]
        public List<int> SecNo { get; set; }


        [DataMember]
        public string SecNoLike { get; set; }


        [DataMember]
        public string Title { get; set; }


        [DataMember]
        public bool GetFree { get; set; }


        [DataMember]
        public List<int> EmployeeRoleIds { get; set; }
    }
}
