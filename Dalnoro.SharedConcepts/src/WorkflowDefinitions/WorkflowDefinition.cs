using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDefinitions
{
    #region Request
    /// <summary>
    /// Members are serialized by name, so renaming one breaks clients still sending the old name;
    /// reordering changes only the implicit numeric values.
    /// </summary>
    [DataContract]
    public enum RequestSortEnumeration
    {
        [EnumMember]
        RequestId,
        [EnumMember]
        EmployeeNumber,
        [EnumMember]
        SubmittingDate,
        [EnumMember]
        CardNumbers,
        [EnumMember]
        StartDate,
        [EnumMember]
        EndDate,
        [EnumMember]
        StartHour,
        [EnumMember]
        EndHour,
        [EnumMember]
        Duration,
        [EnumMember]
        SubmittedByEmployeeId,
        [EnumMember]
        IsFinalApproved,
        [EnumMember]
        ApprovalByManagerEmployeeNumber,
        [EnumMember]
        ApprovalDate,
        [EnumMember]
        OperationsId,
        [EnumMember]
        Description,
        [EnumMember]
        CurrentEmployeeNumber,
        [EnumMember]
        AcceptCode,
        [EnumMember]
        CurrentSection,
        [EnumMember]
        MoveUpCount,
        [EnumMember]
        IsWardenCheck,
        [EnumMember]
        RequestStatus,
        [EnumMember]
        IoStatus,
        [EnumMember]
        LocationStatus,
        [EnumMember]
        TransferCost,
        [EnumMember]
        IoTime,
        [EnumMember]
        Tolerance,
        [EnumMember]
        ActionId,
        [EnumMember]
        IsFirstTimeShift,
        [EnumMember]
        TakerEmployeeNumber,
        [EnumMember]
        TakerIsApproved,
        [EnumMember]
        TakerApprovedDate,
        [EnumMember]
        EzReasonId,
        [EnumMember]
        ApplicationId,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        ApprovalByManagerEmpNo = 33,
        [EnumMember]
        CardNo = 34,
        [EnumMember]
        CurEmpNo = 35,
        [EnumMember]
        CurSection = 36,
        [EnumMember]
        EmpNo = 37,
        [EnumMember]
        MoveUpCnt = 38,
        [EnumMember]
        TakerEmpNo = 39
    }

    /// <summary>
    /// Categories used to group request counts; a value not listed here fails to deserialize on the
    /// receiving side.
    /// </summary>
    [DataContract]
    public enum RequestStatisticsType
    {
        [EnumMember]
        TurnOver,
        [EnumMember]
        MoveUp,
        [EnumMember]
        InProgress,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        WorkflowCard = 3,
        [EnumMember]
        WorkflowSection = 4,
        [EnumMember]
        WorkflowTemplate = 5
    }

    /// <summary>
    /// Not a data contract, so it is not serialized by name; the short underlying type means the
    /// numeric values are what get stored and compared, so existing numbers must not be renumbered.
    /// </summary>
    public enum RequestStatusEnum : short
    {
        /// <summary>
        /// -1 is a filter value meaning every status and lies outside the real statuses 0 to 6.
        /// </summary>
        All = -1,
        InProgress = 0,
        Approve = 1,
        Reject = 2,
        Expire = 3,
        MoveUp = 4,
        /// <summary>
        /// Value 5 is skipped; adding a member without an explicit number would take 7, not 5.
        /// </summary>
        Review = 6
    }
    #endregion
    #region Role
    /// <summary>
    /// Roles travel by name over the service, so both ends must share the same member set.
    /// </summary>
    [DataContract]
    public enum RoleEnumeration
    {
        [EnumMember]
        Admin,
        [EnumMember]
        Manager,
        [EnumMember]
        SpecialKartabl,
        [EnumMember]
        Conferment,
        [EnumMember]
        Warden,
        [EnumMember]
        SentencePrinter,
        [EnumMember]
        Clerical,
        [EnumMember]
        Substitute,
        [EnumMember]
        ParallelKartabl,
        [EnumMember]
        ParallelSectionKartabl,
        [EnumMember]
        Superseded,
        // The names the workflow helpers and data layer use; their numbers are new (stored rows carry no such numbers yet).
        [EnumMember]
        LimitedManager,
        [EnumMember]
        Proxy,
        [EnumMember]
        ParallelApprove,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Administrator = 14,
        [EnumMember]
        All = 15,
        [EnumMember]
        DelegateSectionAuthority = 16,
        [EnumMember]
        EditRequest = 17,
        [EnumMember]
        Employee = 18,
        [EnumMember]
        Inspector = 19,
        [EnumMember]
        LimitManager = 20,
        [EnumMember]
        Niabat = 21,
        [EnumMember]
        OfficeWorker = 22,
        [EnumMember]
        OperatorRole_Employee = 23,
        [EnumMember]
        Parallel = 24,
        [EnumMember]
        RequestorDefaultRole = 25,
        [EnumMember]
        ResponsibleForPrintingOfRulings = 26,
        [EnumMember]
        Supervisor = 27,
        [EnumMember]
        SystemManager = 28,
        [EnumMember]
        SystemUserFilteredByEmpOrgUnit = 29,
        [EnumMember]
        WorkCircleAdmin = 30,
        [EnumMember]
        clrkDayKhlafMoafDaily = 31,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Alternate = 32,
        [EnumMember]
        Bayegani = 33,
        [EnumMember]
        CardAutomationSpecialKartabl = 34,
        [EnumMember]
        Legal = 35,
        [EnumMember]
        NoeKarmandIsArmaniOrMovaghat = 36,
        [EnumMember]
        Operator = 37,
        [EnumMember]
        Secretary = 38,
        [EnumMember]
        SystemAdmin = 39,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        تاییدیWF_موازی_بخش_دسترسی_داشته = 40,
        [EnumMember]
        تاییدیWF_موازی_دسترسی_داشته = 41,
        [EnumMember]
        قائم_مقام = 42
    }
    #endregion
    #region Substitute
    [DataContract]
    public enum SubstituteSortEnumeration
    {
        [EnumMember]
        SubstituteId,
        [EnumMember]
        StartDate,
        [EnumMember]
        EndDate,
        [EnumMember]
        IsActive,
        [EnumMember]
        SecTitle,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        SubstituteEmp_No = 5
    }
    #endregion
    #region WorkflowAction
    [DataContract]
    public enum WorkflowActionSortEnumeration
    {
        [EnumMember]
        ActionId,
        [EnumMember]
        Fdesc,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        ActionIdAsc = 2,
        [EnumMember]
        FdescAsc = 3,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        None = 4
    }
    #endregion
    #region WorkflowCardType
    [DataContract]
    public enum WorkflowCardTypeSortEnumeration
    {
        [EnumMember]
        CardTypeCode,
        [EnumMember]
        Title,
    }
    #endregion

}
