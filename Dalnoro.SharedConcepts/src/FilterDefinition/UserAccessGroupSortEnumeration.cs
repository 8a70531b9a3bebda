/*
 * Plain enumeration with no contract attributes; Id 0, Title 1.
 */
namespace Dalnoro.SharedConcepts.FilterDefinition
{
    public enum UserAccessGroupSortEnumeration
    {
        Id,
        Title
    }
}
