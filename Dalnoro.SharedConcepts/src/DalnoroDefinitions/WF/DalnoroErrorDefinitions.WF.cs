namespace Dalnoro.SharedConcepts.DalnoroDefinitions.WF
{
    /// <summary>
    /// فهرست نقاط مختلف در چاپ گردش کلرتابل
    /// </summary>
    public enum AcceptCodeEnum
    {

        /// <summary>
        /// تایید درخواست
        /// </summary>
        Accept = 0,

        /// <summary>
        /// کارت های دما الی 0بالاتر از 31 روز یا بین تاریخ از 31 روز
        /// </summary>
        MultiDateFile = 7,

        /// <summary>
        /// کارت های وضوح 0
        /// </summary>
        NoDateFile = 8,

        /// <summary>
        /// سایر موارد
        /// </summary>
        Other = 9,

        /// <summary>
        /// تاییدیه پاسخ موازی
        /// </summary>
        ParallelApproval = 19,

        /// <summary>
        /// These revoke states have no summary comments. Their values 21 to 24 follow
        /// ParallelApproval = 19 and leave 20 unused.
        /// </summary>
        OnRevoking = 21,
        Revoke = 22,
        RejectRevoke = 23,
        CancleRevoke = 24,
        // The names the workflow helpers and data layer use; their numbers are new (stored rows carry no such numbers yet).
        AcceptByManager = 25,
        AcceptTraffic = 26,
        RefusedDueToDutyFor = 27,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        A4 = 28,
        AcceptForAnotherPersonnel = 29,
        B3 = 30,
        B4 = 31,
        CancelRevoke = 32,
        Cancel_Annulment = 33,
        CanceledByRequester = 34,
        CanceledSelection = 35,
        CanceledUnAcceptableSelection = 36,
        CorrectSelection = 37,
        FlowIsFinished = 38,
        InformationNoted = 39,
        LastAcceptCode = 40,
        None = 41,
        NotConfirmByLimit = 42,
        NotMatch = 43,
        RejectCancled = 44,
        Rejected = 45,
        ReturnedByRequester = 46,
        Revoked = 47,
        WaitForRevoke = 48,
        WaittingForFurther = 49,
        WillBeCanceled = 50,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        NothingDetermined = 51
    }
}
