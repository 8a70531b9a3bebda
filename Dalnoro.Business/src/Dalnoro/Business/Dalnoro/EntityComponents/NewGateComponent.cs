/*
 * Handles adding, updating, deleting and searching gate records, with every write recorded in a
 * change log. Each write runs its checks first. It then opens a custom transaction, writes a log
 * entry through NewGateRepository and changes the gate through NewGates, both reached via
 * CurrentContext(this). Update and Delete first load the stored gate by Id, without any user-based
 * restriction, and fail if it is absent. The user-facing search and count both pass through
 * MakeFilterForSearchCurrentUserGates. When a configuration flag is on, that method narrows the
 * filter to the gates or branch the cached current user may see.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared;
using Dalnoro.Data.Shared;
using System.Collections.Generic;
using System.Transactions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public class NewGateComponent : NewBaseComponent
    {
        #region Ctor(s)

        public NewGateComponent(IDalnoroRepositoryFactory dalnoroRepositoryFactory, ISharedRepositoryFactory sharedRepositoryFactory, SharedParameters currentCallSharedParameter)
            : base(dalnoroRepositoryFactory, sharedRepositoryFactory, currentCallSharedParameter)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Validation must pass before the transaction opens. The log entry is written before the
        /// insert, and Complete is reached only when both calls return without throwing. The same
        /// object that was passed in is returned.
        /// </summary>
        public NewGate Add(NewGate entity)
        {
            Validate_BeforeSave(entity);
            // The Id is supplied by the caller, not generated here, so a second Add with the same
            // Id is rejected by this check.
            Validate_DetailsBeforeAdd(entity);
            using (var transaction = CustomTransaction.CreateCustomTransaction())
            {
                CurrentContext(this).NewGateRepository.InsertNewLog(entity, ChangeTypesForLog.Insert, SharedParameter);
                CurrentContext(this).NewGates.Add(entity);
                transaction.Complete();
            }
            return entity;
        }

        public NewGate Update(NewGate entity)
        {
            Validate_BeforeSave(entity);
            Validate_BeforeUpdate(entity);
            var me = this;
            var ids = new List<int>();
            ids.Add(entity.Id);
            // This lookup goes through QueryGatesByIds, so it is not limited to the current user's
            // gates.
            var dbEntity = me.QueryGatesByIds(ids).FirstOrDefault();
            if (dbEntity == null)
                throw new InputParameterValidationException(OperationResultStatus.InformationNotFoundInSystem, "Id" + entity.Id);
            // Both objects are handed to the reflection helper with BranchCode excluded. From here
            // on, the stored object is the one that gets logged, saved and returned, not the
            // argument.
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(entity, dbEntity, new List<string>() { "BranchCode" });
            using (var transaction = CustomTransaction.CreateCustomTransaction())
            {
                CurrentContext(this).NewGateRepository.InsertNewLog(dbEntity, ChangeTypesForLog.Update, SharedParameter);
                CurrentContext(this).NewGates.Update(dbEntity);
                transaction.Complete();
            }
            return dbEntity;
        }

        public void Delete(int gateId)
        {
            var me = this;
            var ids = new List<int>();
            ids.Add(gateId);
            // Loading first lets a missing gate raise InformationNotFoundInSystem, and it gives
            // the log call the full record rather than just the Id.
            var entity = me.QueryGatesByIds(ids).FirstOrDefault();
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.InformationNotFoundInSystem, "GateId"+ gateId);
            }
            using (var transaction = CustomTransaction.CreateCustomTransaction())
            {
                CurrentContext(this).NewGateRepository.InsertNewLog(entity, ChangeTypesForLog.Delete, SharedParameter);
                CurrentContext(this).NewGates.Delete(gateId);
                transaction.Complete();
            }
        }

        public List<NewGate> SearchInCurrentUserGates(PagingData<GateFilter, GateSortEnumeration> searchInfo)
        {
            return QueryGates(MakeFilterForSearchCurrentUserGates(searchInfo));
        }

        /// <summary>
        /// Builds the filter the same way as SearchInCurrentUserGates, so the count matches the
        /// search results for the same input.
        /// </summary>
        public int GetCurrentUserGateCount(PagingData<GateFilter, GateSortEnumeration> searchInfo)
        {
            return CurrentContext(this).NewGates.GetGateCount(MakeFilterForSearchCurrentUserGates(searchInfo));
        }

        /// <summary>
        /// Only GateIds is set here, so the user restriction below is then applied on top of these
        /// Ids.
        /// </summary>
        public List<NewGate> SearchInCurrentUserGates(List<int> gateIds)
        {
            PagingData<GateFilter, GateSortEnumeration> paging = new PagingData<GateFilter,GateSortEnumeration>();
            GateFilter filter = new GateFilter();
            filter.GateIds = gateIds;
            paging.Filter = filter;
            return SearchInCurrentUserGates(paging);
        }

        #endregion

        #region Internal Methods

        internal List<NewGate> QueryGates(PagingData<GateFilter, GateSortEnumeration> searchInfo)
        {
            return CurrentContext(this).NewGates.GetGates(searchInfo);
        }

        /// <summary>
        /// Skips the current-user filter entirely, which is why the validation, update and delete
        /// lookups use it.
        /// </summary>
        internal List<NewGate> QueryGatesByIds(List<int> gateIds)
        {
            PagingData<GateFilter, GateSortEnumeration> paging = new PagingData<GateFilter, GateSortEnumeration>();
            GateFilter filter = new GateFilter();
            filter.GateIds = gateIds;
            paging.Filter = filter;
            return QueryGates(paging);
        }

        #endregion

        #region Priavte Methods

        /// <summary>
        /// A null entity throws at once. The other field checks are collected so that every failure
        /// is reported in one exception. For example, with an empty Title and BranchId 0, two
        /// statuses are thrown with the message "Id" followed by the entity's Id. The branch lookup
        /// runs only after the field checks pass.
        /// </summary>
        private void Validate_BeforeSave(NewGate entity)
        {
            var message = new StringBuilder();
            var errors = new List<OperationResultStatus>();
            if (entity == null)
                throw new InputParameterValidationException(OperationResultStatus.EntityIsNull);
            if (string.IsNullOrEmpty(entity.Title))
                errors.Add(OperationResultStatus.TitleIsRequired);
            if (entity.BranchId <= 0)
                errors.Add(OperationResultStatus.BranchIdIsRequired);
            if (entity.Id <= 0)
                errors.Add(OperationResultStatus.IdIsRequired);
            if (errors.Count > 0)
            {
                message.Append("Id" + entity.Id);
                throw new DalnoroBaseException(errors.ToArray(), message.ToString());
            }
            var branchComponent = new NewBranchComponent(this, SharedParameter);
            var branchIds = new List<int>();
            branchIds.Add(entity.BranchId);
            // FormInBranches is asked for the single BranchId, and an empty result means the
            // branch does not exist.
            if (branchComponent.FormInBranches(branchIds).FirstOrDefault() == null)
                throw new InputParameterValidationException(OperationResultStatus.InformationNotFoundInSystem, "BranchId" + entity.BranchId);
        }

        private void Validate_DetailsBeforeAdd(NewGate entity)
        {
            var me = this;
            var ids = new List<int>();
            ids.Add(entity.Id);
            if (me.QueryGatesByIds(ids).FirstOrDefault() != null)
                throw new InputParameterValidationException(OperationResultStatus.RecordIsDuplicated, "Id" + entity.Id);
        }

        private static void Validate_BeforeUpdate(NewGate entity)
        {
        }

        /// <summary>
        /// A null searchInfo gets a fresh PagingData. Otherwise the caller's object has its Filter
        /// replaced in place and is returned.
        /// </summary>
        private PagingData<GateFilter, GateSortEnumeration> MakeFilterForSearchCurrentUserGates(PagingData<GateFilter, GateSortEnumeration> searchInfo)
        {
            if (searchInfo == null)
            {
                var item = new PagingData<GateFilter, GateSortEnumeration>();
                item.Filter = MakeFilterForSearchCurrentUserGates((GateFilter)null);
                return item;
            }
            searchInfo.Filter = MakeFilterForSearchCurrentUserGates(searchInfo.Filter);
            return searchInfo;      
        }

       private GateFilter MakeFilterForSearchCurrentUserGates(GateFilter filter)
       {
           // When the configuration flag is off, the filter is returned as given, with null turned
           // into an empty filter.
           filter = filter ?? new GateFilter();
           if(DalnoroConfigurations.IsSearchCurrentUserGatesAreEnable)
           {
           var accountComponent = new NewSharedAccountComponent(this, SharedParameter);
           var branchComponent = new NewBranchComponent(this, SharedParameter);
            var userCache = accountComponent.GetUserFromCache();
            // The user's branch is found by matching BranchCode in the cached branch list. If no
            // branch matches, UserNotExist is thrown.
            var branch = branchComponent.ToBranchCacheList(row => row.BranchCode == userCache.BranchCode).FirstOrDefault();
            if (branch == null)
                            throw new InputParameterValidationException(OperationResultStatus.UserNotExist);
            // Both enums are cast to int, so the comparison is on their numeric values.
            if ((int)userCache.DesignationType == (int)DalnoroEnums.UserType.SystemManager)
            {
                // A system manager in the central branch gets no restriction. In any other branch,
                // BranchIds is overwritten with the user's own branch, and any BranchIds the
                // caller supplied are dropped.
                if (branch.IsCentralBranch)
                    return filter;
                else
                {
                    filter.BranchIds = new List<int>() { branch.BranchId };
                    return filter;
                }
            }
            else
            {
                var userGateRepository = CurrentContext(this).NewUserGateRepository;
                var gateIds = new List<Guid>();
                gateIds.Add(userCache.Gate);
                var userGates = userGateRepository.GetGates(gateIds);
                // If the caller supplied GateIds, only those that are also the user's gates are
                // kept. For example, {1,2,3} with user gates {2,3,4} gives {2,3}. Otherwise the
                // user's gates become the whole list.
                filter.GateIds = (CollectionHelper.IsCollectionNotNullOrEmpty(filter.GateIds)) ? filter.GateIds.Intersect(userGates.Select(x => x.GateID)).ToList() : userGates.Select(x => x.GateID).ToList();
                return filter;
            }
           }
           else
               return filter;
        }

        #endregion

    }
}
