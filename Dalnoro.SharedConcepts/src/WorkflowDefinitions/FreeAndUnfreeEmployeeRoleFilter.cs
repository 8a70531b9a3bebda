/*
 * Data contract of employee-role filter criteria. DataContractSerializer only serializes members
 * marked DataMember, so a new property needs the attribute.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDefinitions
{
    [DataContract]
    public class FreeAndUnfreeEmployeeRoleFilter
    {


        [DataMember]
        public bool GetFree { get; set; }
        /// <summary>
        /// Nullable, so it can stay unset; GetFree is a plain bool and is false unless set.
        /// </summary>
        [DataMember]
        public int? RoleIdEqual { get; set; }
        /// <summary>
        /// Lists are not initialized here and stay null until the sender assigns them.
        /// </summary>
        [DataMember]
        public List<int> EmpNos { get; set; }
        [DataMember]
        public string EmpNoLike { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Family { get; set; }
        [DataMember]
        public string FullName { get; set; }
        [DataMember]
        public List<int> Sec_No { get; set; }
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public int? WF_SpecialKartablEqual { get; set; }
        [DataMember]
        public int? ManagerEmp_No { get; set; }
        [DataMember]
        public List<int> EmployeeRoleIds { get; set; }
    }
}
