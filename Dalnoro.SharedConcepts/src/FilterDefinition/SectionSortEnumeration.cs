/*
 * Plain sort keys without data-contract attributes; SectionNumber is 0.
 */
namespace Dalnoro.SharedConcepts.FilterDefinition
{
    public enum SectionSortEnumeration
    {
        SectionNumber,
        Title
    }
}
