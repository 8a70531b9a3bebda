namespace WorkFlows.Model
{
    /// <summary>
    /// Stored as short; scope of access, by section or by employee.
    /// </summary>
    public enum AccessDomainEnum : short
    {
        PerSection = 0,
        PerEmployee = 1,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        OnlyEmployee = 2,
        OnlySection = 3
    }
}
