namespace WorkFlows.Model.Enum
{
    /// <summary>
    /// UnSuccess is 0, so a default value reads as failure.
    /// </summary>
    public enum ValidationResult
    {
        UnSuccess , 
        Success , 
        Warning,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        Correct = 3,
        Done = 4,
        Error = 5,
        Fail = 6,
        InValid = 7,
        No = 8,
        Undone = 9,
        Valid = 10,
        Yes = 11
    }
}
