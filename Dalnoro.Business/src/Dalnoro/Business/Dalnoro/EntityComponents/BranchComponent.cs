/*
 * Creates, updates and searches branches for the signed-in user, combining the database branch
 * business object with the in-memory ServiceCache. AddBranch validates the request, then in one
 * transaction inserts the branch, logs it, creates the branch's user, applies the monthly
 * parameter update and assigns the code to cards. UpdateBranch copies incoming values onto the
 * stored row, saves and logs in a transaction, then resets the cache after commit. Current-user
 * queries require SharedParameter.UserSerial and AND the caller's filter with a per-user branch
 * restriction, which GetCurrentUserBranchCodes and SetRestrictionForUser derive from the user's
 * cached access level and head-office flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Transactions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared;
using System.Linq.Expressions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    #region Component

    public partial class BranchComponent : BaseComponent
    {
        #region Ctor And DisPose

        /// <summary>
        /// Set on the first Dispose call so that a repeated Dispose returns early and base.Dispose
        /// runs only once.
        /// </summary>
        private bool _alreadyGetDisposed;
        public BranchComponent(DalnoroEntities database, SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {
        }

        protected override void Dispose(bool disposing)
        {

            if (_alreadyGetDisposed)
                return;

            _alreadyGetDisposed = true;

            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// The username and password become the login of a new user bound to the inserted branch.
        /// Validation runs before any database work, so a rejected request touches nothing.
        /// </summary>
        public Branch AddBranch(Branch entity, string username, string password)
        {
            ExceptionIfObjectIsNull(entity);
            CheckForNewBranchRestriction(entity, username, password);
            var branchBusinessObject = NewFramework.BranchBusinessObject(Database);
            // The three helper components share this component's Database and SharedParameter and
            // are disposed when the method leaves, whether it returns or throws.
            using (var paramFileBusinessObject = NewFramework.ParamFileComponent(Database, SharedParameter))
            using (var cardBusinessObject = NewFramework.CardComponent(Database, SharedParameter))
            using (var userBusinesObject = NewFramework.AccountComponent(Database, SharedParameter))
            {
                var logChangeDataBusinessObject = NewFramework.LogChangeDataBusinessObject(Database, SharedParameter);
                // The new user is created with no invoice number format and no company; its limits
                // come from StaticValues, and its BranchCode is filled in only after the branch
                // insert.
                int? defaultValueFormat = null;
                Guid? companyId = null;
                var newUser = new User
                                  {
                                      CreationTimeInGregorian = GregorianDateTime.Now,
                                      CreatorUserId = null,
                                      Username = username,
                                      PasswordHash = password,
                                      IsRegistered = true,
                                      InvoiceNumberFormat = defaultValueFormat,
                                      CompanyId = companyId,
                                      MaxKeyCodeNumber = (short)StaticValues.MaxKeyCodeNumber,
                                      MinPasswordLength = (short)StaticValues.MinPasswordLength,
                                      MaxIncorrectPasswordTrialNumber = (short)StaticValues.MaxIncorrectPasswordTrialNumber
                                  };

                User effectiveUserToSave = newUser;
                try
                {
                    // If any step throws before Complete, disposing the scope rolls back the
                    // branch insert, the log row, the user and the parameter and card changes
                    // together.
                    using (var transactionScope = new TransactionScope(TransactionScopeOptionOfComponent))
                    {
                        // Insert returns the saved branch, and later steps read BranchCode from
                        // that returned copy rather than from the caller's entity. The branch is
                        // inserted first because the user, parameter and card steps all need its
                        // code.
                        var entityClone = branchBusinessObject.Insert(entity);
                        logChangeDataBusinessObject.InsertNewLog(entityClone, ChangeTypesForLog.Insert);
                        // The cache reset runs inside the transaction, before commit, which is why
                        // the catch below resets the branch, user and parameter caches again when
                        // a later step fails.
                        ResetCacheOfNewBranch(entityClone);
                        effectiveUserToSave.BranchCode = entityClone.BranchCode;
                        userBusinesObject.AddNewUserSubsidiary(effectiveUserToSave);
                        paramFileBusinessObject.ApplyMonthlyUpdate(entityClone.BranchCode);
                        cardBusinessObject.AssignBranchCode(entityClone.BranchCode);
                        transactionScope.Complete();
                        // Complete is called before the return, so the scope commits when it is
                        // disposed on the way out.
                        return entityClone;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including one from a component constructor, lands here; the
                    // caches touched by the insert path are reset and the error is rethrown as a
                    // database-operation fault naming the affected tables and the requested branch
                    // code.
                    ServiceCache.Instance.ResetBranches();
                    ServiceCache.Instance.ResetUsers();
                    ServiceCache.Instance.ResetParamFiles();
                    throw new DalnoroFaultException(OperationResultStatus.ErrorWhileDatabaseOperation,
                        new FaultDetail(DateTime.Now, "Branch, AllParam, User, Card", FaultReason.FromException(ex), entity.BranchCode));
                }
            }
        }

        public Branch UpdateBranch(Branch entity)
        {
            ExceptionIfObjectIsNull(entity);
            // This cache-based check and the database lookup below both limit the branch to those
            // the current user may see, so a branch outside that scope reports EntityNotFound, not
            // an access error.
            CheckForUpdateBranchRestriction(entity);
            var branchInDb = FindCurrentUserBranchByCode(entity.BranchCode, StaticValues.NotLoadingAssociationsOfBranch);

            if (branchInDb == null)
            {
                throw new DalnoroFaultException(OperationResultStatus.EntityNotFound, new FaultDetail(MethodBase.GetCurrentMethod(), entity.BranchCode));
            }

            // Every property of the incoming entity is copied onto the stored row except
            // IsHeadOffice, so an update can never change which branch is the head office.
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList<Branch, Branch>(entity, branchInDb, new List<string>() { "IsHeadOffice" });

            var branchBusinessObject = NewFramework.BranchBusinessObject(Database);
            var logChangeDataBusinessObject = NewFramework.LogChangeDataBusinessObject(Database, SharedParameter);
            Branch result;
            using (var transactionScope = new TransactionScope(TransactionScopeOptionOfComponent))
            {
                // Update and log are committed together; if either throws, neither is saved.
                result = branchBusinessObject.Update(branchInDb);
                logChangeDataBusinessObject.InsertNewLog(result, ChangeTypesForLog.Update);
                transactionScope.Complete();
            }
            // The cache reset runs after the commit, so a failure here does not undo the saved
            // update; it only resets the branch cache and reports a database-operation fault.
            try
            {
                DisposeOrChangeIsCurrentBranchIfNeeded(result);
            }
            catch (Exception ex)
            {
                ServiceCache.Instance.ResetBranches();
                throw new DalnoroFaultException(OperationResultStatus.ErrorWhileDatabaseOperation,
                    new FaultDetail(DateTime.Now, "Branch", FaultReason.FromException(ex), entity.BranchCode));
            }

            return result;
        }

        /// <summary>
        /// Results are limited to the current user's branches by QueryCurrentUserBranches, which
        /// also changes the criteria on the builder passed in.
        /// </summary>
        public List<Branch> PublicSearchForCurrentUserBranch(ServicePredicateBuilder<Branch> predicate)
        {
            return QueryCurrentUserBranches(predicate).ToList();
        }

        public int PublicSearchForCurrentUserBranchCount(ServicePredicateBuilder<Branch> predicate)
        {
            Validator.ThrowIfNull(predicate);
            return QueryCurrentUserBranches(predicate).Count();
        }

        /// <summary>
        /// Looks up the database with no per-user restriction; returns null when no row has the
        /// code.
        /// </summary>
        internal Branch FindBranchByCode(int branchCode, List<string> notLoadingAssociationsProperties = null)
        {
            return QueryBranches(row => row.BranchCode == branchCode, notLoadingAssociationsProperties).FirstOrDefault();
        }

        /// <summary>
        /// Returns null both when the code does not exist and when the branch is outside the
        /// current user's restriction.
        /// </summary>
        internal Branch FindCurrentUserBranchByCode(int branchCode, List<string> notLoadingAssociationsProperties = null)
        {
            return QueryCurrentUserBranches(row => row.BranchCode == branchCode, notLoadingAssociationsProperties).FirstOrDefault();
        }

        internal List<Branch> SearchBranches(Expression<Func<Branch, bool>> predicate, List<string> notLoadingAssociationsProperties = null)
        {
            return QueryBranches(predicate, notLoadingAssociationsProperties).ToList();
        }

        internal List<Branch> SearchCurrentUserBranches(Expression<Func<Branch, bool>> predicate, List<string> notLoadingAssociationsProperties = null)
        {
            return QueryCurrentUserBranches(predicate, notLoadingAssociationsProperties).ToList();
        }

        internal BranchCache FindCachedBranchByCode(int branchCode)
        {
            return SearchCachedBranches(row => row.BranchCode == branchCode).FirstOrDefault();
        }

        internal BranchCache FindCurrentUserCachedBranchByCode(int branchCode)
        {
            return SearchCurrentUserCachedBranches(row => row.BranchCode == branchCode).FirstOrDefault();
        }

        /// <summary>
        /// Reads from the in-memory cache only; no database query is made.
        /// </summary>
        internal List<BranchCache> SearchCachedBranches(Expression<Func<BranchCache, bool>> predicate)
        {
            return ServiceCache.Instance.SearchBranches(predicate).ToList();
        }

        /// <summary>
        /// Without a UserSerial no restriction can be built, so the search is rejected with
        /// UserNotFound.
        /// </summary>
        internal List<BranchCache> SearchCurrentUserCachedBranches(Expression<Func<BranchCache, bool>> predicate)
        {
            Guid? userId = SharedParameter.UserSerial;
            if (!userId.HasValue)
                throw new InputParameterValidationException(OperationResultStatus.UserNotFound);

            // Starts from an always-true expression, ANDs in the caller's filter and the
            // cached-branch restriction, and expands the result with LinqKit so nested expression
            // invocations are inlined before the cache evaluates it.
            Expression<Func<BranchCache, bool>> expression = q => true;
            expression = LinqKit.PredicateBuilder.And(
                LinqKit.PredicateBuilder.And(expression, LinqKit.ExtensionsCore.Expand(predicate)),
                GetCachedBranchRestrictionForCurrentUser());
            return SearchCachedBranches(LinqKit.ExtensionsCore.Expand(expression));
        }

        internal IQueryable<Branch> QueryBranches(Expression<Func<Branch, bool>> predicate, List<string> notLoadingAssociationsProperties = null)
        {
            return NewFramework.BranchBusinessObject(Database).Search(predicate, notLoadingAssociationsProperties);
        }

        /// <summary>
        /// A null predicate is rejected as IllegalRequest and a missing UserSerial as UserNotFound,
        /// checked before any query is built.
        /// </summary>
        internal IQueryable<Branch> QueryCurrentUserBranches(Expression<Func<Branch, bool>> predicate, List<string> notLoadingAssociationsProperties = null)
        {
            if (predicate == null)
                throw new InputParameterValidationException(OperationResultStatus.IllegalRequest);

            Guid? userId = SharedParameter.UserSerial;
            if (!userId.HasValue)
                throw new InputParameterValidationException(OperationResultStatus.UserNotFound);

            var branchBusinessObject = NewFramework.BranchBusinessObject(Database);
            Expression<Func<Branch, bool>> expression = q => true;
            predicate = LinqKit.PredicateBuilder.And(
                LinqKit.PredicateBuilder.And(expression, predicate),
                GetBranchRestrictionForCurrentUser());
            // LinqKit's Expand inlines the combined expressions so the query provider gets a
            // single expression tree it can translate.
            return branchBusinessObject.Search(LinqKit.ExtensionsCore.Expand(predicate), notLoadingAssociationsProperties);
        }

        internal IQueryable<Branch> QueryBranches(ServicePredicateBuilder<Branch> predicate)
        {
            return NewFramework.BranchBusinessObject(Database).Search(predicate);
        }

        internal IQueryable<Branch> QueryCurrentUserBranches(ServicePredicateBuilder<Branch> predicate)
        {
            var branchBusinessObject = NewFramework.BranchBusinessObject(Database);
            // A null builder and a builder without Criteria both end in IllegalRequest.
            Criteria<Branch> criteria = predicate == null ? null : predicate.Criteria;
            if (criteria == null)
                throw new InputParameterValidationException(OperationResultStatus.IllegalRequest);

            Guid? userId = SharedParameter.UserSerial;
            if (!userId.HasValue)
                throw new InputParameterValidationException(OperationResultStatus.UserNotFound);

            // The restriction is ANDed onto the caller's own builder in place, so reusing the same
            // builder appends the restriction again on each call.
            predicate.Criteria = predicate.Criteria.And(SetRestrictionForUser());
            return branchBusinessObject.Search(predicate);
        }

        /// این تابع مخصوص این کلاس است وبرای هر کاربری بر میگرداند
        /// کد شعب ویا دفاتری که کاربر دسترسی ان ها را دارد
        internal List<int> GetCurrentUserBranchCodes()
        {
            List<int> result = new List<int>();
            using (AccountComponent flag = NewFramework.AccountComponent(Database, SharedParameter))
            {
                // The branch comes from the user's cached record; if that branch is no longer
                // cached, BranchNotFound is thrown rather than returning an empty list.
                UserCache currentUserCache = flag.GetUserCache();
                BranchCache currentBranch = FindCachedBranchByCode(currentUserCache.BranchCode);
                if (currentBranch == null)
                {
                    throw new DalnoroFaultException(OperationResultStatus.BranchNotFound, new FaultDetail(MethodBase.GetCurrentMethod(), currentUserCache.BranchCode));
                }
                //اگر کاربر شعبه مرکز باشر کلیه شعب دسترسی دارد
                if (currentUserCache.AccessLevel == UserAccessLevel.AllBranches && currentBranch.IsHeadOffice)
                {
                    result.AddRange(SearchCachedBranches(row => true).Select(q => q.BranchCode));
                }
                else
                {
                    // Example: a user on branch 5 that is not the head office, or without
                    // AllBranches access, gets the list [5].
                    result.AddRange(
                        SearchCachedBranches(row => row.BranchCode == currentBranch.BranchCode).Select(
                            q => q.BranchCode));
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the criteria ANDed into current-user database queries. With an inactive account
        /// an empty criteria is returned, so no branch filter is applied.
        /// </summary>
        private Criteria<Branch> SetRestrictionForUser()
        {
            if (!AccountActivation.IsActive())
                return PredicateBuilder.Create<Branch>();

            List<int> idbranchs = GetCurrentUserBranchCodes();
            int cons = idbranchs.Count;
            // When the user's codes cover every cached branch, no filter is needed. Example: 3
            // cached branches and a head-office user with AllBranches gives 3 codes, so empty
            // criteria; a user on branch 2 gives [2], count 1, so BranchCode is compared with [2].
            if (cons != SearchCachedBranches(row => true).Count)
            {
                Criteria<Branch> result = PredicateBuilder.Create<Branch>();
                return result.And(row => row.BranchCode, OperatorEnum.Equal, idbranchs);
            }
            return PredicateBuilder.Create<Branch>();
        }

        #region RestrictionHelpers

        /// <summary>
        /// Rules, in order: account active, branch not marked deleted, non-blank username and
        /// password, username unused, branch code not already cached. The first failure throws and
        /// stops the add.
        /// </summary>
        private void CheckForNewBranchRestriction(Branch entity, string username, string password)
        {
            //we want to have true for account
            if (!AccountActivation.IsActive())
                throw new InputParameterValidationException(OperationResultStatus.NeedActivationKey);

            if (entity.IsDeleted)
                throw new InputParameterValidationException(OperationResultStatus.IllegalRequest);
            if (string.IsNullOrWhiteSpace(username))
                throw new InputParameterValidationException(OperationResultStatus.BranchUsernameInvalid);
            if (string.IsNullOrWhiteSpace(password))
                throw new InputParameterValidationException(OperationResultStatus.BranchUserPasswordInvalid);

            using (var accountBusinessObject = NewFramework.AccountComponent(Database, SharedParameter))
            {
                // The comparison is ordinal, so usernames differing only in case, such as "Admin"
                // and "admin", are treated as distinct.
                var existingUsers = accountBusinessObject.SelectUserCaches(row => string.Equals(row.Username, username, StringComparison.Ordinal));
                if (CollectionHelper.IsCollectionNotNullOrEmpty(existingUsers))
                {
                    throw new InputParameterValidationException(OperationResultStatus.BranchUsernameExistence);
                }
            }

            // Code uniqueness is checked against the cache, not the database, and ignores the
            // current user's branch restriction.
            var exist = FindCachedBranchByCode(entity.BranchCode);
            if (exist != null)
            {
                throw new InputParameterValidationException(OperationResultStatus.EntityAlreadyExist);
            }
        }

        private void CheckForUpdateBranchRestriction(Branch entity)
        {
            // Uses the current-user cached search, so a branch that exists but is outside the
            // user's restriction is treated as not found.
            var branchDB = FindCurrentUserCachedBranchByCode(entity.BranchCode);
            if (branchDB == null)
            {
                throw new DalnoroFaultException(OperationResultStatus.EntityNotFound, new FaultDetail(MethodBase.GetCurrentMethod(), entity.BranchCode));
            }
        }

        #endregion

        /// <summary>
        /// Called inside AddBranch's transaction, before the commit.
        /// </summary>
        private static void ResetCacheOfNewBranch(Branch result)
        {
            ServiceCache.Instance.ResetServiceCache(result.BranchCode);
        }
        /// <summary>
        /// Called by UpdateBranch after its transaction has committed.
        /// </summary>
        private static void DisposeOrChangeIsCurrentBranchIfNeeded(Branch result)
        {
            ServiceCache.Instance.ResetServiceCache(result.BranchCode);
        }
    }
}
#endregion
