namespace ServiceShared.Lock
{
    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    /// <summary>
    /// One kind of licence lock (hardware dongle or software serial): reports whether the lock is
    /// present and answers correctly.
    /// </summary>
    public interface ILockChecker
    {
        /// <summary>
        /// Queries the lock; any status other than success means the check is refused.
        /// </summary>
        OperationResultStatus IsLockConnected();

        /// <summary>
        /// The port the lock was found on, for lock kinds that have one.
        /// </summary>
        int GetCurrentPortNumber();
    }
}
