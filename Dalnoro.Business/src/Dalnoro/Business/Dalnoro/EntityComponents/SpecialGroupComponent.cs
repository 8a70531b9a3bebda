/*
 * Business rules for special groups and their values: validated updates of a group, and adding,
 * updating, deleting and merging values, plus predicate-based searches and counts. Every write
 * runs its validation method first, loads the stored record where one is needed, and then opens a
 * TransactionScope on this component. Inside that scope a business object performs the write and
 * LogChangeDataBusinessObject records it, and the scope is marked done last. Each call builds
 * fresh SpecialGroupBusinessObject or SpecialGroupValuesBusinessObject helpers over the shared
 * Database context, so the writes and their log rows use the same context.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Transactions;
using System.Collections.Generic;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Data.CustomValidation;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using LinqKit;
using ServiceShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public class SpecialGroupComponent : BaseComponent
    {
        /// <summary>
        /// Set by the first Dispose call so that later calls return at once and the base class is
        /// disposed only once.
        /// </summary>
        private bool disposed;

        #region /// [ Constructors ] ///

        /// <summary>
        /// The Database context and SharedParameter used by every method here are inherited and are
        /// supplied through this constructor.
        /// </summary>
        public SpecialGroupComponent(DalnoroEntities database, SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {
        }

        #endregion

        #region /// [ Methods ] ///

        #region [ UpdateSpecialGroup ]
        /// <summary>
        /// Validates the incoming group, loads the stored row by GroupCode and saves that stored
        /// row, not the passed instance, after OverWriteAllValues has been applied between them.
        /// </summary>
        public SpecialGroup UpdateSpecialGroup(SpecialGroup entity)
        {
            UpdateSpecialGroupValidationCheck(entity);
            UpdateSpecialGroupExtraValidationCheck(entity);

            // A missing group is reported as SpecialGroupIdOutOfRange, which is distinct from the
            // range check done in validation.
            var oldEntity = FindSpecialGroupById(entity.GroupCode);

            if (oldEntity == null)
                throw CreateException(OperationResultStatus.SpecialGroupIdOutOfRange, this.CreateMethodCallParameter(() => entity.GroupCode));


            entity.OverWriteAllValues(oldEntity);


            using (var scope = new TransactionScope(this))
            {
                var dbOperationHelper = new SpecialGroupBusinessObject(Database);

                var logBo = new LogChangeDataBusinessObject(Database, SharedParameter);
                // The update and its Update log entry share one scope; if either throws, Done is
                // skipped and the call returns no entity.
                var updatedEntity = dbOperationHelper.UpdateSpecialGroup(oldEntity);
                logBo.InsertNewLog(updatedEntity, ChangeTypesForLog.Update);

                scope.Done();

                return updatedEntity;
            }
        }
        #endregion

        #region [ PublicSearchForSpecialGroup ]
        /// <summary>
        /// Refuses a null predicate or one without definitions, so callers cannot list every group
        /// by passing an empty filter.
        /// </summary>
        public List<SpecialGroup> PublicSearchForSpecialGroup(ServicePredicateBuilder<SpecialGroup> predicate)
        {
            if (predicate == null || predicate.Definitions.IsNullOrEmpty())
                throw CreateException(OperationResultStatus.ParameterValuesAreNotValid, this.CreateMethodCallParameter(() => predicate));

            return new SpecialGroupBusinessObject(Database).GetSpecialGroupList(predicate).ToList();
        }
        #endregion

        #region [ PublicSearchForSpecialGroupCount ]
        public int PublicSearchForSpecialGroupCount(ServicePredicateBuilder<SpecialGroup> predicate)
        {
            // A null predicate is first replaced by a new builder before the same definitions
            // check is applied.
            if (predicate == null)
                predicate = new ServicePredicateBuilder<SpecialGroup>();

            if (predicate == null || predicate.Definitions.IsNullOrEmpty())
                throw CreateException(OperationResultStatus.ParameterValuesAreNotValid, this.CreateMethodCallParameter(() => predicate));

            return new SpecialGroupBusinessObject(Database).GetSpecialGroupCount(predicate);
        }
        #endregion

        #region [ PublicSearchForSpecialGroupValue ]
        /// <summary>
        /// Same guard as the group search, applied to group values.
        /// </summary>
        public List<SpecialGroupValue> PublicSearchForSpecialGroupValue(ServicePredicateBuilder<SpecialGroupValue> predicate)
        {
            if (predicate == null || predicate.Definitions.IsNullOrEmpty())
                throw CreateException(OperationResultStatus.ParameterValuesAreNotValid, this.CreateMethodCallParameter(() => predicate));

            return new SpecialGroupValuesBusinessObject(Database).GetSpecialGroupValueList(predicate).ToList();
        }
        #endregion

        #region [ PublicSearchForSpecialGroupValueCount ]
        public int PublicSearchForSpecialGroupValueCount(ServicePredicateBuilder<SpecialGroupValue> predicate)
        {
            if (predicate == null)
                predicate = new ServicePredicateBuilder<SpecialGroupValue>();

            if (predicate == null || predicate.Definitions.IsNullOrEmpty())
                throw CreateException(OperationResultStatus.ParameterValuesAreNotValid, this.CreateMethodCallParameter(() => predicate));

            return new SpecialGroupValuesBusinessObject(Database).GetSpecialGroupValueCount(predicate);
        }
        #endregion

        #endregion

        #region /// [ Internals ] ///


        internal SpecialGroup FindSpecialGroupById(int id, List<string> additionalEntities = null)
        {
            // FirstOrDefault returns null when no group has this code, and callers treat that null
            // as not found.
            return QuerySpecialGroups(row => row.GroupCode == id, additionalEntities).FirstOrDefault();
        }

        internal List<SpecialGroup> QuerySpecialGroups(System.Linq.Expressions.Expression<Func<SpecialGroup, bool>> filterExpression, List<string> additionalEntities = null)
        {
            // LinqKit's Expand inlines any invoked sub-expressions so that Entity Framework can
            // translate the filter; additionalEntities is passed through unchanged.
            return new SpecialGroupBusinessObject(Database).GetSpecialGroupList(filterExpression.Expand(), additionalEntities).ToList();
        }

        #endregion

        #region /// [ Validations ] ///

        /// <summary>
        /// Collects every failed rule before throwing, so a single exception reports all problems
        /// at once. Only a null entity stops the check immediately.
        /// </summary>
        private static void UpdateSpecialGroupValidationCheck(SpecialGroup entity)
        {
            if (entity == null)
                throw CreateException(OperationResultStatus.InputParameterIsNull);

            var exceptionMessage = new System.Text.StringBuilder();
            var validationStatus = new List<OperationResultStatus>();

            // Accepts codes from Year through Subsystem and from IdentifierCustomer through
            // EmployeeGroups, both inclusive. For example, a code equal to Subsystem passes, but
            // one above Subsystem and below IdentifierCustomer fails.
            if (entity.GroupCode > (int)SpecialGroupEnum.EmployeeGroups || (entity.GroupCode < (int)SpecialGroupEnum.IdentifierCustomer && entity.GroupCode > (int)SpecialGroupEnum.Subsystem) || entity.GroupCode < (int)SpecialGroupEnum.Year)
                validationStatus.Add(OperationResultStatus.SpecialGroupValuesAreNotValid);

            // A group that still has children is rejected with SpecialGroupIsNotEmpty.
            if (entity.Children.Any())
                validationStatus.Add(OperationResultStatus.SpecialGroupIsNotEmpty);

            foreach (var itemValidationStatus in entity.CheckValidity())
            {
                validationStatus.Add(itemValidationStatus.ExceptionType);
                // Each entity-level failure adds a line of the form "Property:Message" followed by
                // a newline.
                exceptionMessage.AppendFormat("{0}:{1}{2}", itemValidationStatus.PropertyName, itemValidationStatus.Message, Environment.NewLine);
            }

            if (validationStatus.Count == 0) return;
            // The GroupCode parameter text is appended only when an exception is about to be
            // thrown.
            exceptionMessage.Append(CreateMethodCallParameter(() => entity.GroupCode));
            throw CreateException(validationStatus.ToArray(), exceptionMessage.ToString());
        }

        private static void UpdateSpecialGroupExtraValidationCheck(SpecialGroup entity)
        { }

        #endregion

        #region [ AddValueToSpecialGroup ]
        /// <summary>
        /// Validates the value against its parent group, then inserts it and writes an Insert log
        /// row inside one scope.
        /// </summary>
        public SpecialGroupValue AddValueToSpecialGroup(SpecialGroupValue entity)
        {
            AddValueToSpecialGroupValidationCheck(entity);
            AddValueToSpecialGroupExtraValidationCheck(entity);

            using (var scope = new TransactionScope(this))
            {
                var dbOperationHelper = new SpecialGroupValuesBusinessObject(Database);

                var logBo = new LogChangeDataBusinessObject(Database, SharedParameter);
                var newEntity = dbOperationHelper.InsertSpecialGroupValue(entity);
                // The returned inserted entity is the one that gets logged.
                logBo.InsertNewLog(newEntity, ChangeTypesForLog.Insert);

                scope.Done();

                return newEntity;
            }
        }
        #endregion

        #region [ UpdateSpecialGroupValue ]
        /// <summary>
        /// Reuses the add-time validation, so the target group must still be in range and
        /// user-defined before a value can be updated.
        /// </summary>
        public SpecialGroupValue UpdateSpecialGroupValue(SpecialGroupValue entity)
        {
            AddValueToSpecialGroupValidationCheck(entity);
            UpdateSpecialGroupValueExtraValidationCheck(entity);

            var oldEntity = FindSpecialGroupValueById(entity.Id);

            if (oldEntity == null)
                throw CreateException(OperationResultStatus.SpecialGroupValueIdOutOfRange, this.CreateMethodCallParameter(() => entity.Id));

            // As with groups, the loaded oldEntity is what gets saved and logged, and it is also
            // what this method returns.
            entity.OverWriteAllValues(oldEntity);

            using (var scope = new TransactionScope(this))
            {
                var dbOperationHelper = new SpecialGroupValuesBusinessObject(Database);

                var logBo = new LogChangeDataBusinessObject(Database, SharedParameter);
                var updatedEntity = dbOperationHelper.UpdateSpecialGroupValue(oldEntity);
                logBo.InsertNewLog(oldEntity, ChangeTypesForLog.Update);

                scope.Done();
            }

            return oldEntity;
        }
        #endregion

        #region [ DeleteValueFromSpecialGroup ]
        /// <summary>
        /// Looks up the value by id and throws SpecialGroupValueIdOutOfRange if it is not found, so
        /// an unknown id never reaches the delete.
        /// </summary>
        public void DeleteValueFromSpecialGroup(int id)
        {
            var entity = FindSpecialGroupValueById(id);

            if (entity == null)
                throw CreateException(OperationResultStatus.SpecialGroupValueIdOutOfRange, this.CreateMethodCallParameter(() => id));

            using (var scope = new TransactionScope(this))
            {
                var dbOperationHelper = new SpecialGroupValuesBusinessObject(Database);

                var logBo = new LogChangeDataBusinessObject(Database, SharedParameter);
                // The Delete log row is written from the still-loaded entity before the row is
                // removed, and both steps happen in the same scope.
                logBo.InsertNewLog(entity, ChangeTypesForLog.Delete);
                dbOperationHelper.DeleteSpecialGroupValue(entity);

                scope.Done();
            }
        }
        #endregion

        #region [ MergeSpecialGroupValue ]
        /// <summary>
        /// Requires two different ids that both exist and belong to the same group, then hands the
        /// merge to SpecialGroupValuesBusinessObject together with that shared group id.
        /// </summary>
        public void MergeSpecialGroupValue(int sourceSpecialGroupValueId, int destinationSpecialGroupValueId)
        {
            // Passing the same id twice is rejected with InputParameterIsNull.
            if (sourceSpecialGroupValueId == destinationSpecialGroupValueId)
                throw CreateException(OperationResultStatus.InputParameterIsNull);

            // Both values are fetched in one query, so a Count other than 2 means at least one of
            // the ids does not exist.
            var sourceSpecialGroupValue = QuerySpecialGroupValues(row => row.Id == sourceSpecialGroupValueId || row.Id == destinationSpecialGroupValueId);

            if (sourceSpecialGroupValue.Count != 2)
                throw CreateException(OperationResultStatus.SpecialGroupValueIdOutOfRange);

            // Single is safe here because the count check guarantees exactly one row per id.
            if (sourceSpecialGroupValue.Single(row => row.Id == sourceSpecialGroupValueId).SpecialGroupId != sourceSpecialGroupValue.Single(row => row.Id == destinationSpecialGroupValueId).SpecialGroupId)
                throw CreateException(OperationResultStatus.ParameterValuesAreNotValid);

            new SpecialGroupValuesBusinessObject(Database).MergeSpecialGroupValue(sourceSpecialGroupValueId, destinationSpecialGroupValueId, sourceSpecialGroupValue.Single(row => row.Id == sourceSpecialGroupValueId).SpecialGroupId);
        }
        #endregion

        #region /// [ Internals ] ///

        internal SpecialGroupValue FindSpecialGroupValueById(int id, List<string> additionalEntities = null)
        {
            // Unlike FindSpecialGroupById, this lookup goes through a dedicated by-id method on
            // the business object.
            return new SpecialGroupValuesBusinessObject(Database).GetSpecialGroupValueById(id, additionalEntities);
        }


        internal List<SpecialGroupValue> QuerySpecialGroupValues(System.Linq.Expressions.Expression<Func<SpecialGroupValue, bool>> filterExpression, List<string> additionalEntities = null)
        {
            // Expand is applied here for the same reason as in QuerySpecialGroups.
            return new SpecialGroupValuesBusinessObject(Database).GetSpecialGroupValueList(filterExpression.Expand(), additionalEntities).ToList();
        }

        #endregion

        #region /// [ Validations ] ///

        /// <summary>
        /// This method is not static because it queries the stored group, which needs the
        /// instance's Database.
        /// </summary>
        private void AddValueToSpecialGroupValidationCheck(SpecialGroupValue entity)
        {
            var exceptionMessage = new System.Text.StringBuilder();
            var validationStatus = new List<OperationResultStatus>();

            if (entity == null)
                throw CreateException(OperationResultStatus.InputParameterIsNull);

            // Uses the same two inclusive ranges as the group check, applied to the value's
            // SpecialGroupId.
            if (entity.SpecialGroupId > (int)SpecialGroupEnum.EmployeeGroups || (entity.SpecialGroupId < (int)SpecialGroupEnum.IdentifierCustomer && entity.SpecialGroupId > (int)SpecialGroupEnum.Subsystem) || entity.SpecialGroupId < (int)SpecialGroupEnum.Year)
                validationStatus.Add(OperationResultStatus.SpecialGroupValuesAreNotValid);

            // The group is loaded from the database by SpecialGroupId. Values may be added or updated
            // only in groups where IsUserDefined is true.
            var storedGroup = FindSpecialGroupById(entity.SpecialGroupId);
            // The database lookup runs even when the range check has already failed, so both
            // statuses can appear in the same exception.
            if (storedGroup == null || !storedGroup.IsUserDefined)
                validationStatus.Add(OperationResultStatus.SpecialGroupIsNotPublic);

            foreach (var itemValidationStatus in entity.CheckValidity())
            {
                validationStatus.Add(itemValidationStatus.ExceptionType);
                exceptionMessage.AppendFormat("{0}:{1}{2}", itemValidationStatus.PropertyName, itemValidationStatus.Message, Environment.NewLine);
            }

            if (validationStatus.Count == 0) return;
            // The value's Id is appended to the message; for a new value this is the Id as it was
            // passed in.
            exceptionMessage.Append(CreateMethodCallParameter(() => entity.Id));
            throw CreateException(validationStatus.ToArray(), exceptionMessage.ToString());
        }

        private static void AddValueToSpecialGroupExtraValidationCheck(SpecialGroupValue entity)
        { }

        private static void UpdateSpecialGroupValueExtraValidationCheck(SpecialGroupValue entity)
        { }

        #endregion

        /// <summary>
        /// Only the first call reaches base.Dispose. Repeated calls do nothing, whatever disposing
        /// is.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            disposed = true;
            base.Dispose(disposing);
        }
    }
}
