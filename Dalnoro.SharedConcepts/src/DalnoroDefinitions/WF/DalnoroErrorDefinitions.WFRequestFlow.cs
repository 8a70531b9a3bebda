namespace Dalnoro.SharedConcepts.DalnoroDefinitions.WF
{
    /// <summary>
    /// حالت​گردش درخواست
    /// </summary>
    public enum RequestFlowStateEnum : short
    {

        /// <summary>
        /// حالت رد شده
        /// </summary>
        [Common.WebExpositor(ResourceId = "RequestReject")]
        Reject = 0,

        /// <summary>
        /// حالت تاييد شده
        /// </summary>
        [Common.WebExpositor(ResourceId = "RequestAccept")]
        Accept = 1,

        /// <summary>
        /// حالت بالاسر
        /// </summary>
        [Common.WebExpositor(ResourceId = "RequestMoveUp")]
        MoveUp = 4,

        /// <summary>
        /// حالت تاييد پس گرفتن
        /// </summary>
        [Common.WebExpositor(ResourceId = "Revoke")]
        Revoke = 5,

        /// <summary>
        /// حالت درخواست نهایی شده
        /// </summary>
        [Common.WebExpositor(ResourceId = "RequestNotProcess")]
        NotProcess = 6,

        /// <summary>
        /// حالت درخواست ذخیره
        /// </summary>
        [Common.WebExpositor(ResourceId = "RequestSaved")]
        Saved = -1,

        /// <summary>
        /// حالت در حال پس گرفتن
        /// </summary>
        [Common.WebExpositor(ResourceId = "RequestSavedRevoke")]
        SavedRevoke = -2,

        /// <summary>
        /// حالت تاييد پس گرفتن 
        /// </summary>
        [Common.WebExpositor(ResourceId = "RequestAcceptRevoke")]
        AcceptRevoke = -3,

        /// <summary>
        /// حالت عدم تاييد پس گرفتن
        /// </summary>
        [Common.WebExpositor(ResourceId = "RequestRejectRevoke")]
        RejectRevoke = -4,
        
        /// <summary>
        /// حالت لغو پس گرفتن
        /// </summary>
        [Common.WebExpositor(ResourceId = "RequestCancelRevoke")]
        CancelRevoke = -5
    }
}
