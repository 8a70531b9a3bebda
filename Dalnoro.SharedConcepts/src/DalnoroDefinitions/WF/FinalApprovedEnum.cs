namespace Dalnoro.SharedConcepts.DalnoroDefinitions.WF
{
    /// <summary>
    ///     عملکرد تایید نهایی
    /// </summary>
    public enum FinalApprovedEnum : short
    {
        /// <summary>
        ///     رد کردن درخواست
        /// </summary>
        [Common.WebExpositor(ResourceId = "RejectRequest")]
        Reject = 0,

        /// <summary>
        ///     قبول کردن درخواست
        /// </summary>
        [Common.WebExpositor(ResourceId = "AcceptRequest")]
        Approved = 1,

        /// <summary>
        ///     در حال گردش
        /// </summary>
        [Common.WebExpositor(ResourceId = "InProgressRequest")]
        InProgress = 2,
        // The names the workflow helpers and data layer use; their numbers are new (stored rows carry no such numbers yet).
        Discussed = 3,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        Accepted = 4,
        Both = 5,
        Deferred = 6,
        Empty = 7,
        FinalApprovedOff = 8,
        FinalApprovedOn = 9,
        Rejected = 10,
        WaitingForApproved = 11
    }
}
