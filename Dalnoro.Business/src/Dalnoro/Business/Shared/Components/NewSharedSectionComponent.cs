/*
 * Provides business operations on sections by combining section repository queries with lookups in
 * an in-memory section cache. Search methods either pass a caller's paging and filter object
 * straight to the section repository or build one from a list of section numbers. Hierarchy
 * lookups read only the cache, following parent links down from a section. A merge is first
 * checked against the cache and only then handed to the repository inside a distributed
 * transaction. Repository access uses the factory and call parameters given to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Shared;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using Dalnoro.Business.Shared.Cache;

namespace Dalnoro.Business.Shared.Components
{
    public class NewSharedSectionComponent : NewSharedBaseComponent
    {
        public NewSharedSectionComponent(ISharedRepositoryFactory sharedRepositoryFactory, SharedParameters currentCallSharedParameter)
            : base(sharedRepositoryFactory, currentCallSharedParameter)
        {
        }


        public List<NewSection> SearchSection(PagingData<SectionFilter, SectionSortEnumeration> searchInfo)
        {
            return SharedRepositoryFactory.SectionRepository().SearchSection(searchInfo);
        }

        /// <summary>
        /// Null or empty input returns a new empty list without querying the repository. Otherwise
        /// a fresh paging object gets an initialised filter holding the numbers and is passed to
        /// the overload that takes paging data. The summary and manager-and-parent overloads below
        /// work the same way.
        /// </summary>
        public List<NewSection> SearchSection(List<int> sectionNumbers)
        {
            if (!sectionNumbers.IsCollectionNullOrEmpty())
            {
                var searchInfo = PagingData<SectionFilter, SectionSortEnumeration>.CreatePagingData();
                var filterInfo = SectionFilter.CreateAndInitFilter();
                filterInfo.SectionNumbers.AddRange(sectionNumbers);
                searchInfo.FilterInfo = filterInfo;
                return SearchSection(searchInfo);
            }
            return new List<NewSection>();
        }

        public List<NewSectionSummary> SearchSectionSummary(PagingData<SectionFilter, SectionSortEnumeration> searchInfo)
        {
            return SharedRepositoryFactory.SectionRepository().SearchSectionSummary(searchInfo);
        }

        public List<NewSectionSummary> SearchSectionSummary(List<int> sectionNumbers)
        {
            if (!sectionNumbers.IsCollectionNullOrEmpty())
            {
                var searchInfo = PagingData<SectionFilter, SectionSortEnumeration>.CreatePagingData();
                var filterInfo = SectionFilter.CreateAndInitFilter();
                filterInfo.SectionNumbers.AddRange(sectionNumbers);
                searchInfo.FilterInfo = filterInfo;
                return SearchSectionSummary(searchInfo);
            }
            return new List<NewSectionSummary>();
        }

        public List<NewSectionManagerAndParent> SearchSectionManagerAndParent(PagingData<SectionFilter, SectionSortEnumeration> searchInfo)
        {
            return SharedRepositoryFactory.SectionRepository().SearchSectionManagerAndParent(searchInfo);
        }

        public List<NewSectionManagerAndParent> SearchSectionManagerAndParent(List<int> sectionNumbers)
        {
            if (!sectionNumbers.IsCollectionNullOrEmpty())
            {
                var searchInfo = PagingData<SectionFilter, SectionSortEnumeration>.CreatePagingData();
                var filterInfo = SectionFilter.CreateAndInitFilter();
                filterInfo.SectionNumbers.AddRange(sectionNumbers);
                searchInfo.FilterInfo = filterInfo;
                return SearchSectionManagerAndParent(searchInfo);
            }
            return new List<NewSectionManagerAndParent>();
        }


        /// <summary>
        /// Returns every descendant of the section, not the section itself, by matching TFather
        /// against the number and then recursing into each match. Direct children are added before
        /// their own descendants. For section 1 with children 2 and 3, where 2 has child 4, the
        /// result is 2, 3, 4. A section with no children yields an empty list.
        /// </summary>
        public List<SectionCache> GetChildHierarchy(int sectionNumber)
        {
            var data = new List<SectionCache>();

            var sections = SearchInSectionCache(row => row.TFather == sectionNumber);
            if (sections.Any())
            {
                data.AddRange(sections);

                foreach (var item in sections)
                {
                    data.AddRange(GetChildHierarchy(item.Sec_No));
                }
            }
            return data;
        }

        /// <summary>
        /// The expression is applied to the cache's queryable and the result is materialised, so
        /// callers get a list rather than a deferred query.
        /// </summary>
        public List<SectionCache> SearchInSectionCache(System.Linq.Expressions.Expression<Func<SectionCache, bool>> expression)
        {
            var data = CacheClassFactory.SectionCache().GetAllAsQueryable().Where(expression);
            return data.ToList();
        }

        public void MergeSection(int sourceSectionNumber, int destinationSectionNumber)
        {
            // Both sections must exist in the cache. A missing one throws with its status
            // description and the missing number joined by a slash.
            var sourceSecInCache = SearchInSectionCache(row => row.Sec_No == sourceSectionNumber).FirstOrDefault();
            if (sourceSecInCache == null)
                throw new DalnoroException(OperationResultStatus.CurrentSectionDoesNotExist, String.Format("{0}/{1}", OperationResultStatusDescriptionManager.Description(OperationResultStatus.CurrentSectionDoesNotExist), sourceSectionNumber));

            var destSecInCache = SearchInSectionCache(row => row.Sec_No == destinationSectionNumber).FirstOrDefault();
            if (destSecInCache == null)
                throw new DalnoroException(OperationResultStatus.DestinationSectionDoesNotExist, String.Format("{0}/{1}", OperationResultStatusDescriptionManager.Description(OperationResultStatus.DestinationSectionDoesNotExist), destinationSectionNumber));

            // Sections on different levels are rejected.
            if (sourceSecInCache.SecLevel != destSecInCache.SecLevel)
                throw new DalnoroException(OperationResultStatus.SecLevelOfTwoSectionAreNotEqual);
            // Holds the descendants of the source section. In the hierarchy above, merging 1 into
            // 4 is refused because 4 lies below 1. Merging a section into itself is refused too.
            var destSecChilds = GetChildHierarchy(sourceSectionNumber);
            if (sourceSectionNumber == destinationSectionNumber || destSecChilds.Any(row => row.Sec_No == destinationSectionNumber))
                throw new DalnoroException(OperationResultStatus.DestinationSectionAlreadyExistInTheChild, String.Format("{0}/{1}", OperationResultStatusDescriptionManager.Description(OperationResultStatus.DestinationSectionAlreadyExistInTheChild), sourceSectionNumber));

            // Every check runs before the transaction begins, so a rejected merge never opens one.
            SharedRepositoryFactory.SectionRepository().BeginDistributedTransaction();
            try
            {
                // Both section numbers are sent along with the current caller's user name.
                SharedRepositoryFactory.SectionRepository().MergeSection((int)sourceSectionNumber, (int)destinationSectionNumber, CurrentCallSharedParameter.OriginCallParameter.UserName);
            }
            catch (Exception ex)
            {
                // Rollback, commit and dispose run only when the repository merge throws; the
                // success path leaves the distributed transaction as the repository left it. The
                // caught exception's message is carried into the new DalnoroException along with
                // the source section number.
                SharedRepositoryFactory.SectionRepository().RollbackDistributedTransaction();
                SharedRepositoryFactory.SectionRepository().CommitDistributedTransaction();
                SharedRepositoryFactory.SectionRepository().DisposeRelatedObjectContext();
                throw new DalnoroException(OperationResultStatus.CanNotDoTask, String.Format("{0}/{1}/{2}/{3}", OperationResultStatusDescriptionManager.Description(OperationResultStatus.CanNotDoContinuesProcess), "User, Employee, Section", ex.GetExceptionMessage(), sourceSectionNumber));
            }
        }

        public List<NewSectionEmployeeCount> SectionEmployeeCount(PagingData<SectionFilter, SectionSortEnumeration> searchInfo, List<long> employeeNumbersForAccessCheck)
        {
            var currentSection = SharedRepositoryFactory.SectionRepository();
            // Only the section numbers from the summary search are kept. The repository counts
            // employees for those sections and receives the employee numbers for its access check.
            var searchResult = SearchSectionSummary(searchInfo).Select(row => row.Sec_No).ToList();
            return currentSection.SectionEmployeeCount(searchResult, employeeNumbersForAccessCheck);
        }

        public void SectionChangeManager(int sectionNumber, long? oldManagerEmployeeNumber,
            long? newManagerEmployeeNumber, PersianDateTime startPeriodDate, string userName, bool? hasAccessSetSubstitute,
            bool? hasAccessSetConferment, int radehId)
        {
            // Passes every argument unchanged to the repository, with the nullable manager numbers
            // and access flags as given.
            SharedRepositoryFactory.SectionRepository().SectionChangeManager(sectionNumber, oldManagerEmployeeNumber,
                newManagerEmployeeNumber, startPeriodDate, userName, hasAccessSetSubstitute, hasAccessSetConferment,
                radehId);
        }
    }
}
