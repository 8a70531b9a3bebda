namespace Dalnoro.Common.Predicate
{
    /// <summary>How a ConditionTree leaf compares its property with its value.</summary>
    public enum OperatorEnum
    {
        Equal,
        NotEqual,
        GreaterThan,
        GreaterThanOrEqual,
        LessThanOrEqual,
        /// <summary>The value is a collection holding the property's value.</summary>
        In,
        /// <summary>The string property contains the value's text.</summary>
        Contains,
        /// <summary>As Contains (SQL LIKE '%value%').</summary>
        Like,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        ANDALSO = 8,
        And = 9,
        Any = 10,
        AreEqual = 11,
        Contain = 12,
        DataBaseBaseInIntArray = 13,
        Eq = 14,
        EqualTo = 15,
        Exists = 16,
        GreaterEqual = 17,
        GreaterOrEqual = 18,
        InOperatorStatus = 19,
        Include = 20,
        IsEqual = 21,
        IsEqualTo = 22,
        IsIncludedInCollection = 23,
        IsLessThanOrEqualTo = 24,
        IsNotNull = 25,
        LessEqual = 26,
        NotEquals = 27,
        ServiceIsNotNull = 28
    }

    public enum SortDirection
    {
        Ascending,
        Descending,
        None
    }
}
