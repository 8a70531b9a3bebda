namespace WorkFlows.Model.Enum
{
    /// <summary>
    /// UnSuccess is 0, so a default value reads as failure.
    /// </summary>
    public enum ValidationResult
    {
        UnSuccess , 
        Success , 
        Warning
    }
}
