/*
 * Provides create, update, mark-as-read, delete and search operations for Message rows. Each write
 * first looks up or validates the entity, then works inside a TransactionScope with Suppress.
 * Inside that scope it adds, attaches or removes the entity through the data context and writes a
 * log entry for the change. The two search methods copy the current user's Emp_No from
 * AccountComponent onto the caller's predicate before querying. An AccountComponent is created and
 * disposed inside each method that needs one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Data;
using ServiceShared;
using System.Transactions;
using Dalnoro.Data.CustomValidation;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Business.Dalnoro.EntityComponents;
using LinqKit;

namespace Dalnoro.Business.Shared.Components
{
    using DalnoroDefinitions = global::Dalnoro.SharedConcepts.DalnoroDefinitions;

    public partial class MessageComponent : global::Dalnoro.Business.Dalnoro.EntityComponents.BaseComponent
    {
        /// <summary>
        /// Set on the first Dispose call so that later calls return early and base.Dispose runs
        /// only once.
        /// </summary>
        private bool disposed = false;
        public MessageComponent(DalnoroEntities database, SharedParameters sharedParameter)
            : base(database, sharedParameter) { }

        /// <summary>
        /// Runs the custom validation and then the field and reference checks before anything
        /// touches the context, so invalid input throws without adding or logging. Returns the
        /// instance that Messages.Add returned.
        /// </summary>
        public Message AddMessage(Message entity)
        {
            CustomValidationFactory(entity);
            ExceptionValidationHandling(entity);

            // Suppress keeps the add and the log insert out of any ambient transaction the caller
            // may have open; Complete only closes this scope.
            using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Suppress))
            {
                var result = DatabaseAccessManager(this).DataContext.Messages.Add(entity);
                DatabaseAccessManager(this, SharedParameter).InsertNewLog<Message>(result,
                DalnoroDefinitions.ChangeTypesForLog.ایجاد);
                transaction.Complete();
                return result;
            }
        }

        /// <summary>
        /// Loads the stored row by MessageId and throws if none exists. It then copies the incoming
        /// values onto that row, except the protected fields, and validates the merged row rather
        /// than the caller's object.
        /// </summary>
        public Message UpdateMessage(Message entity)
        {
            var result = QueryMessages(row => row.MessageId == entity.MessageId).FirstOrDefault();
            if (result == null)
                throw ManageThrowExceptionWithInnerExceptionError(DalnoroDefinitions.OperationResultStatus.خطا_عدم_وجود_اطلاعات_موجود_برای_شناسه_زیر, string.Empty + entity.MessageId);
            // Must come before validation: the checks have to see the merged values that will be
            // attached, not the partial input.
            OverWriteNotNullableExceptionValue(result, entity);
            ExceptionValidationHandling(result);
            using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Suppress))
            {
                var result1 = DatabaseAccessManager(this).DataContext.Messages.Attach(result);
                DatabaseAccessManager(this, SharedParameter).InsertNewLog<Message>(result1,
                DalnoroDefinitions.ChangeTypesForLog.ویرایش);
                transaction.Complete();
                return result1;
            }
        }

        /// <summary>
        /// Idempotent. If ReadDate is already set, it returns without attaching or logging, so the
        /// first read time is kept. The stored time is local DateTime.Now, not UTC.
        /// </summary>
        public void MarkMessageAsRead(long messageId)
        {
            var result = QueryMessages(row => row.MessageId == messageId).FirstOrDefault();
            if (result == null)
                throw ManageThrowExceptionWithInnerExceptionError(DalnoroDefinitions.OperationResultStatus.خطا_عدم_وجود_اطلاعات_موجود_برای_شناسه_زیر, string.Empty + messageId);
            if (result.ReadDate != null)
                return;
            result.ReadDate = System.DateTime.Now;

            using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Suppress))
            {
                var result2 = DatabaseAccessManager(this).DataContext.Messages.Attach(result);
                DatabaseAccessManager(this, SharedParameter).InsertNewLog<Message>(result2,
                DalnoroDefinitions.ChangeTypesForLog.خواندن_نامه_الکترونیک);
                transaction.Complete();
            }
        }

        /// <summary>
        /// Throws when no row matches messageId. Otherwise the loaded row is removed and that same
        /// instance is passed to the log.
        /// </summary>
        public void DeleteMessage(long messageId)
        {
            var result = QueryMessages(row => row.MessageId == messageId).FirstOrDefault();
            if (result == null)
                throw ManageThrowExceptionWithInnerExceptionError(DalnoroDefinitions.OperationResultStatus.خطا_عدم_وجود_اطلاعات_موجود_برای_شناسه_زیر, string.Empty + messageId);

            using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Suppress))
            {
                DatabaseAccessManager(this).DataContext.Messages.Remove(result);
                DatabaseAccessManager(this, SharedParameter).InsertNewLog<Message>(result,
                DalnoroDefinitions.ChangeTypesForLog.حذف);
                transaction.Complete();
            }
        }

        /// <summary>
        /// Throws if either the predicate or its DataContext is null. When the current user has an
        /// Emp_No, it adds a TE-equals-Emp_No condition to the caller's predicate, which changes
        /// the caller's object. With no Emp_No, the predicate runs unchanged.
        /// </summary>
        public List<Message> PublicSearchForCurrentUserMessage(ServicePredicateBuilder<Message> predicate)
        {
            if ((predicate != null ? predicate.DataContext : null) == null)
                throw ManageThrowException(DalnoroDefinitions.OperationResultStatus.خطا_عدم_وجود_شرط_جستجو);

            AccountComponent accountComponent = new AccountComponent((DalnoroEntities)DatabaseAccessManager(this).DataContext, (SharedParameters)SharedParameter);
            try
            {
                var user = accountComponent.GetUserCache();

                var sendFromEmp_No = user.Emp_No;
                if (sendFromEmp_No != null)
                    predicate.DataContext.And(x => x.TE, OperatorEnum.Equal, sendFromEmp_No);
            }
            finally
            {
                // Runs in finally so the AccountComponent is released even when GetUserCache
                // throws.
                accountComponent?.Dispose();
            }

            return QueryByPredicate(predicate).ToList();
        }

        /// <summary>
        /// Counting counterpart of PublicSearchForCurrentUserMessage. It relies on
        /// predicate.Validate() instead of the explicit null check, then applies the same Emp_No
        /// condition.
        /// </summary>
        public int PublicSearchForCurrentUserMessageCount(ServicePredicateBuilder<Message> predicate)
        {
            predicate.Validate();

            AccountComponent accountComponent = new AccountComponent((DalnoroEntities)DatabaseAccessManager(this).DataContext, (SharedParameters)SharedParameter);
            try
            {
                var user = accountComponent.GetUserCache();

                var sendFromEmp_No = user.Emp_No;
                if (sendFromEmp_No != null)
                    predicate.DataContext.And(x => x.TE, OperatorEnum.Equal, sendFromEmp_No);
            }
            finally
            {
                accountComponent?.Dispose();
            }

            return QueryByPredicate(predicate).Count();
        }
        /// <summary>
        /// Expand (LinqKit) inlines any invoked sub-expressions so the query provider can translate
        /// the predicate. The includes list is passed through as given, null by default.
        /// </summary>
        internal IQueryable<Message> QueryMessages(System.Linq.Expressions.Expression<Func<Message, bool>> predicate, List<string> includes = null)
        {
            return DatabaseAccessManager(this).DataContext.Messages.Where(predicate.Expand()).Include(includes);
        }
        /// <summary>
        /// Filters Messages with the builder's conditions; the calling methods call ToList or Count
        /// on the returned query.
        /// </summary>
        internal IQueryable<Message> QueryByPredicate(ServicePredicateBuilder<Message> searchPredicate)
        {
            return DatabaseAccessManager(this).DataContext.Messages.WherePredicate(searchPredicate);
        }
        /// <summary>
        /// The listed fields are never copied from src, so an edit keeps the stored values of FE,
        /// SendDate, ReadDate, FA and RMID. The date-time normalization on src uses the same
        /// exclusion list.
        /// </summary>
        private static void OverWriteNotNullableExceptionValue(Message dest, Message src)
        {
            var noExceptionFields = new List<string> { "FE", "SendDate", "ReadDate", "FA", "RMID" }; /*fields that not overwrite on edit*/

            src.WriteStandardDateTimeToOriginalFieldsWithException(noExceptionFields);

            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(src, dest, noExceptionFields);
        }
        /// <summary>
        /// A null entity throws at once. Every other failed check is added to errors, and all of
        /// them are thrown together at the end. For example, an entity with empty FA and empty TA
        /// throws one exception carrying both statuses.
        /// </summary>
        private void ExceptionValidationHandling(Message entity)
        {
            if (entity == null)
                throw ManageThrowException(DalnoroDefinitions.OperationResultStatus.خطا_عدم_وجود_اطلاعات);
            List<DalnoroDefinitions.OperationResultStatus> errors = new List<DalnoroDefinitions.OperationResultStatus>();

            if (string.IsNullOrEmpty(entity.FA))
                errors.Add(DalnoroDefinitions.OperationResultStatus.خطا_عدم_وجود_فرستنده);
            if (string.IsNullOrEmpty(entity.TA))
                errors.Add(DalnoroDefinitions.OperationResultStatus.خطا_عدم_وجود_گیرنده);

            // Sender and receiver Emp_No values are checked against user caches only when they are
            // non-null, so a null FE or TE passes.
            AccountComponent accountComponent = new AccountComponent((DalnoroEntities)DatabaseAccessManager(this).DataContext, (SharedParameters)SharedParameter);
            try
            {
                var sendFromEmp_No = entity?.FE;
                if (sendFromEmp_No != null)
                    if (accountComponent.SelectUserCaches(row => row.Emp_No == sendFromEmp_No).Any() == false)
                        errors.Add(DalnoroDefinitions.OperationResultStatus.خطا_سیستم_کارمند_فرستنده_وجود_ندارد);
                var sendToEmp_No = entity?.TE;
                if (sendToEmp_No != null)
                    if (accountComponent.SelectUserCaches(row => row.Emp_No == sendToEmp_No).Any() == false)
                        errors.Add(DalnoroDefinitions.OperationResultStatus.خطا_سیستم_کارمند_گیرنده_وجود_ندارد);
            }
            finally
            {
                accountComponent?.Dispose();
            }

            // ApplicationId must be a declared value of the Applications enum; any undeclared
            // value adds an error.
            if (!Enum.IsDefined(typeof(DalnoroDefinitions.Applications), entity.ApplicationId))
                errors.Add(DalnoroDefinitions.OperationResultStatus.خطا_نرم_افزار_نامعتبر_است);

            var validator = CustomValidatorChecker.CheckValidity<Message>(entity);
            StringBuilder message = new StringBuilder();
            if (validator.Count > 0)
                foreach (var row in validator)
                {
                    errors.Add(row.Status);
                    // Each invalid field appends the status description followed by
                    // "PropertyName/DataSource-". The message then ends with the MessageId, so two
                    // bad fields produce two such segments before the id.
                    message.AppendFormat(DalnoroDefinitions.OperationResultStatus.خطا_فیلد_زیر_نامعتبر_می_باشد.GetDescription() + "{0}/{1}-", row.PropertyName, row.DataSource);
                };
            if (errors.IsCollectionNotNullOrEmpty())
            {
                message.Append(string.Empty + entity.MessageId);
                throw ManageThrowException(errors.ToArray(), message.ToString());
            }
        }

        /// <summary>
        /// Marks the component disposed before calling base, so a repeated call returns without
        /// reaching base.Dispose.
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
