using System.Collections.Generic;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations SectionRepository offers to its callers.
    /// </summary>
    public interface ISectionRepository
    {
        List<NewSection> Search(PagingData<SectionFilter, SectionSortEnumeration> searchInfo);

        List<NewSectionSummary> SearchSummary(PagingData<SectionFilter, SectionSortEnumeration> searchInfo);

        List<NewSectionManagerAndParent> SearchManagerAndParent(PagingData<SectionFilter, SectionSortEnumeration> searchInfo);

        int GetCount(PagingData<SectionFilter, SectionSortEnumeration> searchInfo);

        /// <summary>
        /// Takes both the section numbers and the current user's employee numbers.
        /// </summary>
        List<NewSectionEmployeeCount> GetEmployeeCount(List<int> sectionNumbers, List<long> currentUserEmployeeNumbers);

        /// <summary>
        /// Either manager number may be null. startPeriodDate is a PersianDateTime, and the access
        /// flags are nullable.
        /// </summary>
        void SectionChangeManager(int sectionNumber, long? oldManagerEmployeeNumber, long? newManagerEmployeeNumber , PersianDateTime startPeriodDate, string userName, bool? hasAccessSetSubstitute, bool? hasAccessSetConferment, int radehId);

        /// <summary>
        /// The argument order matters: source first, then destination.
        /// </summary>
        void MergeSection(int sourceSectionNumber, int destinationSectionNumber);
    }
}
