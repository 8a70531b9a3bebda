/*
 * Carries request-selection criteria across service boundaries as a data contract. Every property
 * is a [DataMember], so DataContractSerializer writes and reads all of them by property name. The
 * class holds no logic. Criteria come as single values, id or code lists, paired From/To bounds
 * and nullable flags, and a caller may set only the ones it needs. The Summary region adds
 * defaults that hold for instances built in code.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;

namespace Dalnoro.SharedConcepts.WorkflowDefinitions
{
    /// <summary>
    /// No Name or Namespace is given, so the contract uses the class name and a namespace derived
    /// from the CLR namespace. Renaming either changes what peers must exchange.
    /// </summary>
    [DataContract]
    public class RequestFilter
    {
        /// <summary>
        /// No list here has an initializer, so each stays null until assigned.
        /// </summary>
        [DataMember]
        public List<int> EmployeeNumbers { get; set; }
        /// <summary>
        /// Holds a single employee number next to the EmployeeNumbers list. Nothing in this class
        /// checks that only one of them is set.
        /// </summary>
        [DataMember]
        public int? EmpNo { get; set; }
        [DataMember]
        public List<int> RequestIds { get; set; }
        [DataMember]
        public DateTime? SubmittingDateFrom { get; set; }
        [DataMember]
        public DateTime? SubmittingDateTo { get; set; }
        [DataMember]
        public List<short> CardNumbers { get; set; }
        [DataMember]
        public DateTime? StartDate { get; set; }
        /// <summary>
        /// StartDate, StartDateFrom and StartDateTo can all be set together; this class does not
        /// make them exclusive.
        /// </summary>
        [DataMember]
        public DateTime? StartDateFrom { get; set; }
        [DataMember]
        public DateTime? StartDateTo { get; set; }
        [DataMember]
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// Kept apart from the EndDate values, so a null-end condition can be sent without any
        /// date.
        /// </summary>
        [DataMember]
        public bool? EndDateIsNull { get; set; }
        [DataMember]
        public DateTime? EndDateFrom { get; set; }
        [DataMember]
        public DateTime? EndDateTo { get; set; }
        /// <summary>
        /// The hour, duration and move-up bounds are plain ints with no range checks here. From can
        /// exceed To, and negative values are accepted.
        /// </summary>
        [DataMember]
        public int? StartHourFrom { get; set; }
        [DataMember]
        public int? StartHourTo { get; set; }
        [DataMember]
        public int? EndHourFrom { get; set; }
        [DataMember]
        public int? EndHourTo { get; set; }
        [DataMember]
        public int? DurationFrom { get; set; }
        [DataMember]
        public int? DurationTo { get; set; }
        [DataMember]
        public List<int> SubmittedByEmployeeNumbers { get; set; }
        /// <summary>
        /// Approval state can be expressed three ways: this enum, IsFinalApprovedIsNull and
        /// IsFinalApproved.
        /// </summary>
        [DataMember]
        public FinalApprovedEnum? FinalApproved { get; set; }
        [DataMember]
        public bool? IsFinalApprovedIsNull { get; set; }
        [DataMember]
        public bool? IsFinalApproved { get; set; }
        [DataMember]
        public List<int> ApprovalByManagerEmployeeNumbers { get; set; }
        [DataMember]
        public bool? ApprovalDateIsNull { get; set; }
        [DataMember]
        public DateTime? ApprovalDateFrom { get; set; }
        [DataMember]
        public DateTime? ApprovalDateTo { get; set; }
        [DataMember]
        public List<int> OperationsIds { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public List<int> CurSectionCodes { get; set; }
        [DataMember]
        public int? MoveUpCntFrom { get; set; }
        [DataMember]
        public int? MoveUpCntTo { get; set; }
        [DataMember]
        public bool? IsWardenCheck { get; set; }
        /// <summary>
        /// Statuses are carried as raw bytes rather than enum values.
        /// </summary>
        [DataMember]
        public List<byte> RequestStatuses { get; set; }
        [DataMember]
        public List<byte> IoStatuses { get; set; }
        [DataMember]
        public List<int> DeviceWentIds { get; set; }
        [DataMember]
        public List<int> DeviceBackIds { get; set; }
        [DataMember]
        public bool? LocationStatus { get; set; }
        /// <summary>
        /// Cost bounds are doubles, unlike the integral bounds around them.
        /// </summary>
        [DataMember]
        public double? TransferCostFrom { get; set; }
        [DataMember]
        public double? TransferCostTo { get; set; }
        [DataMember]
        public short? IoTimeFrom { get; set; }
        [DataMember]
        public short? IoTimeTo { get; set; }
        [DataMember]
        public short? ToleranceFrom { get; set; }
        [DataMember]
        public short? ToleranceTo { get; set; }
        [DataMember]
        public List<ActionEnum> ActionList { get; set; }
        [DataMember]
        public List<int> ActionIds { get; set; }
        [DataMember]
        public bool? IsFirstTimeShift { get; set; }
        #region Ta'eed
        [DataMember]
        public List<int> TakerEmployeeNumbers { get; set; }
        [DataMember]
        public bool? TakerIsApproved { get; set; }
        [DataMember]
        public DateTime? TakerApprovedDateFrom { get; set; }
        [DataMember]
        public DateTime? TakerApprovedDateTo { get; set; }
        #endregion Ta'eed
        [DataMember]
        public List<int> EzReasonIds { get; set; }
        [DataMember]
        public List<int> ApplicationIds { get; set; }
        #region EzwDef
        [DataMember]
        public bool? AcceptCodeIsNullOrHasAValue { get; set; }
        [DataMember]
        public List<short> AcceptCodes { get; set; }
        #endregion EzwDef
        #region Summary
        [DataMember]
        public string GSearch { get; set; }
        /// <summary>
        /// An explicit null initializer, the same as the default for bool?.
        /// </summary>
        [DataMember]
        public bool? IsDaily { get; set; } = null;
        /// <summary>
        /// DataContractSerializer does not run property initializers, so a message that omits this
        /// member yields null, not false.
        /// </summary>
        [DataMember]
        public bool? IsVicarious { get; set; } = false;
        /// <summary>
        /// Being non-nullable, this flag always has a value and is false when absent from a
        /// message.
        /// </summary>
        [DataMember]
        public bool JustNotReceiptedRequests { get; set; } = false;
        #endregion Summary
    }
}
