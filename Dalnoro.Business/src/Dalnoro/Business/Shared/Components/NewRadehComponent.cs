/*
 * Manages Radeh records for the calling user: it validates, adds, edits and deletes them, and
 * searches them through the Radeh repository. Each write runs its repository change and its log
 * entry in one transaction. Public searches, counts and the record lookups in update and delete
 * pass their filter through GetCriteriaOrThrowException, which can narrow it to the user's own
 * branch. Add and update run ValidateRadeh first and then a duplicate check. Update and delete
 * throw RecordDoesNotExist when that restricted lookup finds nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Data;
using Dalnoro.Data.Shared;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared;
using System.Transactions;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Linq.Expressions;
using Dalnoro.ExternalResouces;

namespace Dalnoro.Business.Shared.Components
{
    public class NewRadehComponent : NewSharedBaseComponent
    {


        #region Constructors
        public NewRadehComponent(ISharedRepositoryFactory repositoryFactory, SharedParameters currentCallSharedParameter)
            : base(repositoryFactory, currentCallSharedParameter)
        { }
        #endregion

        #region CRUD


        public NewRadeh AddRadeh(NewRadeh entity)
        {
            // Shared validation runs first, so a null entity throws ParametersAreNotSet before
            // ValidateRadehForAdd reads entity.RadehId.
            ValidateRadeh(entity);
            ValidateRadehForAdd(entity);
            // The insert and its log entry share one scope; if either throws, Complete is skipped
            // and disposing the scope rolls back both.
            using (var scope = new TransactionScope(GetTransactionScopeOption()))
            {
                LoadSharedRepositoryFactory.GetNewRadehRepository().AddRadeh(entity);
                LoadSharedRepositoryFactory.GetNewLogRepository().InsertNewLog(entity, ChangeTypesForLog.RadehInsert, this.CurrentCallSharedParameter);
                scope.Complete();
            }
            return entity;
        }


        public NewRadeh UpdateRadeh(NewRadeh entity)
        {
            ValidateRadeh(entity);
            ValidateRadehForEdit(entity);
            List<int> inClauseParameter = new List<int>();
            inClauseParameter.Add(entity.RadehId);
            // The lookup is branch-restricted and must also match entity.BranchCode, so an id
            // stored only in another branch counts as missing. Example: id 7 exists only in branch
            // 10 and entity.BranchCode is 20, so this throws RecordDoesNotExist.
            var fromDB = GetCurrentUserRadehsByIds(inClauseParameter).FirstOrDefault(q => q.BranchCode == entity.BranchCode);
            if (fromDB == null)
            {
                throw CreateException
                    (OperationResultStatus.RecordDoesNotExist,
                    new { RadehId = entity.RadehId });
            }
            // BranchCode is passed as this overwrite's exception list. From here on, fromDB rather
            // than entity is what gets saved, logged and returned.
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(entity, fromDB, new List<string>() { "BranchCode" });

            using (var scope = new TransactionScope(GetTransactionScopeOption()))
            {
                // The edit and its log entry commit or roll back together.
                LoadSharedRepositoryFactory.GetNewRadehRepository().EditRadeh(fromDB);
                LoadSharedRepositoryFactory.GetNewLogRepository().InsertNewLog(fromDB, ChangeTypesForLog.RadehEdit, this.CurrentCallSharedParameter);
                scope.Complete();
            }
            return fromDB;
        }


        public void DeleteRadeh(int radehId)
        {
            List<int> inClauseParameter = new List<int>();
            inClauseParameter.Add(radehId);
            // Unlike update, this takes the first visible record with this id in any permitted
            // branch. The repository delete receives only radehId, and the log stores that first
            // match.
            var fromDB = GetCurrentUserRadehsByIds(inClauseParameter).FirstOrDefault();
            if (fromDB == null)
            {
                throw CreateException
                    (OperationResultStatus.RecordDoesNotExist,
                    new { RadehId = radehId });
            }

            using (var scope = new TransactionScope(GetTransactionScopeOption()))
            {
                LoadSharedRepositoryFactory.GetNewRadehRepository().DeleteRadeh(radehId);
                LoadSharedRepositoryFactory.GetNewLogRepository().InsertNewLog(fromDB, ChangeTypesForLog.RadehDelete, this.CurrentCallSharedParameter);
                scope.Complete();
            }
        }


        /// <summary>
        /// A null searchInfo is accepted. The branch restriction applied while building the
        /// criteria is what limits results to the current user.
        /// </summary>
        public List<NewRadeh> SearchInCurrentUserRadeh(PagingData<RadehFilter, RadehSortEnumeration> searchInfo)
        {
            return SearchRadehs(GetCriteriaOrThrowException(searchInfo));
        }


        public int SearchInCurrentUserRadehCount(PagingData<RadehFilter, RadehSortEnumeration> searchInfo)
        {
            // Applies the same criteria step as the search, so the count and the listed rows use
            // the same branch limits.
            return LoadSharedRepositoryFactory.GetNewRadehRepository().SearchInCurrentUserRadehCount(GetCriteriaOrThrowException(searchInfo));
        }


        #endregion


        #region Reader

        /// <summary>
        /// Applies no branch restriction and reads through GetData rather than the repository
        /// search. A null or empty id list returns an empty list without a query.
        /// </summary>
        internal List<NewRadeh> GetRadehsByIds(List<int> inClauseParameter)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(inClauseParameter)) {return new List<NewRadeh>(); }
            var searchInfo = new PagingData<RadehFilter, RadehSortEnumeration>();
            var criteria = new RadehFilter();
            criteria.RadehIds = inClauseParameter;
            searchInfo.Filter = criteria;
            return GetData(searchInfo);
        }

        /// <summary>
        /// Also unrestricted, so the add and edit duplicate checks see records in every branch, not
        /// just the user's.
        /// </summary>
        internal List<NewRadeh> SearchRadehsByIds(List<int> inClauseParameter)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(inClauseParameter)) { return new List<NewRadeh>(); }
            var searchInfo = new PagingData<RadehFilter, RadehSortEnumeration>();
            var criteria = new RadehFilter();
            criteria.RadehIds = inClauseParameter;
            searchInfo.Filter = criteria;
            return SearchRadehs(searchInfo);
        }

        internal List<NewRadeh> SearchRadehs(PagingData<RadehFilter, RadehSortEnumeration> searchInfo)
        {
            return LoadSharedRepositoryFactory.GetNewRadehRepository().SearchInCurrentUserRadeh(searchInfo);
        }

        #endregion

        #region Validation
        private void ValidateRadeh(NewRadeh entity)
        {
            if (entity == null)
            {
                throw CreateException(OperationResultStatus.ParametersAreNotSet);
            }
            StringBuilder errorParameters = new StringBuilder();
            // Description and id problems are collected and thrown together, but an unknown branch
            // throws at once before them. Example: blank description, RadehId 0 and an unknown
            // branch produce only the branch error.
            List<OperationResultStatus> localException = new List<OperationResultStatus>();
            if (entity == null) { throw CreateException(OperationResultStatus.ParametersAreNotSet); }
            if (string.IsNullOrWhiteSpace(entity.RadehDescriptions)) { localException.Add(OperationResultStatus.RadehDescriptionIsRequired); }
            // The id is supplied by the caller and must be positive; zero or negative ids are
            // rejected.
            if (entity.RadehId <= 0) { localException.Add(OperationResultStatus.RadehIdIsRequired); }
            var branchComponent = new NewBranchComponent(LoadSharedRepositoryFactory, this.CurrentCallSharedParameter);
            if (branchComponent.FindCachedBranches(q => q.BranchCode == entity.BranchCode).FirstOrDefault() == null)
            {
                throw CreateException(OperationResultStatus.BranchDefenitionDoesNotExistInDB
                    , new { BranchCode = entity.BranchCode });
            }
            if (localException.Count() > 0)
            {
                // Appending the anonymous object adds its string form, such as "{ RadehId = 0 }",
                // as the error parameters.
                errorParameters.Append(new { RadehId = entity.RadehId });
                throw CreateException(localException, errorParameters.ToString());
            }
        }

        private void ValidateRadehForAdd(NewRadeh entity)
        {
            List<int> inClauseParameter = new List<int>();
            inClauseParameter.Add(entity.RadehId);
            // A duplicate means the same id in the same branch. Example: with id 5 stored in
            // branch 1, adding id 5 for branch 2 passes, but adding it for branch 1 throws
            // RadehIdAlreadyExists.
            if (SearchRadehsByIds(inClauseParameter).Any(q => q.BranchCode == entity.BranchCode))
            {
                throw CreateException(OperationResultStatus.RadehIdAlreadyExists, new { RadehId = entity.RadehId });
            }

        }

        private void ValidateRadehForEdit(NewRadeh entity)
        {
            List<int> inClauseParameter = new List<int>();
            inClauseParameter.Add(entity.RadehId);
            if (SearchRadehsByIds(inClauseParameter).Any(q => q.BranchCode == entity.BranchCode && q.RadehId != entity.RadehId))
            {
                throw CreateException(OperationResultStatus.RadehIdAlreadyExists, new { RadehId = entity.RadehId });
            }
        }
        #endregion

        #region Tools

        /// <summary>
        /// This is the same id lookup as GetRadehsByIds, but the filter first passes through the
        /// branch restriction. Update and delete therefore only find records the user may access.
        /// </summary>
        private List<NewRadeh> GetCurrentUserRadehsByIds(List<int> inClauseParameter)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(inClauseParameter)) { return new List<NewRadeh>(); }
            var searchInfo = new PagingData<RadehFilter, RadehSortEnumeration>();
            var criteria = new RadehFilter();
            criteria.RadehIds = inClauseParameter;
            searchInfo.Filter = criteria;
            return GetData(GetCriteriaOrThrowException(searchInfo));
        }

        /// <summary>
        /// A non-null searchInfo is changed in place and returned, so the caller's object gets the
        /// replaced Filter. A null searchInfo gets a new paging object.
        /// </summary>
        private PagingData<RadehFilter, RadehSortEnumeration> GetCriteriaOrThrowException(PagingData<RadehFilter, RadehSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                searchInfo.Filter = GetCriteriaOrThrowException(searchInfo.Filter);
                return searchInfo;
            }
            var new_searchInfo = new PagingData<RadehFilter, RadehSortEnumeration>();
            new_searchInfo.Filter = GetCriteriaOrThrowException((RadehFilter)null);
            return new_searchInfo;
        }
        private RadehFilter GetCriteriaOrThrowException(RadehFilter criteria)
        {
            // A null filter becomes an empty one, so callers may pass null.
            RadehFilter searchCriteria =  criteria ?? new RadehFilter();
            // Without restricted data access, the filter is returned unchanged and no branch limit
            // applies.
            if (SecurityComponent.IsGrantedForRestrictedDataAccess() == false) { return searchCriteria; }
            var securityBranchComponent = new NewSharedAccountComponent(LoadSharedRepositoryFactory, this.CurrentCallSharedParameter);
            var securityBranchDefenition = securityBranchComponent.GetCurrentUserCache();
            var branchComponent = new NewBranchComponent(LoadSharedRepositoryFactory, this.CurrentCallSharedParameter);
            
            var specifiedBranch = branchComponent.FindCachedBranches(q => q.BranchCode == securityBranchDefenition.BranchCode).FirstOrDefault();
            // If the user's own branch is missing from the branch cache, the lookup fails with
            // UnknownServerError rather than returning unrestricted data.
            if (specifiedBranch == null) { throw CreateException(OperationResultStatus.UnknownServerError); }
            // The filter stays unrestricted only for the AllBranches scheme with an authorized
            // branch. In every other case, BranchCodes is overwritten with the user's branch,
            // discarding the caller's codes. Example: a caller asking for {3,4}, with a user in
            // branch 3 under another scheme, gets {3}.
            if ((BranchScheme)securityBranchDefenition.BranchScheme == BranchScheme.AllBranches)
            {
                if (specifiedBranch.IsBranchAuthorized())
                {
                    return searchCriteria;
                }
            }
            searchCriteria.BranchCodes = new List<int>() { securityBranchDefenition.BranchCode };
            return searchCriteria;
        }
        #endregion

    }
}
