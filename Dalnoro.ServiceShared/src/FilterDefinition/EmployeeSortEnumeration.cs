namespace Dalnoro.ServiceShared.FilterDefinition
{
    /// <summary>
    /// Members take implicit values from 0, so inserting one before PersNumber renumbers it.
    /// </summary>
    public enum EmployeeSortEnumeration
    {
        EmployeeNumber,
        PersNumber
    }

    public enum UserSortEnumeration
    {
        UserId,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        UserIdAscending = 1
    }
}
