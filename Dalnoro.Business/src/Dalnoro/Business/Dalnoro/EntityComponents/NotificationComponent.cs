/*
 * Searches, counts, saves and deletes Notification rows together with their EmpNot recipient rows.
 * Each search ANDs extra conditions onto the Expression of the ExpressionInfo it is given, expands
 * it and hands it to NotificationBusinessObject, which supplies the query that the public methods
 * then list or count. Employee searches add a recipient and date filter for one employee number,
 * while current-user searches add GetCurrentUserAccessExpression. Updates and deletes first load
 * the stored row through that current-user filter. Each write and its change-log entry run inside
 * one TransactionScope.
 */
using ServiceShared.ServiceLayerShared;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using global::Dalnoro.Business.Shared.Cache;
    using global::Dalnoro.Common;
    using global::Dalnoro.Common.Predicate;
    using global::Dalnoro.Data;
    using global::Dalnoro.Data.CustomValidation;
    using global::Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
    using global::Dalnoro.Business.Dalnoro.Dto;
    using global::Dalnoro.SharedConcepts;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using global::Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
    using LinqKit;
    using MD.PersianDateTime;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text;
    using System.Transactions;

    /// <summary>
    /// Notification Component
    /// </summary>
    public partial class NotificationComponent : BaseComponent
    {
        #region dispose
        /// <summary>
        /// IsDisposed Flag
        /// </summary>
        private Boolean IsDisposed;

        /// <summary>
        /// NotificationComponent Constructor
        /// </summary>
        /// <param name="database">DalnoroEntities</param>
        /// <param name="sharedParameter">SharedParameters</param>
        public NotificationComponent
            (DalnoroEntities database, global::ServiceShared.SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">Disposing</param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes Dispose idempotent: only the first call reaches base.Dispose, and
            // later calls return at once.
            if (IsDisposed)
            {
                return;
            }
            IsDisposed = true;
            base.Dispose(disposing);
        }
        #endregion

        #region SpacialMethods
        /// <summary>
        /// Builds the employee search filter: the caller's conditions AND (SendToAll OR employee is
        /// a recipient) AND, when a date is given, an inclusive StartDate..EndDate window.
        /// </summary>
        private ExpressionInfo<Notification> AddExpressionForCurrentUserNotifications(ServicePredicateBuilder<Notification> predicate, int currentUserEmpNumber, PersianDateTime? persianDate)
        {
            // Created outside a using block, so the finally block below disposes it even when the
            // cache lookups throw.
            EmployeeComponent dbEmployeeComponent = new EmployeeComponent(Database, SharedParameter);
            try
            {
                List<int> employeeShomareList;
                using (AccountComponent accountComponent = new AccountComponent(Database, SharedParameter))
                {
                    UserCache cacheUser = accountComponent.GetUserCache();
                    // The employee-cache lookup runs only when the requested employee number is
                    // not the one stored in the user cache.
                    if (cacheUser.EmployeeNumber != currentUserEmpNumber)
                    {
                        employeeShomareList = new List<int>();
                        employeeShomareList.Add(currentUserEmpNumber);

                        dbEmployeeComponent.GetEmployeeCacheListFromEmployeeShomare(employeeShomareList);
                    }
                }
            }
            finally
            {
                dbEmployeeComponent.Dispose();
            }

            ExpressionInfo<Notification> searchCriteria = predicate;

            // Seeding the OR chain with false and the AND chain with true makes each seed neutral,
            // so the recipient filter is exactly the two OR terms. With no date, the date filter
            // adds nothing.
            Expression<Func<Notification, bool>> recipientCriteria = q => false;
            Expression<Func<Notification, bool>> dateCriteria = q => true;

            // A row matches when it is sent to all, or when any of its EmpNot rows carries this
            // Emp_No; rows for other employees only are excluded.
            recipientCriteria = recipientCriteria
                .Or(row => row.SendToAll)
                .Or(row => row.EmpNots.Any(innerRow => innerRow.Emp_No == currentUserEmpNumber));

            if (persianDate != null)
            {
                // Both bounds are inclusive. If ToNumber gives N, a row with StartDate == N or
                // EndDate == N still matches.
                Int32 intDate = persianDate.Value.ToNumber();
                dateCriteria = dateCriteria
                    .And(row => row.StartDate <= intDate && row.EndDate >= intDate);
            }

            // Combines the three parts, for example (caller filter) AND (SendToAll OR Emp_No
            // match) AND (StartDate <= N AND EndDate >= N).
            searchCriteria.Expression = searchCriteria.Expression.And(recipientCriteria).And(dateCriteria);

            // searchCriteria was taken from predicate, and its Expression has now been replaced
            // with the combined one.
            return searchCriteria;
        }

        /// <summary>
        /// Adds the current-user access condition to the given ExpressionInfo, overwriting its
        /// Expression, and then builds the query. Passing the same ExpressionInfo twice therefore
        /// stacks the condition twice.
        /// </summary>
        internal IQueryable<Notification> ToCurrentUserNotificationQuery(ExpressionInfo<Notification> predicate)
        {
            // LinqKit's Expand inlines the nested expressions built with And/Or so that the LINQ
            // provider receives one plain expression tree it can translate.
            predicate.Expression = predicate.Expression.And(GetCurrentUserAccessExpression()).Expand();
            return ToNotificationQueryable(predicate);
        }

        /// <summary>
        /// Shared end point of every search path. It also expands expressions that did not pass
        /// through ToCurrentUserNotificationQuery, such as the output of
        /// AddExpressionForCurrentUserNotifications.
        /// </summary>
        internal IQueryable<Notification> ToNotificationQueryable(ExpressionInfo<Notification> predicate)
        {
            predicate.Expression = predicate.Expression.Expand();
            // Returns the query supplied by the business object for this predicate. Nothing is
            // executed here; callers run it with ToList, Count or FirstOrDefault.
            IQueryable<Notification> searchBaseLinq = new NotificationBusinessObject(Database).Expand(predicate);
            return searchBaseLinq;
        }

        /// <summary>
        /// Current-user projection that carries only Title, Id, IssueDate and NotificationNumber,
        /// so those are the only columns the projection asks for.
        /// </summary>
        internal IQueryable<NotificationSummaryInfo> SelectCurrentUserSummaryInfos(ExpressionInfo<Notification> predicate)
        {
            IQueryable<Notification> searchLinq = ToCurrentUserNotificationQuery(predicate);
            return searchLinq.Select(row => new NotificationSummaryInfo()
            {
                Title = row.Title
                ,
                Id = row.Id
                ,
                IssueDate = row.IssueDate
                ,
                NotificationNumber = row.NotificationNumber
            });
        }

        /// <summary>
        /// Employee projection with the same fields plus StartDate and EndDate. Unlike the
        /// current-user projection, it applies no access condition of its own; the filter comes
        /// from the predicate passed in.
        /// </summary>
        internal IQueryable<NotificationSummaryInfo> SelectEmployeeSummaryInfos(ExpressionInfo<Notification> predicate)
        {
            IQueryable<Notification> searchLinq = ToNotificationQueryable(predicate);
            return searchLinq.Select(row => new NotificationSummaryInfo()
            {
                Title = row.Title
                ,
                Id = row.Id
                ,
                IssueDate = row.IssueDate
                ,
                NotificationNumber = row.NotificationNumber
                ,
                EndDate = row.EndDate
                ,
                StartDate = row.StartDate
            });
        }
        #endregion

        #region Search

        /// <summary>
        /// SearchInEmployeeNotification
        /// </summary>
        /// <param name="predicate">Predicate</param>
        /// <param name="employeeNumber">employee Number</param>
        /// <param name="persianDate">persianDate</param>
        /// <returns>List Notification</returns>
        public List<Notification> SearchInEmployeeNotification(ServicePredicateBuilder<Notification> predicate, int employeeNumber, PersianDateTime? persianDate)
        {
            // Builds the employee filter, then runs the query and materialises full Notification
            // entities.
            return ToNotificationQueryable(AddExpressionForCurrentUserNotifications(predicate, employeeNumber, persianDate)).ToList();
        }

        /// <summary>
        /// PublicSearchForCurrentUserNotification
        /// </summary>
        /// <param name="predicate">predicate</param>
        /// <returns>list notification</returns>
        public List<Notification> PublicSearchForCurrentUserNotification
            (ServicePredicateBuilder<Notification> predicate)
        {
            // Runs the query limited by the current-user access condition and returns the full
            // entities.
            return ToCurrentUserNotificationQuery(predicate).ToList();
        }

        /// <summary>
        /// SearchInEmployeeNotificationSummaryInfo
        /// </summary>
        /// <param name="predicate">predicate</param>
        /// <param name="employeeNumber">employeeNumber</param>
        /// <param name="persianDate">persianDate</param>
        /// <returns>List NotificationSummaryInfo</returns>
        public List<NotificationSummaryInfo> SearchInEmployeeNotificationSummaryInfo(ServicePredicateBuilder<Notification> predicate, int employeeNumber, PersianDateTime? persianDate)
        {
            // Same filter as SearchInEmployeeNotification, but the employee projection keeps the
            // returned rows to six fields.
            return SelectEmployeeSummaryInfos(AddExpressionForCurrentUserNotifications(predicate, employeeNumber, persianDate)).ToList();
        }

        /// <summary>
        /// PublicSearchForCurrentUserNotification
        /// </summary>
        /// <param name="predicate">predicate</param>
        /// <returns>list NotificationSummaryInfo</returns>
        public List<NotificationSummaryInfo> PublicSearchForCurrentUserNotificationSummaryInfo
            (ServicePredicateBuilder<Notification> predicate)
        {
            // Lists the current-user projection for the given predicate.
            return SelectCurrentUserSummaryInfos(predicate).ToList();
        }

        /// <summary>
        /// SearchNotificationCount
        /// </summary>
        /// <param name="predicate">predicate</param>
        /// <param name="employeeNumber">employeeNumber</param>
        /// <param name="persianDate">persianDate</param>
        /// <returns>int</returns>
        public int SearchNotificationCount(ServicePredicateBuilder<Notification> predicate, int employeeNumber, PersianDateTime? persianDate)
        {
            // Calls ValidateCountItems on the predicate before the query is built and counted.
            predicate.ValidateCountItems();

            // Count runs as a count over the combined filter instead of loading the rows.
            return ToNotificationQueryable(AddExpressionForCurrentUserNotifications(predicate, employeeNumber, persianDate)).Count();
        }

        /// <summary>
        /// GetEmployeeNotificationCount
        /// </summary>
        /// <param name="predicate">Predicate</param>
        /// <param name="employeeNumber">employee Number</param>
        /// <param name="persianDate">persianDate</param>
        /// <returns>EmployeeNotificationCount</returns>
        public Int32 EmployeeNotificationCount(ServicePredicateBuilder<Notification> predicate, int employeeNumber, PersianDateTime? persianDate)
        {
            // Builds the same query as SearchNotificationCount but does not call
            // ValidateCountItems first.
            return ToNotificationQueryable(AddExpressionForCurrentUserNotifications(predicate, employeeNumber, persianDate)).Count();
        }

        /// <summary>
        /// PublicSearchForCurrentUserNotificationCount
        /// <param name="predicate">predicate</param>
        /// </summary>
        /// <returns>PublicSearchForCurrentUserNotificationCount</returns>
        public Int32 PublicSearchForCurrentUserNotificationCount
            (ServicePredicateBuilder<Notification> predicate)
        {
            // Runs ValidateCountItems first, then counts under the current-user access condition.
            predicate.ValidateCountItems();

            return ToCurrentUserNotificationQuery(predicate).Count();
        }

        #endregion

        #region Shared Base Method
        /// <summary>
        /// Save Notification
        /// </summary>
        /// <param name="entity">notification</param>
        /// <param name="hasAttachment">hasAttachment</param>
        /// <returns>Notification</returns>
        public Notification SaveNotification(Notification entity, bool hasAttachment)
        {
            // Null input returns null instead of throwing. Id 0 marks an entity with no stored
            // row, which goes to InsertNotification; any other Id goes to UpdateNotification.
            if (entity == null)
            {
                return null;
            }
            else if (entity.Id == 0)
            {
                return InsertNotification(entity, hasAttachment);
            }
            else
            {
                return UpdateNotification(entity, hasAttachment);
            }
        }

        /// <summary>
        /// DeleteNotification
        /// </summary>
        /// <param name="id">notification id</param>
        public void DeleteNotification(int id)
        {
            // The lookup goes through the current-user access condition, so a row the user cannot
            // reach gives the same RecordNotFound error as an Id that does not exist.
            ExpressionInfo<Notification> queryExpression = ExpressionBuilder.New<Notification>();
            queryExpression.Expression = row => row.Id == id;
            Notification foundEntity = ToCurrentUserNotificationQuery(queryExpression).FirstOrDefault();
            if (foundEntity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.RecordNotFound, string.Format(Messages.RecordNotFoundMessageResourceFormat, id));
            }

            NotificationBusinessObject businessObject = new NotificationBusinessObject(Database);
            LogChangeDataBusinessObject logChangeDataBusinessObject = new LogChangeDataBusinessObject(Database, SharedParameter);

            // The delete and its Delete log entry share one transaction scope, so Complete lets
            // them commit together. If either call throws, the scope is disposed without Complete.
            using (TransactionScope trs = new TransactionScope(DefaultTransactionScopeOption))
            {
                businessObject.DeleteOnSubmit(foundEntity);

                logChangeDataBusinessObject.InsertNewLog(foundEntity, ChangeTypesForLog.Delete);

                trs.Complete();
            }
        }

        /// <summary>
        /// InsertNotification
        /// </summary>
        /// <param name="entity">NotificationTemplate</param>
        /// <param name="hasAttachment">hasAttachment</param>
        /// <returns>Notification</returns>
        internal Notification InsertNotification
            (Notification entity
            , Boolean hasAttachment)
        {
            // Unlike SaveNotification, this throws on null input.
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.UnknownError);
            }

            NormalizeProperties(entity);
            // When hasAttachment is false, AttachmentName becomes empty and Attachment null before
            // validation. Without this, a stale name or payload could fail the rule that the name
            // and the content must be present together.
            FixDefaultValuesByHasAttachment(entity, hasAttachment);
            // Validation uses the entity's own EmpNots as the recipient list, and it must run
            // before anything is submitted.
            ValidateRequiredFieldsAndThrowException(entity, entity.EmpNots);
            RemoveBeforeDatabaseOperationForNotificationBeforInsert(entity);

            LogChangeDataBusinessObject logChangeDataBusinessObject = new LogChangeDataBusinessObject(Database, SharedParameter);

            NotificationBusinessObject businessObject = new NotificationBusinessObject(Database);

            Notification createdResult;
            // The insert is submitted before the log call, so the Insert log entry receives the
            // same instance that was queued. The caller gets that instance back.
            using (TransactionScope trs = new TransactionScope(DefaultTransactionScopeOption))
            {
                businessObject.InsertOnSubmit(entity);

                logChangeDataBusinessObject.InsertNewLog(entity, ChangeTypesForLog.Insert);
                createdResult = entity;

                trs.Complete();
            }

            return createdResult;
        }

        /// <summary>
        /// UpdateNotification
        /// </summary>
        /// <param name="entity">NotificationTemplate</param>
        /// <param name="hasAttachment">hasAttachment</param>
        /// <returns>Notification</returns>
        internal Notification UpdateNotification
            (Notification entity
            , Boolean hasAttachment)
        {
            // The order matters: look up the stored row, copy the incoming values onto it,
            // validate with the incoming recipients, then apply a recipient diff keyed by Emp_No.
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.UnknownError);
            }

            NormalizeProperties(entity);
            RemoveBeforeDatabaseOperationForNotificationBeforUpdate(entity);

            ExpressionInfo<Notification> queryExpression = ExpressionBuilder.New<Notification>();
            queryExpression.Expression = row => row.Id == entity.Id;
            queryExpression.Include(row => row.EmpNots);
            // Include loads the stored EmpNots so that the diff below compares against what is
            // already saved. The access condition also means a row outside the user's access is
            // reported as not found.
            Notification foundEntity = ToCurrentUserNotificationQuery(queryExpression).FirstOrDefault();
            if (foundEntity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.RecordNotFound, string.Format(Messages.RecordNotFoundMessageResourceFormat, entity.Id));
            }

            // Overwrites the tracked row with the incoming values. Attachment fields are handled
            // differently when hasAttachment is true.
            CopyEntityValueToPersistantObject(foundEntity, entity, hasAttachment);

            // Validates the merged row but with the incoming recipient list, so duplicate Emp_No
            // values are rejected before the diff runs.
            ValidateRequiredFieldsAndThrowException(foundEntity, entity.EmpNots);
            RemoveBeforeDatabaseOperationForNotificationAfterUpdate(foundEntity);

            List<EmpNot> itemsNeedToAdd = new List<EmpNot>();
            List<EmpNot> requestedItems = new List<EmpNot>();
            // A null incoming list counts as empty. With SendToAll set, validation then passes,
            // and every stored recipient ends up in itemsNeedToRemove.
            if (entity.EmpNots != null)
            {
                requestedItems = entity.EmpNots.ToList();
            }

            // Diff example: stored recipients 10 and 20, requested 20 and 30. Recipient 30 is
            // added, 10 is removed, and 20 is left untouched.
            foreach (EmpNot requestedItem in requestedItems)
            {
                if (!foundEntity.EmpNots.Any(q => q.Emp_No == requestedItem.Emp_No))
                {
                    // A new EmpNot copies every value from the requested item, then gets
                    // NotificationId pointing at the stored row so that it attaches to this
                    // notification.
                    EmpNot newItem = new EmpNot();
                    DalnoroReflectionHelper.OverWriteAllValues(requestedItem, newItem);
                    newItem.NotificationId = foundEntity.Id;
                    itemsNeedToAdd.Add(newItem);
                }
            }

            // Stored recipients whose Emp_No appears nowhere in the request. ToList fixes the list
            // before the transaction starts deleting entries.
            List<EmpNot> itemsNeedToRemove = foundEntity.EmpNots
                .Where(item => requestedItems.All(q => q.Emp_No != item.Emp_No))
                .ToList();

            LogChangeDataBusinessObject logChangeDataBusinessObject = new LogChangeDataBusinessObject(Database, SharedParameter);
            NotificationBusinessObject businessObject = new NotificationBusinessObject(Database);
            EmpNotBusinessObject empNotBusinessObject = new EmpNotBusinessObject(Database);
            Notification createdResult;
            // Removals, additions, the row update and the Update log entry all run inside one
            // scope. SaveChanges is called inside it, so the writes happen under the transaction
            // that Complete then lets commit.
            using (TransactionScope trs = new TransactionScope(DefaultTransactionScopeOption))
            {
                foreach (EmpNot item in itemsNeedToRemove)
                {
                    empNotBusinessObject.DeleteOnSubmit(item);
                }
                foreach (EmpNot item in itemsNeedToAdd)
                {
                    empNotBusinessObject.InsertOnSubmit(item);
                }

                createdResult = businessObject.Update(foundEntity);
                logChangeDataBusinessObject.InsertNewLog(foundEntity, ChangeTypesForLog.Update);

                int afectedEntityCounts = Database.SaveChanges();
                trs.Complete();
            }
            return createdResult;
        }

        #region Validation And Normalization

        /// <summary>
        /// Collects most rule failures into one list and throws a single exception carrying all of
        /// them. Duplicate recipients and an unknown branch code throw immediately instead, so the
        /// earlier collected statuses are not reported in that case.
        /// </summary>
        private void ValidateRequiredFieldsAndThrowException(Notification entity, List<EmpNot> empNots)
        {
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.UnknownError);
            }

            List<OperationResultStatus> resultStatusList = new List<OperationResultStatus>();
            if (string.IsNullOrEmpty(entity.Title))
            {
                resultStatusList.Add(OperationResultStatus.NotificationTitleIsRequired);
            }
            if (string.IsNullOrEmpty(entity.NotificationNumber))
            {
                resultStatusList.Add(OperationResultStatus.NotificationNumberIsRequired);
            }
            // Equal start and end dates are allowed, giving a one-day window.
            if (entity.StartDate > entity.EndDate)
            {
                resultStatusList.Add(OperationResultStatus.StartDateIsAfterEndDate);
            }
            // SendToAll and an explicit recipient list exclude each other. With SendToAll, the
            // list must be null or empty; without it, the list must contain at least one
            // recipient.
            if (entity.SendToAll)
            {
                if (CollectionHelper.IsCollectionNotNullOrEmpty(empNots))
                {
                    resultStatusList.Add(OperationResultStatus.SendToAllWithRecipients);
                }
            }
            if (!entity.SendToAll)
            {
                if (CollectionHelper.IsCollectionNullOrEmpty(empNots))
                {
                    resultStatusList.Add(OperationResultStatus.RecipientsAreRequired);
                }
            }
            // Because && binds tighter than ||, this reads as "name without content OR content
            // without name". For example, AttachmentName "a.pdf" with an empty Attachment is
            // invalid, and both empty is valid.
            if (!string.IsNullOrEmpty(entity.AttachmentName) && CollectionHelper.IsCollectionNullOrEmpty(entity.Attachment)
                || string.IsNullOrEmpty(entity.AttachmentName) && CollectionHelper.IsCollectionNotNullOrEmpty(entity.Attachment))
            {
                resultStatusList.Add(OperationResultStatus.AttachmentIsInvalid);
            }

            if (CollectionHelper.IsCollectionNotNullOrEmpty(empNots))
            {
                foreach (EmpNot recipient in empNots)
                {
                    // Uses reference inequality, so two different EmpNot objects with the same
                    // Emp_No throw DuplicateRecipient. Each recipient is compared against all the
                    // others.
                    if (empNots.Any(q => q != recipient && q.Emp_No == recipient.Emp_No))
                    {
                        throw new InputParameterValidationException(OperationResultStatus.DuplicateRecipient);
                    }
                }

                // Passes every recipient's Emp_No to the employee cache lookup; its result is not
                // read here.
                List<int> employeeShomareList = empNots.Select(q => q.Emp_No).ToList();
                EmployeeComponent dbEmployeeComponent = new EmployeeComponent(Database, SharedParameter);
                try
                {
                    dbEmployeeComponent.GetEmployeeCacheListFromEmployeeShomare(employeeShomareList);
                }
                finally
                {
                    dbEmployeeComponent.Dispose();
                }
            }

            using (BranchComponent dbBranchComponent = new BranchComponent(Database, SharedParameter))
            {
                // The branch code must resolve through the current user's cached branches,
                // otherwise the method throws BranchCodeNotFound with the code in the message.
                if (dbBranchComponent.FindCurrentUserCachedBranchByCode(entity.ADEmployeeBranchCode) == null)
                {
                    throw new InputParameterValidationException(OperationResultStatus.BranchCodeNotFound, string.Format(Messages.RecordNotFoundMessageResourceFormat, entity.ADEmployeeBranchCode));
                }
            }

            // Each custom validation result adds its status and one line of the form
            // property/message, so all of them end up in the exception together.
            List<CustomValidationResult> vresult = CustomValidatorChecker.CheckValidity(entity, null);
            StringBuilder builder = new StringBuilder();
            foreach (CustomValidationResult cresult in vresult)
            {
                resultStatusList.Add(cresult.Status);
                builder.AppendLine(string.Format(Messages.CustomValidationErrorFormat, cresult.PropertyName, cresult.ErrorMessage));
            }

            // Returns only when no rule failed; any collected status leads to the throw below.
            if (CollectionHelper.IsCollectionNullOrEmpty(resultStatusList))
            {
                return;
            }

            builder.AppendLine(string.Format(Messages.RecordNotFoundMessageResourceFormat, entity.Id));
            throw new InputParameterValidationException(resultStatusList.ToArray(), builder.ToString());
        }

        private static void RemoveBeforeDatabaseOperationForNotificationBeforInsert(Notification entity)
        {
        }

        private static void RemoveBeforeDatabaseOperationForNotificationAfterUpdate(Notification entity)
        {
        }

        /// <summary>
        /// Prepares the incoming entity and copies its values onto the tracked row. The two
        /// attachment property names are passed as the exception list only when hasAttachment is
        /// true.
        /// </summary>
        private static void CopyEntityValueToPersistantObject(Notification persistantEntity, Notification entity, bool hasAttachment)
        {
            List<string> exceptionList = new List<string>();
            if (hasAttachment)
            {
                exceptionList.Add("Attachment");
                exceptionList.Add("AttachmentName");
            }
            // The date-time step runs on the incoming entity before the copy, so the tracked row
            // receives values that have already been through it.
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(entity, exceptionList);
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(entity, persistantEntity, exceptionList);
        }

        private static void NormalizeProperties(Notification entity)
        {
        }

        /// <summary>
        /// On insert, hasAttachment false clears both attachment fields. The date-time step is
        /// called with a null exception list, so no property is passed as an exception.
        /// </summary>
        private static void FixDefaultValuesByHasAttachment(Notification entity, bool hasAttachment)
        {
            if (!hasAttachment)
            {
                entity.AttachmentName = string.Empty;
                entity.Attachment = null;
            }
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(entity, null);
        }

        private static void RemoveBeforeDatabaseOperationForNotificationBeforUpdate(Notification entity)
        {
        }

        #endregion
        #endregion

    }
}
