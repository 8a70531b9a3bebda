namespace Dalnoro.SharedConcepts.DalnoroDefinitions.WF
{
    /// <summary>
    ///     حالت اجرایی تاییدیه
    /// </summary>
    public enum ApproveStateEnum : short
    {
        /// <summary>
        ///     در حال گردش
        /// </summary>
        InProgress = 0,

        /// <summary>
        ///     قبول شده
        /// </summary>
        Accept = 1,

        /// <summary>
        ///     رد شده
        /// </summary>
        Reject = 2,

        /// <summary>
        ///     بالاسر
        /// </summary>
        MoveUp = 3,

        /// <summary>
        ///     منفضی شده
        /// </summary>
        Expire = 4,

        /// <summary>
        ///     در حال بازبینی
        /// </summary>
        Review = 5,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        Accepted = 6,
        All = 7,
        SentToFormReferer = 8,
        Waiting = 9,
        undefined = 10
    }


    

}
