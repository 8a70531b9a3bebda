namespace ServiceShared.EntityFrameworkBase
{
    using System;

    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    /// <summary>
    /// A business object's write that failed, with the status that says why.
    /// </summary>
    [Serializable]
    public class OperationResultFailureException : DalnoroException
    {
        public OperationResultFailureException(OperationResultStatus status, params object[] args)
            : base(status, args)
        {
        }
    }

    /// <summary>
    /// A write that the business object does not allow (a read-only table or view), with its status.
    /// </summary>
    [Serializable]
    public class OperationNotAllowedException : DalnoroException
    {
        public OperationNotAllowedException(OperationResultStatus status, params object[] args)
            : base(status, args)
        {
        }
    }

    /// <summary>
    /// A write refused because the record changed or went away since it was read, with its status.
    /// </summary>
    [Serializable]
    public class ConcurrencyConflictException : DalnoroException
    {
        public ConcurrencyConflictException(OperationResultStatus status, params object[] args)
            : base(status, args)
        {
        }
    }

    /// <summary>
    /// Makes the business layer's exception for a status.
    /// </summary>
    public static class Exceptionator
    {
        public static DalnoroException Create(OperationResultStatus status, params object[] args)
        {
            return new DalnoroException(status, args);
        }
    }
}
