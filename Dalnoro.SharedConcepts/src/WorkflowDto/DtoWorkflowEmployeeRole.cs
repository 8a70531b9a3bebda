/*
 * Carries one employee's workflow role across data-contract serialization: the employee and
 * section, the role, optional start and end dates, nullable permission flags, and lists of
 * actions, limit managers, and UnFree employees and sections.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.WorkflowDto
{
    [DataContract]
    public class DtoWorkflowEmployeeRole
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        public int SecNo { get; set; }

        [DataMember]
        public string SectionTitle { get; set; }

        [DataMember]
        public int RoleId { get; set; }

        [DataMember]
        public int? AccessDomain { get; set; }

        /// <summary>
        /// Either date may be absent, and nothing here requires StartDate to come before EndDate.
        /// </summary>
        [DataMember]
        public DateTime? StartDate { get; set; }
        [DataMember]
        public DateTime? EndDate { get; set; }


        /// <summary>
        /// Most flags are bool?, so each can be unset as well as true or false. ShowOvers is the
        /// only plain bool and defaults to false.
        /// </summary>
        [DataMember]
        public bool? ShowRequest { get; set; }
        [DataMember]
        public bool? ShowReview { get; set; }
        [DataMember]
        public int? LimitDays { get; set; }
        [DataMember]
        public bool? JustShift { get; set; }
        [DataMember]
        public bool ShowOvers { get; set; }
        [DataMember]
        public bool? SetNiabati { get; set; }
        [DataMember]
        public bool? SetConferment { get; set; }
        [DataMember]
        public bool? SetSubstitute { get; set; }
        [DataMember]
        public bool? PrintAccess { get; set; }

        /// <summary>
        /// None of these lists is initialized here, so each stays null unless a caller or the
        /// serializer fills it.
        /// </summary>
        [DataMember]
        public List<DtoWorkflowAction> Actions { get; set; }
        [DataMember]
        public List<DtoWorkflowEmployeeInfoWithRole> UnFreeEmployees { get; set; }
        [DataMember]
        public List<DtoSection> UnFreeSections { get; set; }
        [DataMember]
        public List<DtoWorkflowLimitManager> WorkflowLimitManager { get; set; }


    }
}
