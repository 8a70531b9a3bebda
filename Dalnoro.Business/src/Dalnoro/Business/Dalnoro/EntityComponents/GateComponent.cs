/*
 * Handles Gate records: adding, updating and deleting them, looking up one gate, and searching.
 * Each write first validates the entity, then runs the business-object call and a log entry inside
 * one transaction scope, and completes that scope only after both steps succeed. Reads come in two
 * kinds. The unrestricted ones use the caller's filter as given. The current-user ones require a
 * user serial and AND a row-level restriction onto the caller's filter. Validation and the search
 * restriction each create their own branch and account components and dispose of them before
 * returning.
 */
using Dalnoro.Data;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Linq.Expressions;
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using ServiceShared;
using System.ServiceModel;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common.Predicate;
using Dalnoro.Data.CustomValidation;
using ServiceShared.ServiceLayerShared;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    //----------------------------------------- GateComponent
    /// <summary>
    /// this class for domain entities: "Gate"
    /// </summary>
    public partial class GateComponent : BaseComponent
    {
        //variables
        private readonly GateBusinessObject _gateBO;
        /// <summary>
        /// Set by the first Dispose call so that later calls return before reaching base.Dispose.
        /// </summary>
        bool disposed;

        /// <summary>
        /// constructor of GateComponent
        /// </summary>
        /// <param name="database">Dalnoro data model</param>
        /// <param name="sharedParameter">parameters</param>
        public GateComponent(DalnoroEntities database, SharedParameters sharedParameter)
            :
            base(database, sharedParameter)
        {
            // Built on the same database object that is passed to the base, so every read and
            // write in this class goes through this one business object.
            _gateBO = new GateBusinessObject(database);
        }

        /// <summary>
        /// this method calls for add new Gates
        /// </summary>
        /// <param name="entity">Gate object</param>
        public Gate AddGate(Gate entity)
        {
            // Validation runs before the uniqueness check, and ValidationCheck throws on a null
            // entity, so the check below never dereferences null.
            ValidationCheck(entity);
            // Uses the unrestricted lookup, so an id that already exists is rejected even when the
            // current user could not see that gate.
            unique_ALL_GateNothingDeleted(entity);
            // Complete is reached only after both the insert and the log write succeed, so a throw
            // from either leaves the block without completing the scope.
            using (var tran = Database.GetNewTransactionScope())
            {
                var record = _gateBO.AddNew(entity);
                // The log receives the record returned by AddNew, not the input entity.
                NewLogFactory.NewGateLog(this.CurrentEntityFactory, this.SharedParameter).InsertNewLog(record, DalnoroDefinitions.ChangeTypesForLog.Insert);
                tran.Complete();
                return record;
            }
        }

        /// <summary>
        /// this method calls for update Gates
        /// </summary>
        /// <param name="entity">Gate object</param>
        public Gate UpdateGate(Gate entity)
        {
            ValidationCheck(entity);
            // The lookup goes through the current-user query, so a gate outside the caller's
            // visibility is treated as missing and fails with RecordRelatedButUpdateFailed.
            var item = GetGateById(entity.GateId);
            if (item == null)
                throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.RecordRelatedButUpdateFailed,
                    ExceptionHelper.CreateInitialMessageStringForException() + entity.GateId);
            Gate oldItem = item;
            var newItem = entity;

            List<string> exceptionList = new List<string>();
            exceptionList.Add("BranchCode");
            // oldItem and item are the same reference, so whatever the helper writes onto oldItem
            // is what Modify receives below; BranchCode is passed as the one excluded property.
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(newItem, oldItem, exceptionList);

            using (var tran = Database.GetNewTransactionScope())
            {
                var record = _gateBO.Modify(item);
                NewLogFactory.NewGateLog(this.CurrentEntityFactory, this.SharedParameter).InsertNewLog(record, DalnoroDefinitions.ChangeTypesForLog.Update);
                tran.Complete();
                return record;
            }
        }

        /// <summary>
        /// this method calls for delete Gates
        /// </summary>
        /// <param name="gateId">Id of Gate</param>
        public void DeleteGate(int gateId)
        {
            // Only a gate visible to the current user can be deleted; any other id fails here.
            var item = GetGateById(gateId);
            if (item == null)
                throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.RecordRelatedButDeleteFailed,
                    ExceptionHelper.CreateInitialMessageStringForException() + gateId);
            Gate entity = item;

            // Checks the id a second time through the unrestricted query and throws the same
            // status if no row matches.
            if (QueryGates(row => row.GateId == gateId).Count() == 0)
                throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.RecordRelatedButDeleteFailed,
                    ExceptionHelper.CreateInitialMessageStringForException() + gateId);

            using (var tran = Database.GetNewTransactionScope())
            {
                // The log entry is written before the delete, using the loaded record, and both
                // happen inside the same scope.
                NewLogFactory.NewGateLog(this.CurrentEntityFactory, this.SharedParameter).InsertNewLog(entity, DalnoroDefinitions.ChangeTypesForLog.Delete);
                _gateBO.Delete(item);
                tran.Complete();
            }
        }

        /// <summary>
        /// public method for search Gate.
        /// </summary>
        /// <param name="predicate">Criteria </param>
        /// <returns>List<Gate></returns>
        public List<Gate> PublicSearchForCurrentUserGate(ServicePredicateBuilder<Gate> predicate)
        {
            // A null predicate is rejected downstream with ExpressionIsNull. The predicate's
            // Criteria is changed in place by the restriction.
            return SearchGatesForCurrentUser(predicate).ToList<Gate>();
        }

        /// <summary>
        /// public method for getcount of search Gate .
        /// </summary>
        /// <param name="predicate">Criteria </param>
        /// <returns>int</returns>
        public int PublicSearchForCurrentUserGateCount(ServicePredicateBuilder<Gate> predicate)
        {
            ExceptionHelper.ThrowException(predicate);
            // Count runs against the restricted query, so it matches the row count that the list
            // search returns for the same criteria.
            return SearchGatesForCurrentUser(predicate).Count();
        }

        /// <summary>
        ///خوانش
        /// </summary>
        /// <param name="GateId"></param>
        /// <param name="includes"></param>
        /// <returns></returns>
        internal virtual Gate FindGateById(int GateId,
            List<string> includes = null)
        {

            // Returns null when no gate has this id, with no user restriction applied.
            var query = QueryGates(
                       row => row.GateId == GateId,
                       includes
                         );
            Gate record = query.FirstOrDefault<Gate>();
            return record;
        }

        /// <summary>
        ///تعدیل
        /// </summary>
        /// <param name="GateId"></param>
        /// <param name="includes"></param>
        /// <returns></returns>
        internal virtual Gate GetGateById(int GateId,
            List<string> includes = null)
        {

            // Same lookup as FindGateById, but throws when there is no current user serial and
            // returns null for gates the user cannot see.
            var query = QueryGatesForCurrentUser(
                       row => row.GateId == GateId,
                       includes
                         );
            Gate record = query.FirstOrDefault<Gate>();
            return record;
        }


        /// <summary>
        /// method تک خوانش
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        internal virtual IQueryable<Gate> QueryGates(Expression<Func<Gate, bool>> predicate,
            List<string> includes = null)
        {
            // Expand inlines LinqKit invocation expressions, so the provider receives a single
            // expression tree it can translate.
            return _gateBO.GetQuery(LinqKit.ExtensionsCore.Expand(predicate), includes);
        }

        /// <summary>
        /// method خوانش ویژه کاربر جاری
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        internal virtual IQueryable<Gate> QueryGatesForCurrentUser(Expression<Func<Gate, bool>> predicate,
            List<string> includes = null)
        {
            if (predicate == null)
                throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.ExpressionIsNull);
            // The serial is checked only for null; its value is not used further in this method.
            Guid? userId = this.SharedParameter.UserSerial;
            if (userId == null)
                throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.CurrentUserIdIsNull);

            // Seeding with q => true and ANDing gives (true AND caller filter AND user filter), so
            // rows must pass both the caller's filter and the current-user filter.
            predicate = LinqKit.PredicateBuilder.And(
                LinqKit.PredicateBuilder.And<Gate>(q => true, predicate),
                GetCurrentUserGatePredicate());

            return _gateBO.GetQuery(LinqKit.ExtensionsCore.Expand(predicate), includes);
        }

        /// <summary>
        /// method چند دستگاه خوانش
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        internal virtual IQueryable<Gate> SearchGates(ServicePredicateBuilder<Gate> predicate)
        {
            // No user restriction; whatever criteria the builder holds are passed through
            // unchanged.
            return _gateBO.GetQuery(predicate);
        }

        /// <summary>
        /// method خوانش ویژه کاربر جاری
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        internal virtual IQueryable<Gate> SearchGatesForCurrentUser(ServicePredicateBuilder<Gate> predicate)
        {
            if (predicate == null)
                throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.ExpressionIsNull);
            Guid? userId = this.SharedParameter.UserSerial;
            if (userId == null)
                throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.CurrentUserIdIsNull);


            // Replaces the builder's own Criteria, so reusing the same builder for a second call
            // ANDs the restriction onto it again.
            predicate.Criteria = predicate.Criteria.And(getRowLevelSecurityExpression());
            
            return _gateBO.GetQuery(predicate);
        }

        /// <summary>
        /// تکرار کل در پایه داده
        /// </summary>
        /// <param name="entity"></param>
        private void unique_ALL_GateNothingDeleted(Gate entity)
        {
            // Unrestricted lookup; any existing row with this GateId counts as a duplicate.
            if (FindGateById(entity.GateId) != null)
                throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.RecordIsDuplicated,
                    ExceptionHelper.CreateInitialMessageStringForException() + entity.GateId);
        }

        #region validation

        /// <summary>
        /// this method validate all data for current record
        /// </summary>
        /// <param name="entity">Type of requested object</param>
        private void ValidationCheck(Gate entity)
        {
            if (entity == null)
                throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.EntityIsNull);
            // Statuses are collected rather than thrown one by one, so a single exception reports
            // every failed check.
            var returnMessage = new List<DalnoroDefinitions.OperationResultStatus>();
            if (string.IsNullOrEmpty(entity.Name))
                returnMessage.Add(DalnoroDefinitions.OperationResultStatus.NameCouldnotEmpty);
            // For example, a gate with a name but BranchCode 0 and GateId 0 yields two statuses,
            // BranchCodeCouldnotEmpty and GateIdCouldnotEmpty.
            if (entity.BranchCode < 1)
                returnMessage.Add(DalnoroDefinitions.OperationResultStatus.BranchCodeCouldnotEmpty);
            if (entity.GateId < 1)
                returnMessage.Add(DalnoroDefinitions.OperationResultStatus.GateIdCouldnotEmpty);

            StringBuilder exceptionTotalMessages = new StringBuilder();
            // Custom validator results add to the same list; each one also appends a "%" + status
            // + message line to the text.
            foreach (CustomValidationResult customValidationMessageResult in
                CustomValidatorChecker.CheckValidity(entity, null))
            {
                returnMessage.Add(customValidationMessageResult.Status);
                exceptionTotalMessages.AppendLine(string.Format("%{0}{1}", customValidationMessageResult.Status, customValidationMessageResult.ErrorMessage));
            }
            // The closing line with the gate id is appended only when at least one check has
            // failed.
            if (returnMessage.IsCollectionNotNullOrEmpty())
            {
                exceptionTotalMessages.AppendLine(ExceptionHelper.CreateInitialMessageStringForException() + entity.GateId);
                throw ExceptionHelper.ThrowException(returnMessage, exceptionTotalMessages);

            }
            
            // The branch check runs only after the field checks pass. The component is disposed in
            // finally even when the check throws.
            BranchComponent branchComponent = new BranchComponent(CurrentEntityFactory,SharedParameter);
            try
            {
                // The branch must be found through the current user's cached branches; otherwise
                // the status is DependentRecordNotFound, with the branch code in the message.
                if(branchComponent.FindCurrentUserCachedBranchByCode(entity.BranchCode)==null)
                    throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.DependentRecordNotFound,
                        ExceptionHelper.CreateInitialMessageStringForException() + entity.BranchCode);
            }
            finally
            {
                if(branchComponent!=null)
                    branchComponent.Dispose();
            }
            
            
            
        }

        private Criteria<Gate> getRowLevelSecurityExpression()
        {
            // The account component is disposed in finally, and the branch component by the using
            // block, on both the return paths and the throw paths.
            AccountComponent accountComponent = new AccountComponent(CurrentEntityFactory, SharedParameter);
            try
            {
                BranchComponent branchComponent = new BranchComponent(this.CurrentEntityFactory, this.SharedParameter);
                using (branchComponent)
                {
                    UserCache currentUser = accountComponent.GetUserCache();
                    // A user whose branch code matches no cached branch gets NonAccess, before the
                    // user-type check.
                    var currentUserBranch = branchComponent.SearchCachedBranches(row => row.BranchCode == currentUser.BranchCode).FirstOrDefault();
                    if(currentUserBranch==null)
                        throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.NonAccess);

                    // Administrator of a non-private branch: gates with that branch code.
                    // Administrator of a private branch: all gates. Any other user type: gates
                    // listed for the user in the user-gate rows.
                    if (currentUser.UserType == DalnoroDefinitions.UserTypes.Administrator)
                    {
                        if (!currentUserBranch.PrivateBranch)
                        {
                            // For example, an administrator whose BranchCode is 5, on a branch
                            // with PrivateBranch false, gets the criterion BranchCode Equal 5.
                            var predicateBranch = Criteria<Gate>.All().And(x => x.BranchCode, OperatorEnum.Equal, currentUser.BranchCode);
                            return predicateBranch;
                        }
                        var predicateAll = Criteria<Gate>.All();
                        return predicateAll;
                    }

                    UserGateBusinessObject userGateBusinessObject = new UserGateBusinessObject(this.CurrentEntityFactory);
                    // The user-gate query runs here, and its GateIds are turned into a list, so
                    // the returned criterion holds fixed ids.
                    List<int> gates = userGateBusinessObject.GetQuery(row => row.UserId == currentUser.UserId).Select(row=>row.GateId).ToList();
                    var predicateAccount = Criteria<Gate>.All().And(x => x.GateId, OperatorEnum.In, gates);
                    return predicateAccount;
                }
            }
            finally
            {
                if (accountComponent != null)
                    accountComponent.Dispose();
            }
        }
        #endregion
        #region Dispose
        /// <summary>
        /// A second call returns before base.Dispose, so the base cleanup runs once per instance.
        /// </summary>
        protected override void Dispose(
          bool disposing)
        {
            // If you need thread safety, use a lock around these  
            // operations, as well as in your methods that use the resource. 
            if (!disposed)
            {
                disposed = true;
            }
            else return;
            // Indicate that the instance has been disposed. 
            // If disposing equals true, dispose all managed  
            // and unmanaged resources.
            base.Dispose(disposing);
        }
        #endregion
    }
}
