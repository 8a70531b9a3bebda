using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Transactions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Linq.Expressions;
using Dalnoro.CustomRoutine;
using ServiceShared;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewGroupComponent : NewBaseComponent
    {
        #region building blocks

        private readonly IGroupRepository groupRepository;

        /// <summary>
        /// Business component for NewGroup functional area. 
        /// </summary>
        /// <param name="repositoryFactory">Repository factory.</param>
        /// <param name="sharedRepositoryFactory">Shared Repository factory.</param>
        /// <param name="currentCallSharedParameter">Parameters regarding current call, including Username, RequestId, ...</param>
        public NewGroupComponent(IDalnoroRepositoryFactory repositoryFactory,
            ISharedRepositoryFactory sharedRepositoryFactory,
            SharedParameters currentCallSharedParameter) : base(repositoryFactory, sharedRepositoryFactory, currentCallSharedParameter)
        {
            groupRepository = DalnoroRepoFactory.CreateGroupRepository();
        }

        #endregion

        #region Query

        /// <summary>
        /// Get The List of NewGroup for the current user based on search information
        /// for non-existing search input (i.e. no entity found), return empty.
        /// </summary>
        /// <param name="searchInfo">Query search information.</param>
        /// <returns>List of search enitities.</returns>
        public List<NewGroup> SearchInCurrentUserGroup(PagingData<GroupFilter, GroupSortEnumeration> searchInfo)
        {
            // The search info goes through ApplyPaging before reaching the repository. The
            // internal ...Paged helpers call the repository directly and skip this step.
            return GetGroups(ApplyPaging(searchInfo));
        }

        /// <summary>
        /// Get The List of NewGroupSummaryInfo for the current user based on search information
        /// for non-existing search input (i.e. no entity found), return empty.
        /// </summary>
        /// <param name="searchInfo">Query search information.</param>
        /// <returns>List of search enitities.</returns>
        public List<NewGroupSummaryInfo> SearchInCurrentUserGroupSummaryInfo(PagingData<GroupFilter, GroupSortEnumeration> searchInfo)
        {
            return GetGroupSummaries(ApplyPaging(searchInfo));
        }

        /// <summary>
        /// Get count of NewGroup for the current user based on search information
        /// </summary>
        /// <param name="searchInfo">Query search information.</param>
        /// <returns>Count of search enitities.</returns>
        public int SearchInCurrentUserGroupCount(PagingData<GroupFilter, GroupSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                ArgValidator.CheckForNullReference(searchInfo, "searchInfo");
            }

            // The count uses the same ApplyPaging step as the list searches, so count and list
            // agree for the same input.
            return groupRepository.SearchForCount(ApplyPaging(searchInfo));
        }

        /// <summary>
        /// Get list of NewGroupNumbers of NewGroup for the current user based on search information
        /// for non-existing search input (i.e. no entity found), return empty.
        /// </summary>
        /// <param name="searchInfo">Query search information.</param>
        /// <returns>List of group numbers.</returns>
        public List<short> SearchInCurrentUserGroupNumber(PagingData<GroupFilter, GroupSortEnumeration> searchInfo)
        {
            var groupSummaryResult = SearchInCurrentUserGroupSummaryInfo(searchInfo);
            // Numbers are projected from the summary search, so they follow the same filtering and
            // ApplyPaging as the summaries. An empty result gives an empty list.
            return groupSummaryResult.Select(x => x.GroupNumber).ToList();
        }

        #endregion

        #region Command

        /// <summary>
        /// Adds new NewGroup entity to system.
        /// </summary>
        /// <param name="entity">NewGroup entity to be added.</param>
        public NewGroup AddGroup(NewGroup entity)
        {
            if (entity == null)
            {
                throw new BusinessComponentException(ServiceOperationResultStatus.DetectedNullForRequiredParameter);
            }

            // Validate all properties of Dto as validation rules
            ValidateNewGroup(entity);

            // Validate business Rule
            EnsureUniqueBranchCode(entity);

            var logRepository = DalnoroRepoFactory.CreateLogGroupRepository();
            // The group row and its audit log entry are written in one transaction scope, so both
            // commit or neither does. Complete must stay the last statement inside the using
            // block, or the work is rolled back on dispose.
            using (var transactionScope = new TransactionScope())
            {
                groupRepository.Add(entity);
                logRepository.Add(entity.GroupNumber, CallSharedParameter, ChangeTypesForLog.Insert);
                transactionScope.Complete();
            }
            // This runs only after the transaction has committed. If refreshing the cache fails,
            // the database change stays saved even though the caller gets a SaveFailed exception.
            try
            {
                InvalidateCachedGroupAfterAdd(entity.GroupNumber);
            }
            catch (Exception ex)
            {
                // The whole compiled cache is cleared rather than just this entry, so a failed
                // partial refresh never leaves a stale group in the cache.
                CompiledGroupCache().Clear();
                throw new BusinessComponentException(ServiceOperationResultStatus.Management.SaveFailed, MessageHelper.MessageFactory(ServicesOperationCodes.StepOperationCodesType.SaveToDataAccess, "NewGroup", ExceptionHelper.ToString(ex), entity.GroupNumber));
            }
            return entity;
        }

        /// <summary>
        /// Updates specified NewGroup entity to system.
        /// </summary>
        /// <param name="entity">NewGroup entity to be updated.</param>
        public NewGroup UpdateGroup(NewGroup entity)
        {
            if (entity == null)
            {
                throw new BusinessComponentException(ServiceOperationResultStatus.DetectedNullForRequiredParameter);
            }

            PrepareGroup(entity);

            // reatach edited entity
            List<short> groupNumbers = new List<short>() { entity.GroupNumber };
            // The lookup goes through the current-user search, so a group that exists but is
            // outside what this user may see is also reported as NoItemFound.
            var existingEntity = GetGroupsByNumbers(groupNumbers).FirstOrDefault();
            if (existingEntity == null)
            {
                throw new BusinessComponentException(ServiceOperationResultStatus.NoItemFound, MessageHelper.MessageFactory(ServicesOperationCodes.StepOperationCodesType.CallFetchAsAttachedForUpdate, entity.GroupNumber));
            }
            // Only the updatable fields are copied onto the loaded entity, so validation and
            // OnBeforeSave below check the merged result that will actually be saved, not the
            // caller's object.
            CopyUpdatableFields(existingEntity, entity);

            // Validate all properties of Dto as validation rules
            ValidateNewGroup(existingEntity);

            // Validate business Rule
            OnBeforeSave(existingEntity);

            var logRepository = DalnoroRepoFactory.CreateLogGroupRepository();
            using (var transactionScope = new TransactionScope())
            {
                groupRepository.Update(existingEntity);
                logRepository.Add(existingEntity.GroupNumber, CallSharedParameter, ChangeTypesForLog.Update);
                transactionScope.Complete();
            }
            try
            {
                InvalidateCachedGroupAfterUpdate(existingEntity.GroupNumber);
            }
            catch (Exception ex)
            {
                CompiledGroupCache().Clear();
                throw new BusinessComponentException(ServiceOperationResultStatus.Management.SaveFailed, MessageHelper.MessageFactory(ServicesOperationCodes.StepOperationCodesType.SaveToDataAccess, "NewGroup", ExceptionHelper.ToString(ex), entity.GroupNumber));
            }

            return existingEntity;
        }

        /// <summary>
        /// Deletes specified NewGroup entity, by GroupNumber key, to system.
        /// </summary>
        /// <param name="groupNumber">groupNumber of the NewGroup entity to be deleted.</param>
        public void DeleteGroup(short groupNumber)
        {
            var groupNumbers = new List<short>() { groupNumber };
            // Same current-user lookup as in UpdateGroup, so only visible groups can be deleted. A
            // missing or invisible number throws before anything is logged.
            var entity = GetGroupsByNumbers(groupNumbers).FirstOrDefault();
            if (entity == null)
            {
                throw new BusinessComponentException(ServiceOperationResultStatus.NoItemFound, MessageHelper.MessageFactory(ServicesOperationCodes.StepOperationCodesType.CallFetchAsAttachedForUpdate, groupNumber));
            }

            var logRepository = DalnoroRepoFactory.CreateLogGroupRepository();
            using (var transactionScope = new TransactionScope())
            {
                // Inside this scope the log entry is written before the delete, and both share one
                // transaction, so a failed delete also discards the log entry.
                logRepository.Add(entity.GroupNumber, CallSharedParameter, ChangeTypesForLog.Delete);
                groupRepository.Delete(entity.GroupNumber);
                transactionScope.Complete();
            }
            try
            {
                RemoveDeletedGroupFromCache(groupNumber);
            }
            catch (Exception ex)
            {
                // The group is removed from the cache, not invalidated, because it no longer
                // exists in storage. On failure the full cache is cleared, as in add and update.
                CompiledGroupCache().Clear();
                throw new BusinessComponentException(ServiceOperationResultStatus.Management.SaveFailed, MessageHelper.MessageFactory(ServicesOperationCodes.StepOperationCodesType.SaveToDataAccess, "NewGroup", ExceptionHelper.ToString(ex), groupNumber));
            }
        }

        #endregion


        #region helper for query
        /// <summary>
        /// Fetch current user's group
        /// </summary>
        /// <returns></returns>
        public List<NewGroupSummaryInfo> GetCurrentUserEmployeesGroup()
        {
            var employeeComponent = new NewDalnoroEmployeeComponent(DalnoroRepoFactory, SharedRepoFactory, CallSharedParameter);
            var searchResult = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
            var employeeFilter = new NewEmployeeFilter();
            employeeFilter.OnlyCurrentUserData = true;
            searchResult.Filter = employeeFilter;
            // ServicesEmployeeAllowedToSeeEachOtherGroup is passed through to the employee search
            // unchanged.
            var employees = employeeComponent.SearchCore(searchResult, ServicesEmployeeAllowedToSeeEachOtherGroup);
            // Distinct keeps each group number once, even when many employees share a group. If no
            // employees match, the list is empty and GetGroupSummariesByNumbers returns an empty
            // list without querying.
            var group = employees.Select(x => x.GroupNumber).Distinct().ToList();
            return GetGroupSummariesByNumbers(group);
        }

        /// <summary>
        /// get Groups of the current user By List of GroupNumber
        /// </summary>
        /// <param name="groupNumbers"></param>
        /// <returns></returns>
        internal List<NewGroup> GetGroupsByNumbers(List<short> groupNumbers)
        {
            // A null or empty number list returns an empty list without querying. Without this
            // guard, an empty GroupNumbers filter would reach the search.
            if (CollectionHelper.IsCollectionNullOrEmpty(groupNumbers))
                return new List<NewGroup>();
            PagingData<GroupFilter, GroupSortEnumeration> pagingData = new PagingData<GroupFilter, GroupSortEnumeration>();
            GroupFilter filter = new GroupFilter();
            filter.GroupNumbers = groupNumbers;
            pagingData.Filter = filter;
            return SearchInCurrentUserGroup(pagingData);
        }

        /// <summary>
        /// Get Summary of Groups of the current user by list of group numbers
        /// </summary>
        /// <param name="groupNumbers"></param>
        /// <returns></returns>
        internal List<NewGroupSummaryInfo> GetGroupSummariesByNumbers(List<short> groupNumbers)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(groupNumbers))
                return new List<NewGroupSummaryInfo>();
            PagingData<GroupFilter, GroupSortEnumeration> pagingData = new PagingData<GroupFilter, GroupSortEnumeration>();
            GroupFilter filter = new GroupFilter();
            filter.GroupNumbers = groupNumbers;
            pagingData.Filter = filter;

            return SearchInCurrentUserGroupSummaryInfo(pagingData);
        }

        /// <summary>
        /// get Groups By List of GroupNumber
        /// </summary>
        /// <param name="groupNumbers"></param>
        /// <returns></returns>
        internal List<NewGroup> GetGroupsByNumbersPaged(List<short> groupNumbers)
        {
            // Unlike GetGroupsByNumbers, this passes the filter straight to GetGroups without
            // ApplyPaging.
            if (CollectionHelper.IsCollectionNullOrEmpty(groupNumbers))
                return new List<NewGroup>();
            PagingData<GroupFilter, GroupSortEnumeration> pagingData = new PagingData<GroupFilter, GroupSortEnumeration>();
            GroupFilter filter = new GroupFilter();
            filter.GroupNumbers = groupNumbers;
            pagingData.Filter = filter;
            return GetGroups(pagingData);
        }

        internal List<NewGroup> GetGroups(PagingData<GroupFilter, GroupSortEnumeration> searchInfo)
        {
            return groupRepository.Search(searchInfo);
        }

        /// <summary>
        /// Get Summary of Groups by list of group numbers
        /// </summary>
        /// <param name="groupNumbers"></param>
        /// <returns></returns>
        internal List<NewGroupSummaryInfo> GetGroupSummariesByNumbersPaged(List<short> groupNumbers)
        {
            // Unlike GetGroupSummariesByNumbers, this calls GetGroupSummaries directly without
            // ApplyPaging.
            if (CollectionHelper.IsCollectionNullOrEmpty(groupNumbers))
                return new List<NewGroupSummaryInfo>();
            PagingData<GroupFilter, GroupSortEnumeration> pagingData = new PagingData<GroupFilter, GroupSortEnumeration>();
            GroupFilter filter = new GroupFilter();
            filter.GroupNumbers = groupNumbers;
            pagingData.Filter = filter;

            return GetGroupSummaries(pagingData);
        }

        internal List<NewGroupSummaryInfo> GetGroupSummaries(PagingData<GroupFilter, GroupSortEnumeration> searchInfo)
        {
            return groupRepository.SearchSummaryInfo(searchInfo);
        }

        /// <summary>
        /// Search and fetch List of <see cref="GroupCache"/>
        /// </summary>
        /// <param name="expression">Predicate of Linq to search default is all items</param>
        /// <returns>List of <see cref="GroupCache"/></returns>
        internal List<GroupCache> FindCachedGroups(Expression<Func<GroupCache, bool>> expression)
        {
            // The predicate runs against the in-memory compiled cache, not the database. ToList
            // materializes it so callers get a snapshot.
            return CompiledGroupCache().Search(expression).ToList();
        }
        #endregion
        #region RemoveCache

        /// <summary>
        /// Group numbers are short and are widened to int here for the cache key. For example,
        /// group 12 is invalidated under key 12.
        /// </summary>
        private static void InvalidateCachedGroupAfterAdd(int groupNumberThatCacheShouldClear)
        {
            CompiledGroupCache().Invalidate(groupNumberThatCacheShouldClear);
        }

        private static void InvalidateCachedGroupAfterUpdate(int groupNumberThatCacheShouldClear)
        {
            CompiledGroupCache().Invalidate(groupNumberThatCacheShouldClear);
        }

        /// <summary>
        /// Remove drops the entry, while the add and update paths use Invalidate.
        /// </summary>
        private static void RemoveDeletedGroupFromCache(int groupNumberThatCacheShouldClear)
        {
            CompiledGroupCache().Remove(groupNumberThatCacheShouldClear);
        }

        #endregion
    }
}
