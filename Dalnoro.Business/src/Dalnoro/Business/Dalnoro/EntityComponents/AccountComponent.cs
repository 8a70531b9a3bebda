/*
 * Adds, updates, merges, logically deletes and searches user access groups together with their
 * per-day week-time rows. Add and update first pass the group through ValidateUserAccessGroup,
 * which runs the custom validator, requires seven distinct day types among UagWeekTimes and
 * validates each row. Writes run inside a TransactionScope built from TransactionScopeOption,
 * logging the group and each week-time row through LogChangeDataBusinessObject. Update and delete
 * load the stored group with its UagWeekTimes through FindAccessGroup and throw
 * NotFoundRelatedData when it is absent.
 */
#region Using Directives

using Dalnoro.Business;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Transactions;
using Dalnoro.Data.CustomValidation;
using MD.PersianDateTime;
using System.Data.Entity.Core.Objects;
using System.Data.Entity;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;


#endregion Using Directives

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    #region AccountComponent

    public partial class AccountComponent : BaseComponent
    {
        private bool hasPendingValidation;

        #region UserAccessGroupSection

        #region Methods

        public global::Dalnoro.Data.UserAccessGroup AddUserAccessGroup(global::Dalnoro.Data.UserAccessGroup entity)
        {
            // Validation runs before the Id check, so a null entity is reported as ArgumentIsNull
            // instead of failing inside CheckNewUserAccessGroup.
            ValidateUserAccessGroup(entity);
            CheckNewUserAccessGroup(entity);
            // All three business objects are built on the same Database, so the rows and logs they
            // stage are written by the single SaveChanges below.
            UagWeekTimeBusinessObject _uagWeekTimeBusinessObject = new UagWeekTimeBusinessObject(this.Database);
            UserAccessGroupBusinessObject _userAccessGroupBusinessObject = new UserAccessGroupBusinessObject(this.Database);
            LogChangeDataBusinessObject _logChangeDataBusinessObject = new LogChangeDataBusinessObject(this.Database, SharedParameter);
            // If any insert, log or SaveChanges throws, Complete is never reached and disposing
            // the scope rolls back the whole group with its rows.
            using (TransactionScope _transaction = new TransactionScope(this.TransactionScopeOption))
            {
                _userAccessGroupBusinessObject.Insert(entity);
                _logChangeDataBusinessObject.AddNewLog(entity, ChangeTypesForLog.Insert);

                // Week-time rows are inserted and logged one by one, each getting its own Insert
                // log entry after the group's.
                foreach (Data.UagWeekTime _uagWeekTime in entity.UagWeekTimes)
                {
                    _uagWeekTimeBusinessObject.Insert(_uagWeekTime);
                    _logChangeDataBusinessObject.AddNewLog(_uagWeekTime, ChangeTypesForLog.Insert);
                }
                // SaveChanges has to come before Complete so the staged inserts and logs belong to
                // the committed transaction.
                int _result = Database.SaveChanges();

                _transaction.Complete();
            }
            return entity;
        }

        public global::Dalnoro.Data.UserAccessGroup UpdateUserAccessGroup(global::Dalnoro.Data.UserAccessGroup entity)
        {
            ValidateUserAccessGroup(entity);
            // CheckUserAccessGroupUpdate has an empty body, so updates are constrained only by
            // ValidateUserAccessGroup.
            CheckUserAccessGroupUpdate(entity);

            int _userAccessGroupId = entity.Id;

            //در اینجا سناریوهای برای اصافه کردن اینکلد های دلخواه خود قرار بگیرند
            #region Include Section
            List<string> _includes = new List<string>();
            // The stored rows are loaded with the group so the loop below can match incoming rows
            // against them.
            _includes.Add("UagWeekTimes");
            #endregion

            global::Dalnoro.Data.UserAccessGroup _userAccessGroup = FindAccessGroup(_userAccessGroupId, _includes);
            if (_userAccessGroup == null)
            {
                throw ExceptionUtility.CreateNewBusinessException(OperationResultStatus.NotFoundRelatedData, string.Format(ExceptionResources.RelatedDataNotFound, entity.Id));
            }


            // The incoming values are carried onto the loaded instance, and it is that loaded
            // instance which is passed to Update below.
            DalnoroReflectionHelper.OverWriteAllValues(entity, _userAccessGroup);
            foreach (Data.UagWeekTime _uagWeekTime_ForEntity in entity.UagWeekTimes)
            {
                // Rows are matched by Id, so an incoming row whose Id is not among the stored rows
                // aborts the whole update; this path cannot add new day rows.
                Data.UagWeekTime _uagWeekTime = _userAccessGroup.UagWeekTimes.FirstOrDefault(m => m.Id == _uagWeekTime_ForEntity.Id);

                if (_uagWeekTime == null)
                {
                    throw ExceptionUtility.CreateNewBusinessException(OperationResultStatus.EntityRelatException, string.Format(ExceptionResources.RelatedDataNotFound, _uagWeekTime_ForEntity.BasicDayTypeId));
                }

                // Id and UserAccessGroupId are excluded so each stored row keeps its own key and
                // parent link; an incoming row carrying UserAccessGroupId 0 still stays attached
                // to this group.
                List<string> _exceptionPropertyName = new List<string>();
                _exceptionPropertyName.Add("Id");
                _exceptionPropertyName.Add("UserAccessGroupId");
                DalnoroReflectionHelper.OverWriteValuesWithExceptionList(_uagWeekTime_ForEntity, _uagWeekTime, _exceptionPropertyName);

            }

            UagWeekTimeBusinessObject _uagWeekTimeBusinessObject = new UagWeekTimeBusinessObject(this.Database);
            UserAccessGroupBusinessObject _userAccessGroupBusinessObject = new UserAccessGroupBusinessObject(this.Database);
            LogChangeDataBusinessObject _logChangeDataBusinessObject = new LogChangeDataBusinessObject(this.Database, SharedParameter);
            using (TransactionScope _transaction = new TransactionScope(this.TransactionScopeOption))
            {
                global::Dalnoro.Data.UserAccessGroup _result_UserAccessGroup = _userAccessGroupBusinessObject.Update(_userAccessGroup);

                _logChangeDataBusinessObject.AddNewLog(entity, ChangeTypesForLog.Update);
                // The loop walks the stored rows, so every stored row is updated and logged,
                // including any the caller left out of its list.
                foreach (Data.UagWeekTime _uagWeekTime in _userAccessGroup.UagWeekTimes)
                {
                    Data.UagWeekTime _result_UagWeekTime = _uagWeekTimeBusinessObject.Update(_uagWeekTime);
                    _logChangeDataBusinessObject.AddNewLog(_uagWeekTime, ChangeTypesForLog.Update);
                }
                int _result = Database.SaveChanges();

                _transaction.Complete();
            }
            // The caller's instance is returned, not the value from Update.
            return entity;
        }

        /// <summary>
        /// Merging is handed straight to the business object; no validation, transaction or change
        /// log is applied here.
        /// </summary>
        public void MergeUserAccessGroup(int sourceAccessGroupId, int destinationAccessGroupId)
        {
            UserAccessGroupBusinessObject _userAccessGroupBusinessObject = new UserAccessGroupBusinessObject(this.Database);
            _userAccessGroupBusinessObject.Merge(sourceAccessGroupId, destinationAccessGroupId);
        }

        public void DeleteUserAccessGroup(int id)
        {

            int _entityId = id;

            //در اینجا سناریوهای برای اصافه کردن اینکلد های دلخواه خود قرار بگیرند
            #region Include Section
            List<string> _includes = new List<string>();
            // Rows are loaded with the group so each can receive its own Delete log entry.
            _includes.Add("UagWeekTimes");
            #endregion

            global::Dalnoro.Data.UserAccessGroup _entity = FindAccessGroup(_entityId, _includes);
            if (_entity == null)
            {
                throw ExceptionUtility.CreateNewBusinessException(OperationResultStatus.NotFoundRelatedData, string.Format(ExceptionResources.RelatedDataNotFound, id));
            }

            UserAccessGroupBusinessObject _entityBusinessObject = new UserAccessGroupBusinessObject(this.Database);
            LogChangeDataBusinessObject _logChangeDataBusinessObject = new LogChangeDataBusinessObject(this.Database, SharedParameter);
            using (TransactionScope _transaction = new TransactionScope(this.TransactionScopeOption))
            {
                // Every week-time row is logged as deleted, while only the group itself is passed
                // to LogicalDelete.
                foreach (Data.UagWeekTime _uagWeekTime in _entity.UagWeekTimes)
                {
                    _logChangeDataBusinessObject.AddNewLog(_uagWeekTime, ChangeTypesForLog.Delete);
                }

                _logChangeDataBusinessObject.InsertNewLog(_entity, ChangeTypesForLog.Delete);
                _entityBusinessObject.LogicalDelete(_entity);
                _transaction.Complete();
            }
        }

        public List<global::Dalnoro.Data.UserAccessGroup> PublicSearchForUserAccessGroup(ServicePredicateBuilder<global::Dalnoro.Data.UserAccessGroup> predicate)
        {
            // The query is materialised here; unlike the count method, no null check is made on
            // the predicate first.
            return SearchForUserAccessGroup(predicate).ToList();
        }

        public int PublicSearchForUserAccessGroupCount(ServicePredicateBuilder<global::Dalnoro.Data.UserAccessGroup> predicate)
        {
            // A null predicate is rejected before any query is built.
            predicate.CheckArgumentIsNull(nameof(predicate));
            return SearchForUserAccessGroup(predicate).Count();
        }

        #endregion

        #region OperationContracts

        /// <summary>
        /// Checks apply in order: null entity, custom validator errors collected into one
        /// exception, the seven-day rule, then each row. Custom validation is run with
        /// OperationTypes.Insert for updates as well.
        /// </summary>
        private static void ValidateUserAccessGroup(global::Dalnoro.Data.UserAccessGroup entity)
        {
            StringBuilder _stringBuilder = new StringBuilder();
            List<OperationResultStatus> _errors = new List<OperationResultStatus>();
            if (entity == null)
            {
                throw ExceptionUtility.CreateNewBusinessException(OperationResultStatus.ArgumentIsNull);
            }

            // All collected errors are thrown together with the entity id appended.

            List<CustomValidationResult> _errorsFromCustumValidator = CustomValidatorChecker.CheckValidity<global::Dalnoro.Data.UserAccessGroup>(entity, OperationTypes.Insert);

            // Each failure adds its status and one line "ErrorCode : X , PropertyName : Y" to the
            // message.
            foreach (var _error in _errorsFromCustumValidator)
            {
                _errors.Add(_error.Status);
                string _insertError = "ErrorCode : {0} , PropertyName : {1}" + Environment.NewLine;
                _stringBuilder.Append(string.Format(_insertError, _error.Status, _error.PropertyName));
            }
            if (_errors.IsCollectionNotNullOrEmpty())
            {
                // All collected statuses go into a single exception, so the caller sees every
                // failing property at once.
                _stringBuilder.Append("ErrorAboutThisEntityWithId:" + entity.Id);
                throw ExceptionUtility.CreateNewBusinessException(_errors.ToArray(), _stringBuilder.ToString());
            }

            // The rule counts distinct BasicDayTypeId values, not rows: eight rows with Monday
            // twice still pass if all seven days appear, while seven rows covering six days fail.
            // A null collection fails too.
            if (entity.UagWeekTimes == null || entity.UagWeekTimes.Select(d => d.BasicDayTypeId).Distinct().Count() != 7)
            {
                throw ExceptionUtility.CreateNewBusinessException(OperationResultStatus.UagWeekTimeErrorAtMinimumHasNot7Exception);
            }

            // Rows are checked only after the seven-day rule passes, and the first invalid row
            // throws.
            foreach (var _uagWeekTime in entity.UagWeekTimes)
            {
                ValidateUagWeekTime(_uagWeekTime);
            }
        }

        private static void CheckNewUserAccessGroup(global::Dalnoro.Data.UserAccessGroup entity)
        {
            // A new group must arrive with its Id still zero.
            if (!entity.Id.IsEqual(0))
            {
                throw ExceptionUtility.CreateNewBusinessException(OperationResultStatus.IdNotInitializeToZero);
            }
        }


        private static void CheckUserAccessGroupUpdate(global::Dalnoro.Data.UserAccessGroup entity)
        {
        }
        /// <summary>
        /// Collects the day-type check and the custom validator results, then throws once with
        /// every status, or returns if none were found.
        /// </summary>
        private static void ValidateUagWeekTime(global::Dalnoro.Data.UagWeekTime entity)
        {
            if (entity == null)
            {
                throw ExceptionUtility.CreateNewBusinessException(OperationResultStatus.UagWeekTimeCanNotBeNull);
            }

            StringBuilder _stringBuilder = new StringBuilder();
            List<OperationResultStatus> _errors = new List<OperationResultStatus>();
            // BasicDayTypeId must map to a DayOfWeek value, 0 through 6; a value of 7 adds
            // BasicDayTypeId_IsNotValid. Combined with the distinct-count rule upstream, a valid
            // group holds each of the seven days 0 to 6 at least once.
            if (!Enum.IsDefined(typeof(DayOfWeek), (int)entity.BasicDayTypeId))
            {
                _errors.Add(OperationResultStatus.UagWeekTime_BasicDayTypeIdIsNotValid);
            }

            List<CustomValidationResult> _errorsFromCustumValidator = CustomValidatorChecker.CheckValidity<global::Dalnoro.Data.UagWeekTime>(entity, OperationTypes.Insert);

            foreach (var _error in _errorsFromCustumValidator)
            {
                _errors.Add(_error.Status);
                string _insertError = "ErrorCode : {0} , PropertyName : {1}" + Environment.NewLine;
                _stringBuilder.Append(string.Format(_insertError, _error.Status, _error.PropertyName));
            }
            // With nothing collected the row is accepted and no message is built.
            if (_errors.IsCollectionNullOrEmpty())
            {
                return;
            }
            // When only the day-type check failed, the message holds just this id line with no
            // ErrorCode lines.
            _stringBuilder.Append("ErrorAboutThisEntityWithId:" + entity.Id);

            throw ExceptionUtility.CreateNewBusinessException(_errors.ToArray(), _stringBuilder.ToString());
        }

        #endregion OperationContracts

        #endregion UserAccessGroupSection

        #region PublicSearch

        /// <summary>
        /// The query is returned unexecuted, so callers can compose further filters, paging or
        /// counts before it runs against the database.
        /// </summary>
        public IQueryable<global::Dalnoro.Data.UserAccessGroup> SearchUserAccessGroupQueryable(ServicePredicateBuilder<global::Dalnoro.Data.UserAccessGroup> predicate)
        {
            return SearchForUserAccessGroup(predicate);
        }

        #endregion PublicSearch
    }

    #endregion AccountComponent
}
