namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    ///     درجه دسترسی برای تابع وب
    /// </summary>
    public enum UserFunctionAccessTypeEnumeration
    {
        /// <summary>
        /// Numeric codes, most likely stored or exchanged by value, so keep them stable. No member
        /// has 0, so a default-initialised field of this type matches none of the three.
        /// </summary>
        View = 1,
        Edit = 2,
        Hidden = 3
    }
}
