/*
 * Adds, updates, deletes and searches Radeh records for the signed-in user, wrapping each write in
 * a transaction scope together with a change-log entry. Writes are validated first: required
 * fields, custom validator rules, a branch visible to the user, and uniqueness of the branch code
 * and RadehNumber pair. Reads go through the RadehBusinessObject with an added branch filter. When
 * the user's cached branch is inactive, results are limited to that branch's code. When it is
 * active, no branch restriction is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Transactions;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using LinqKit;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.Common;
using ServiceShared;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Business.Shared;
using Dalnoro.Data.CustomValidation;
using Dalnoro.Business.Shared.Cache;
using ServiceShared.ServiceLayerShared;
using Dalnoro.ExternalResouces.ExternalResourcesEnum;
using Dalnoro.ExternalResouces.Resource;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public class RadehComponent : BaseComponent
    {
        public RadehComponent(DalnoroEntities database, SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {

        }

        /// <summary>
        /// Validation and the duplicate check run before the scope opens, so a rejected entity
        /// never starts a transaction. The insert and its log entry commit together or not at all.
        /// </summary>
        public Radeh AddRadeh(Radeh entity)
        {
            CheckAddRadehValidity(entity);
            CheckDuplicateRadeh(entity);

            var scope = Database.BeginTransactionScrope();
            try
            {
                var accBo = Database.RadehBusinessObject;
                var logChangeDataBo = Database.LogChangeDataBusinessObject(SharedParameter);
                var resultAddEntity = accBo.AddRadeh(entity);                
                logChangeDataBo.InsertNewLog(resultAddEntity, ChangeTypesForLog.DownloadExcelRadehePardakhteSabtEmza);
                // If the insert or the log call throws, Complete is skipped. The finally block
                // then disposes an uncompleted scope, so neither write is committed.
                scope.Complete();
                return resultAddEntity;
            }
            finally
            {
                if (scope != null)
                    scope.Dispose();
            }
        }

        public Radeh UpdateRadeh(Radeh entity)
        {
            // Update uses the same field rules as add, including the check that the entity's
            // BranchCode is one of the current user's cached branches.
            CheckAddRadehValidity(entity);
            
            var accBo = Database.RadehBusinessObject;
            var logChangeDataBo = Database.LogChangeDataBusinessObject(SharedParameter);
            // The lookup goes through the branch-filtered query, so a record outside the user's
            // allowed branches is reported as not found rather than updated.
            var accountToUpdate = GetBranchRadehQuery(o => o.Id == entity.Id).FirstOrDefault();
            if (accountToUpdate == null)
                throw new DalnoroException(OperationResultStatus.ERR_201000_RECORD_NOT_FOUND, entity.Id);

            // Every value is copied from the incoming entity onto the loaded record except
            // BranchCode, so an update can never move a Radeh to another branch.
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(entity, accountToUpdate, new List<string>() {nameof(Radeh.BranchCode)});
            // The duplicate check runs after the overwrite, so it tests the stored branch with the
            // new number and excludes the record's own Id. Re-saving an unchanged record passes.
            CheckNotDuplicateRadehForUpdate(accountToUpdate);

            var scope = Database.BeginTransactionScrope();
            try
            {
                var resultAccount = accBo.UpdateRadeh(accountToUpdate);
                logChangeDataBo.InsertNewLog(resultAccount, ChangeTypesForLog.DownloadExcelRadehePardakhteSabtEmza);
                
                scope.Complete();
                return resultAccount;
            }
            finally
            {
                if (scope != null)
                    scope.Dispose();
            }

        }

        public void DeleteRadeh(int radehId)
        {
            var accBo = Database.RadehBusinessObject;
            var logChangeDataBo = Database.LogChangeDataBusinessObject(SharedParameter);
            // As in update, the branch-filtered lookup means only records the user may see can be
            // deleted.
            var accountToDelete = GetBranchRadehQuery(o => o.Id == radehId).FirstOrDefault();
            if (accountToDelete == null)
                throw new DalnoroException(OperationResultStatus.ERR_201000_RECORD_NOT_FOUND, radehId);

            var scope = Database.BeginTransactionScrope();
            try
            {
                // The log entry is written from the loaded record before it is removed, while its
                // values are still available, and inside the same scope as the delete.
                logChangeDataBo.InsertNewLog(accountToDelete, ChangeTypesForLog.DownloadExcelRadehePardakhteSabtEmza);
                accBo.DeleteRadeh(accountToDelete);

                scope.Complete();
            }
            finally
            {
                if (scope != null)
                    scope.Dispose();
            }
        }

        public List<Radeh> PublicSearchForCurrentUserRadeh(
            ServicePredicateBuilder<Radeh> predicate)
        {
            // Passes the predicate on unchanged; the null and user checks happen in
            // GetCurrentUserRadehQuery.
            return GetCurrentUserRadehQuery(predicate).ToList();
        }
        public int PublicSearchForCurrentUserRadehCount(ServicePredicateBuilder<Radeh> predicate)
        {
            Check.IsNotNull(predicate);
            return GetCurrentUserRadehQuery(predicate).Count();
        }


        #region Internal IQueryables


        /// <summary>
        /// No branch filter is added here, so the duplicate checks see records across all branches.
        /// Expand inlines LinqKit-composed sub-expressions so the query provider can translate the
        /// predicate.
        /// </summary>
        internal IQueryable<Radeh> GetRadehQuery(Expression<Func<Radeh, bool>> predicate, List<string> childObjectsToInclude = null)
        {
            var accBo = Database.RadehBusinessObject;
            return accBo.GetAllRadehs(predicate.Expand(), childObjectsToInclude);
            
        }

        internal IQueryable<Radeh> GetBranchRadehQuery(Expression<Func<Radeh, bool>> predicate, List<string> childObjectsToInclude = null)
        {
            if (predicate == null)
                throw new InputParameterValidationException(OperationResultStatus.ERR_200050_INPUT_IS_NULL);
            Guid? userId = UserId;
            if (!userId.HasValue)
                throw new InputParameterValidationException(OperationResultStatus.ERR_111000_FORBIDDEN_ACCESS);
            var accBo = Database.RadehBusinessObject;
            ParameterExpression q = Expression.Parameter(typeof(Radeh), "q");
            // The body of idargon is the constant true. And-ing it in leaves the caller's filter
            // unchanged.
            Expression<Func<Radeh, bool>> idargon = Expression.Lambda<Func<Radeh, bool>>(Expression.Constant(true != false), q);
            // The result is the caller's predicate AND the branch-activity filter. For example, id
            // 7 for a user on inactive branch 12 becomes Id == 7 && BranchCode == 12.
            predicate = PredicateBuilder.And(
                PredicateBuilder.And(idargon, predicate), GetBranchActiveIsTrue());
        
            return  accBo.GetAllRadehs(predicate.Expand(), childObjectsToInclude);
        }

        internal IQueryable<Radeh> BuildRadehQuery(ServicePredicateBuilder<Radeh> predicate)
        {
            var accBo = Database.RadehBusinessObject;
            // The builder is passed straight through, with no user or branch restriction added.
            return accBo.GetAllRadehs(predicate);
        }

        internal IQueryable<Radeh> GetCurrentUserRadehQuery(ServicePredicateBuilder<Radeh> predicate)
        {
            var accBo = Database.RadehBusinessObject;
            if (predicate == null)
                throw new InputParameterValidationException(OperationResultStatus.ERR_200050_INPUT_IS_NULL);
            Guid? userId = UserId;
            if (!userId.HasValue)
                throw new InputParameterValidationException(OperationResultStatus.ERR_111000_FORBIDDEN_ACCESS);
            // This assigns back into the caller's builder, so the branch criteria stay attached to
            // it. Calling twice with the same builder adds them twice.
            predicate.Criteria = predicate.Criteria.And(GetCurrentUserBranchCriteria());
            return accBo.GetAllRadehs(predicate);
        }


        #endregion

       

        #region Check Validity

        #region Add Validity

        /// <summary>
        /// Null input throws at once. Field errors are collected instead, so a single exception
        /// reports all of them. For example, an empty Title plus RadehNumber 0 yields two statuses.
        /// </summary>
        private void CheckAddRadehValidity(Radeh entity)
        {
            if (entity == null)
                throw new InputParameterValidationException(OperationResultStatus.ERR_200050_INPUT_IS_NULL);

            List<OperationResultStatus> errors = new List<OperationResultStatus>();
            if (string.IsNullOrEmpty(entity.Title))
            {
                errors.Add(OperationResultStatus.ERR_200110_INVALID_RANGE);
            }
            if (entity.RadehNumber < 1)
            {
                errors.Add(OperationResultStatus.ERR_200102_INVALID_APPLICATION_TYPE);
            }
            // Each custom validation failure adds its status and a " name message " fragment to
            // the exception text.
            List<CustomValidationResult> customValidationErrors = CustomValidatorChecker.CheckValidity(entity);
            StringBuilder validationErrorsStringBuilder = new StringBuilder();
            foreach (var validationError in customValidationErrors)
            {
                errors.Add(validationError.Status);
                validationErrorsStringBuilder.AppendFormat(" {0}{1} ", validationError.CriteriaName, validationError.ErrorMessage);
            }
            if (errors.IsCollectionNotNullOrEmpty())
            {
                // The RadehNumber is appended after all fragments before the combined exception is
                // thrown.
                validationErrorsStringBuilder.Append(entity.RadehNumber);
                throw new DalnoroChildResultException(errors, validationErrorsStringBuilder.ToString());
            }

            // The branch check runs only after every field rule passes. It searches the current
            // user's cached branches, not the database.
            using (var branchCompenent = Database.BranchComponent(SharedParameter))
            {
                if (branchCompenent.FindCurrentUserCachedBranchByCode(entity.BranchCode) == null)
                    throw new DalnoroException(OperationResultStatus.ERR_200060_LOOKUP_NOT_FOUND, entity.BranchCode);
            }

        }

        private void CheckDuplicateRadeh(Radeh entity)
        {
            // Uniqueness key is the pair (BranchCode, RadehNumber). Number 5 may exist in branch
            // 12 and in branch 14, but only once in each.
            if (this.GetRadehQuery(o => o.BranchCode == entity.BranchCode && o.RadehNumber == entity.RadehNumber).Any())
                throw new DalnoroException(OperationResultStatus.ERR_200130_DUPLICATE_EXIST, entity.RadehNumber);
        }

        #endregion

        #region Update Validity

        private void CheckNotDuplicateRadehForUpdate(Radeh entity)
        {
            // The same key as on add, with the record itself excluded by Id.
            if (this.GetRadehQuery(o =>
                    o.BranchCode == entity.BranchCode && o.RadehNumber == entity.RadehNumber && o.Id != entity.Id)
                .Any())
                throw new DalnoroException(OperationResultStatus.ERR_200130_DUPLICATE_EXIST, entity.RadehNumber);

        }
        #endregion

        #endregion


        #region CurrentUserBranches

        /// <summary>
        /// The user's branch comes from the user cache and is matched against the cached branch
        /// list. If no cached branch matches, the data is treated as inconsistent and the method
        /// throws.
        /// </summary>
        private Expression<Func<Radeh,bool>> GetBranchActiveIsTrue()
        {
            using (AccountComponent accountComponent = Database.AccountComponent(SharedParameter))
            using (BranchComponent branchComponent = Database.BranchComponent(SharedParameter))
            {
                var userCache = accountComponent.GetUserCache();
                var currentBranch = branchComponent.SearchCachedBranches(row => row.BranchCode == userCache.BranchCode).FirstOrDefault();
                if (currentBranch == null)
                    throw new InputParameterValidationException(OperationResultStatus.ERR_111300_INCONSISTENT_DATA);
                Expression<Func<Radeh, bool>> newPredicate = q => true;
                // An inactive branch restricts rows to its own code. For an active branch, the
                // filter stays the constant-true one and adds no restriction.
                if (!currentBranch.IsActive)
                    newPredicate = PredicateBuilder.And(newPredicate, row => row.BranchCode == currentBranch.BranchCode);
                return newPredicate;
            }
        }

        /// <summary>
        /// The same rule as GetBranchActiveIsTrue, but built as a Criteria for
        /// ServicePredicateBuilder queries. An active branch yields an empty Criteria, which adds
        /// no condition.
        /// </summary>
        private Criteria<Radeh> GetCurrentUserBranchCriteria()
        {
            using (AccountComponent accountComponent = Database.AccountComponent(SharedParameter))
            using (BranchComponent branchComponent = Database.BranchComponent(SharedParameter))
            {
                var userCache = accountComponent.GetUserCache();
                var currentBranch = branchComponent.SearchCachedBranches(row => row.BranchCode == userCache.BranchCode).FirstOrDefault();
                if (currentBranch == null)
                    throw new InputParameterValidationException(OperationResultStatus.ERR_111300_INCONSISTENT_DATA);
                Criteria<Radeh> result;
                if (!currentBranch.IsActive)
                    result = new Criteria<Radeh>().And<int>(row => row.BranchCode, OperatorEnum.Equal, userCache.BranchCode);
                else
                    result = new Criteria<Radeh>();
                return result;
            }
        }

        #endregion


        #region Dispose

        bool _disposed = false;

        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls return early, so base disposal runs only on
            // the first call.
            if (_disposed)
                return;
            _disposed = true;
            base.Dispose(disposing);
        }

        #endregion
    }
}
