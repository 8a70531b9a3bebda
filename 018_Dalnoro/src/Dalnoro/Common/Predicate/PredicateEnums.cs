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
        Like
    }

    public enum SortDirection
    {
        Ascending,
        Descending,
        None
    }
}
