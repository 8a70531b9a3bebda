/*
 * Carries one section's data across a serialization boundary as a data contract, with no logic of
 * its own. Only properties marked DataMember are written and read by the DataContractSerializer.
 * Scalar keys such as BranchCode and RadehId sit beside the nested Branch and Radeh objects, and
 * nothing here keeps the two in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoSection : DtoBase
    {
        #region Data Members

        [DataMember]
        public int Sec_No { get; set; }

        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// DefaultValue is only metadata. It does not assign the value, so a new instance still
        /// starts with LocalTel null.
        /// </summary>
        [DefaultValue("")]
        [DataMember]
        public string LocalTel { get; set; }

        [DataMember]
        public int? TFather { get; set; }

        [DataMember]
        public int? ManagerEmp_No { get; set; }

        /// <summary>
        /// Likewise BranchCode starts at 0, not 1, unless a caller or the deserializer sets it.
        /// </summary>
        [DefaultValue(1)]
        [DataMember]
        public int BranchCode { get; set; }

        /// <summary>
        /// The nullable workflow flags keep null as a third state apart from true and false.
        /// </summary>
        [DefaultValue(null)]
        [DataMember]
        public bool? WF_SetManager { get; set; }

        [DefaultValue(null)]
        [DataMember]
        public bool? WF_SetConferment { get; set; }

        [DefaultValue(null)]
        [DataMember]
        public int? WF_SubstituteEmp_No { get; set; }

        [DefaultValue(null)]
        [DataMember]
        public int? WF_LimitOverTime { get; set; }

        [DataMember]
        public int RadehId { get; set; }

        [DataMember]
        public bool WF_CBA { get; set; }

        [DataMember]
        public bool ShiftAccess { get; set; }

        [DataMember]
        public int? WF_ParallelApproveEmp_No { get; set; }

        [DataMember]
        public string ParallelApproveFullName { get; set; }

        [DataMember]
        public DateTime? WF_ParallelApproveStartDate { get; set; }

        [DataMember]
        public bool WF_SetNiabati { get; set; }

        [DataMember]
        public string CSec_No { get; set; }

        [DataMember]
        public string Address { get; set; }

        [DataMember]
        public int? EmployeeRoleId { get; set; }

        /// <summary>
        /// ParentSection nests a whole DtoSection, so serializing one section also serializes every
        /// filled-in ancestor.
        /// </summary>
        [DataMember]
        public DtoSection ParentSection { get; set; }

        [DataMember]
        public DtoBranch Branch { get; set; }

        [DataMember]
        public DtoRadeh Radeh { get; set; }

        [DataMember]
        public bool? PrintAccess { get; set; }

        /// <summary>
        /// The class never creates this list, so Gates stays null until something assigns it.
        /// </summary>
        [DataMember]
        public List<DtoGate> Gates { get; set; }

        #endregion
    }
}
