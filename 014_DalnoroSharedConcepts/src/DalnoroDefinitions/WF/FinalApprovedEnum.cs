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
        Discussed = 3
    }
}
