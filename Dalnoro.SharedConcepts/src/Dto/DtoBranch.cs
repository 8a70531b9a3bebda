/*
 * Carries one branch's contact details, manager and head-office flag across a data-contract
 * boundary, optionally with its related cards, gates, services, users, groups and shifts. The
 * DataContractSerializer writes only the members marked DataMember.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoBranch : DtoBase
    {
        [DataMember]
        public int BranchCode { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Address { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string Tel { get; set; }

        [DataMember]
        public string Fax { get; set; }

        [DataMember]
        public string Mobile { get; set; }

        /// <summary>
        /// This is nullable, so a branch can be sent without a manager employee number.
        /// </summary>
        [DataMember]
        public int? ManagerEmp_No { get; set; }

        [DataMember]
        public bool IsHeadOffice { get; set; }

        #region Include
        /// <summary>
        /// These collections stay null unless a caller fills them, so consumers must check before
        /// iterating.
        /// </summary>
        [DataMember]
        public List<DtoBranchCard> BranchCards { get; set; }

        [DataMember]
        public List<DtoGate> Gates { get; set; }

        [DataMember]
        public List<DtoService> Services { get; set; }

        [DataMember]
        public List<DtoUser> Users { get; set; }

        [DataMember]
        public List<DtoGroup> Groups { get; set; }

        [DataMember]
        public List<DtoShift> Shifts { get; set; }
        #endregion
    }
}
