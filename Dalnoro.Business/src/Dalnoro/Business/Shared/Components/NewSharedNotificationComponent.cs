/*
 * Handles saving, deleting, searching and counting notifications and the employee links stored
 * with them. A save is sent to insert or update by whether the entity's primary key is zero. Both
 * write paths prepare the entity, validate it together with its link list, and then write the
 * notification, its links and a log entry inside one transaction scope. Searches go to the
 * notification repository and can attach each result's links from one extra query. The employee
 * searches and counts first turn an optional Persian date into the filter's date range.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;
using Dalnoro.Common;
using Dalnoro.Data.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using MD.PersianDateTime;
using ServiceShared;

namespace Dalnoro.Business.Shared.Components
{
    public class NewSharedNotificationComponent : NewSharedBaseComponent
    {
        public NewSharedNotificationComponent(ISharedRepositoryFactory sharedRepositoryFactory, SharedParameters currentCallSharedParameter)
            : base(sharedRepositoryFactory, currentCallSharedParameter)
        {
        }

        /// <summary>
        /// Returns null for a null entity instead of throwing. A key of 0 means the entity has not
        /// been stored yet, so it is inserted; any other key is treated as an existing row and
        /// updated.
        /// </summary>
        public NewNotification SaveNotification(NewNotification entity, bool hasAttachment)
        {
            if (entity == null)
                return null;

            if (entity.GetPrimaryKeyValue() == 0)
                return InsertNotification(entity, hasAttachment);

            return UpdateNotification(entity, hasAttachment);
        }

        public void DeleteNotification(int id)
        {
            var idList = new List<int>();
            idList.AddSafe(id);
            NewNotification oldEntity;

            // The links are not loaded here because only the notification's Id and the log entry
            // need the stored entity.
            oldEntity = SearchInNotification(idList, false).FirstOrDefault();
            if (oldEntity == null)
                throw EceptionHelper.ShowOperationFault(OperationResultStatus.OldEntityNotFound, string.Format(OperationResultMessages.OldDataNotFound, id));

            // The delete and its log entry share one scope, so if either call throws before
            // Complete, neither change is kept.
            using (TransactionScope theScope = EnvironmentHelper.NewTransactionScope())
            {
                GetRepositoryFactory.NotificationRepository.DeleteById(oldEntity.Id);

                GetRepositoryFactory.LogRepository.InsertNewLog(oldEntity, ChangeTypesForLog.Delete, SharedSecurityParameter);

                theScope.Complete();
            }
        }

        /// <summary>
        /// When links are requested, all links for the returned notifications are read in one
        /// repository call and then split in memory by NotId. For example, results with Ids 3 and 4
        /// and links with NotId 3, 3 and 4 give notification 3 two links and notification 4 one.
        /// </summary>
        public List<NewNotification> SearchInNotification(PagingData<NotificationFilter, NotificationSortEnumeration> searchInfo, bool includeEmpNotes)
        {
            var result = GetRepositoryFactory.NotificationRepository.SearchIn(searchInfo);

            if (false == includeEmpNotes)
                return result;

            // An empty or null result is returned as it is, so no link query runs for an empty Id
            // list.
            if (!CollectionHelper.IsCollectionNotNullOrEmpty(result))
                return result;

            List<int> notificationIds = result.Select(q => q.Id).ToList();

            var notificationEmps = GetRepositoryFactory.EmpNotRepository.GetByNotificationIds(notificationIds);

            foreach (var item in result)
            {
                var tempNotes = notificationEmps.Where(q => q.NotId == item.Id).ToList();
                item.EmpNots = tempNotes;
            }

            return result;
        }

        /// <summary>
        /// A null or empty Id list returns an empty list at once, without building a filter or
        /// calling the repository.
        /// </summary>
        public List<NewNotification> SearchInNotification(List<int> notificationIds, bool includeEmpNotes)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(notificationIds))
                return new List<NewNotification>();

            var searchInfo = new PagingData<NotificationFilter, NotificationSortEnumeration>();
            searchInfo.Filter = new NotificationFilter();
            searchInfo.Filter.Ids = notificationIds;

            var result = SearchInNotification(searchInfo, includeEmpNotes);

            return result;
        }

        /// <summary>
        /// Works like the general search, but the Persian date is first written into the filter and
        /// the repository restricts rows to the given employee numbers.
        /// </summary>
        public List<NewNotification> SearchInNotificationForEmployee(PagingData<NotificationFilter, NotificationSortEnumeration> searchInfo, List<long> employeeNumbers, PersianDateTime? persianDate, bool includeEmpNotes)
        {
            var result = GetRepositoryFactory.NotificationRepository.SearchInForEmployee(SetPersianDateToDateFilterNotification(searchInfo, persianDate), employeeNumbers);

            if (false == includeEmpNotes)
                return result;

            if (!CollectionHelper.IsCollectionNotNullOrEmpty(result))
                return result;

            List<int> notificationIds = result.Select(q => q.Id).ToList();

            var notificationEmps = GetRepositoryFactory.EmpNotRepository.GetByNotificationIds(notificationIds);

            foreach (var item in result)
            {
                var tempNotes = notificationEmps.Where(q => q.NotId == item.Id).ToList();
                item.EmpNots = tempNotes;
            }

            return result;
        }

        public List<NewNotificationSummary> SearchInNotificationSummary(PagingData<NotificationFilter, NotificationSortEnumeration> searchInfo)
        {
            return GetRepositoryFactory.NotificationRepository.SearchInSummary(searchInfo);
        }

        /// <summary>
        /// Builds a filter that holds only the given Ids and passes it to the general summary
        /// search.
        /// </summary>
        public List<NewNotificationSummary> SearchInNotificationSummary(List<int> notificationIds)
        {
            var searchInfo = new PagingData<NotificationFilter, NotificationSortEnumeration>();
            searchInfo.Filter = new NotificationFilter();
            searchInfo.Filter.Ids = notificationIds;

            var result = SearchInNotificationSummary(searchInfo);

            return result;
        }

        public List<NewNotificationSummary> SearchInNotificationForEmployeeSummary(PagingData<NotificationFilter, NotificationSortEnumeration> searchInfo, List<long> employeeNumbers, PersianDateTime? persianDate)
        {
            var result = GetRepositoryFactory.NotificationRepository.SearchInForEmployeeSummary(SetPersianDateToDateFilterNotification(searchInfo, persianDate), employeeNumbers);

            return result;
        }

        public int GetNotificationCount(PagingData<NotificationFilter, NotificationSortEnumeration> searchInfo)
        {
            return GetRepositoryFactory.NotificationRepository.GetCount(searchInfo);
        }


        /// <summary>
        /// Applies the same date conversion as the employee search, so for equal inputs the count
        /// and the employee search use the same filter.
        /// </summary>
        public int GetNotificationCount(PagingData<NotificationFilter, NotificationSortEnumeration> searchInfo, List<long> employeeNumbers, PersianDateTime? persianDate)
        {
            return GetRepositoryFactory.NotificationRepository.GetCountForEmployee(SetPersianDateToDateFilterNotification(searchInfo, persianDate), employeeNumbers);
        }

        #region Internals
        /// <summary>
        /// Steps run in a fixed order: prepare the fields, read the links, validate, set defaults,
        /// then write. Validation must come after SetNoteStartTimeAndStatus, because that step
        /// clears the attachment fields when hasAttachment is false, and the attachment rules then
        /// see both fields as empty.
        /// </summary>
        internal NewNotification InsertNotification(NewNotification entity, bool hasAttachment)
        {
            if (entity == null)
                throw EceptionHelper.ShowOperationFault(OperationResultStatus.NullEntity);

            RemoveNotReceivableNoteValueFields(entity);

            SetNoteStartTimeAndStatus(entity, hasAttachment);

            var empNote = entity.GetPropertyValue<List<NewEmpNot>>("EmpNots");

            ValidateNotification(entity, empNote);
            SetInsertDefaultValues(entity);

            using (TransactionScope theScope = EnvironmentHelper.NewTransactionScope())
            {
                // The notification is inserted first, so that each link can be stamped with the
                // value GetPrimaryKeyValue returns after the insert.
                GetRepositoryFactory.NotificationRepository.InsertByEntity(entity);

                if (CollectionHelper.IsCollectionNotNullOrEmpty(empNote))
                {
                    foreach (var item in empNote)
                    {
                        item.SetPropertyValue("NotId", entity.GetPrimaryKeyValue());
                    }

                    GetRepositoryFactory.EmpNotRepository.InsertByListEntity(empNote);
                }

                // The log entry is written inside the same scope, so a failed log call also leaves
                // the notification and its links unstored.
                GetRepositoryFactory.LogRepository.InsertNewLog(entity, ChangeTypesForLog.Add, SharedSecurityParameter);

                theScope.Complete();
            }

            return entity;
        }

        internal NewNotification UpdateNotification(NewNotification entity, bool hasAttachment)
        {
            if (entity == null)
                throw EceptionHelper.ShowOperationFault(OperationResultStatus.NullEntity);

            RemoveNotReceivableNoteValueFields(entity);
            RemoveNotEditableNoteValueFields(entity);

            var empNote = entity.GetPropertyValue<List<NewEmpNot>>("EmpNots");

            NewNotification oldEntity;

            // The stored row is loaded with its links, because the link differences below are
            // worked out against them.
            oldEntity = SearchInNotification(new List<int>() { entity.GetPrimaryKeyValue() }, true).FirstOrDefault();
            if (oldEntity == null)
                throw EceptionHelper.ShowOperationFault(OperationResultStatus.OldEntityNotFound, string.Format(OperationResultMessages.OldDataNotFound, entity.GetPrimaryKeyValue()));

            // The stored employee links are kept aside, because the overwrite below replaces
            // oldEntity.EmpNots with the caller's list.
            var oldEmpNots = oldEntity.EmpNots;

            //overWrite read only fields

            OverWriteReadonlyFields(oldEntity, entity, hasAttachment);

            // Validation checks the merged old entity against the caller's list, not the stored
            // links.
            ValidateNotification(oldEntity, empNote);
            SetUpdateDefaultValues(oldEntity);

            var addList = new List<NewEmpNot>();
            var deleteList = new List<NewEmpNot>();
            var newEmpNote = new List<NewEmpNot>();

            if (empNote != null)
            {
                newEmpNote = empNote.ToList();
            }

            // Links are matched by EmpId alone. For example, stored EmpIds {5, 7} and new EmpIds
            // {7, 9} add a link for 9, delete the stored link for 5, and leave the link for 7
            // unchanged.
            foreach (var item in newEmpNote)
            {
                var addedItem = oldEmpNots.All(q => q.EmpId != item.EmpId);
                if (addedItem)
                {
                    // Each added link is copied into a fresh object before it gets its NotId, so
                    // the caller's item is left unchanged.
                    NewEmpNot newItem = new NewEmpNot();
                    DalnoroReflectionHelper.OverWriteAllValues(item, newItem);
                    newItem.SetPropertyValue("NotId", oldEntity.GetPrimaryKeyValue());
                    addList.Add(newItem);
                }
            }

            foreach (var item in oldEmpNots)
            {
                var deletedItem = newEmpNote.All(q => q.EmpId != item.EmpId);
                if (deletedItem)
                {
                    deleteList.Add(item);
                }
            }

            var empNotRepository = GetRepositoryFactory.EmpNotRepository;

            using (TransactionScope theScope = EnvironmentHelper.NewTransactionScope())
            {
                GetRepositoryFactory.NotificationRepository.UpdateByEntity(oldEntity);

                if (CollectionHelper.IsCollectionNotNullOrEmpty(addList))
                {
                    foreach (var item in addList)
                    {
                        item.SetPropertyValue("NotId", entity.GetPrimaryKeyValue());
                    }

                    empNotRepository.InsertByListEntity(addList);
                }

                if (CollectionHelper.IsCollectionNotNullOrEmpty(deleteList))
                {
                    // Deletion uses the stored link Ids, which is why deleteList holds the old
                    // link objects and not the caller's.
                    empNotRepository.DeleteByIds(deleteList.Select(q => q.Id).ToList());
                }

                GetRepositoryFactory.LogRepository.InsertNewLog(oldEntity, ChangeTypesForLog.Edit, SharedSecurityParameter);

                theScope.Complete();
            }

            // The merged stored entity is returned, not the caller's object.
            return oldEntity;
        }

        #region Validation

        /// <summary>
        /// A null paging object is replaced by a new one, so the repository always gets a filter. A
        /// non-null paging object is changed in place, so the caller's filter also receives the
        /// dates.
        /// </summary>
        private static PagingData<NotificationFilter, NotificationSortEnumeration> SetPersianDateToDateFilterNotification(PagingData<NotificationFilter, NotificationSortEnumeration> filterData, PersianDateTime? persianDate)
        {
            if (filterData != null)
            {
                filterData.Filter = SetPersianDateToDateFilterNotification(filterData.Filter, persianDate);
                return filterData;
            }
            else
            {
                var tempFilterData = new PagingData<NotificationFilter, NotificationSortEnumeration>();
                tempFilterData.Filter = SetPersianDateToDateFilterNotification((NotificationFilter)null, persianDate);
                return tempFilterData;
            }

        }
        /// <summary>
        /// FromDate and ToDate are both set from the same Persian date value, so the range starts
        /// and ends at that date. When persianDate is null, any dates already in the filter are
        /// kept.
        /// </summary>
        private static NotificationFilter SetPersianDateToDateFilterNotification(NotificationFilter filter, PersianDateTime? persianDate)
        {
            filter = filter ?? new NotificationFilter();
            if (persianDate != null)
            {
                var p = persianDate.Value;
                filter.FromDate = p.GetNumericDateTimeValue();
                p = persianDate.Value;
                filter.ToDate = p.GetNumericDateTimeValue();
            }
            return filter;
        }

        /// <summary>
        /// Most rule failures are gathered and thrown together at the end. A duplicate EmpId or a
        /// failed branch lookup throws at once instead.
        /// </summary>
        private void ValidateNotification(NewNotification entity, List<NewEmpNot> empNots)
        {
            StringBuilder message = new StringBuilder();
            var errors = new List<OperationResultStatus>();

            if (entity == null)
                throw EceptionHelper.ShowOperationFault(OperationResultStatus.NullEntity);

            if (CollectionHelper.IsNullOrEmpty(entity.Etitle))
                errors.Add(OperationResultStatus.InvalidData);

            if (CollectionHelper.IsNullOrEmpty(entity.Title))
                errors.Add(OperationResultStatus.InvalidData);

            // A start date equal to the end date is allowed; only a start after the end is
            // rejected.
            if (entity.StartDate > entity.EndDate)
                errors.Add(OperationResultStatus.InvalidData);

            // A notification for all employees must not also name employees, while one that is not
            // for all employees must name at least one. A null list counts as empty in both
            // checks.
            if (entity.ForAllEmployees && empNots != null)
            {
                if (empNots.Any())
                    errors.Add(OperationResultStatus.InvalidData);
            }

            if (!entity.ForAllEmployees)
            {
                if (empNots == null || !empNots.Any())
                    errors.Add(OperationResultStatus.InvalidData);
            }

            // The attachment name and bytes must be given together: a name without bytes fails,
            // and bytes without a name fail.
            if (!CollectionHelper.IsNullOrEmpty(entity.AttachmentName))
            {
                if (entity.Attachment == null || !entity.Attachment.Any())
                    errors.Add(OperationResultStatus.InvalidData);
            }

            if (CollectionHelper.IsNullOrEmpty(entity.AttachmentName))
            {
                if (entity.Attachment != null && entity.Attachment.Any())
                    errors.Add(OperationResultStatus.InvalidData);
            }

            if (empNots != null)
            {
                foreach (var item in empNots)
                {
                    // ReferenceEquals skips the item being checked, so only another entry with the
                    // same EmpId counts as a duplicate. Each item is compared with the whole list,
                    // so the work grows with the square of the list size.
                    if (empNots.Any(q => !ReferenceEquals(q, item) && q.EmpId == item.EmpId))
                        throw EceptionHelper.ShowOperationFault(OperationResultStatus.InvalidData);
                }
            }

            // The branch is looked up through the branch component with the same repository
            // factory and security parameter, and the method throws when that search returns null.
            NewBranchComponent brComponent = new NewBranchComponent(GetRepositoryFactory, SharedSecurityParameter);
            List<int> brIds = new List<int>();
            brIds.AddSafe(entity.BrId);
            var brEntity = brComponent.SearchInBranch(brIds);

            if (brEntity == null)
                throw EceptionHelper.ShowOperationFault(OperationResultStatus.InvalidData, string.Format(OperationResultMessages.OldDataNotFound, entity.BrId));

            if (errors.Count > 0)
            {
                // The message is formatted with the entity's Id and sent together with every
                // status gathered above.
                message.Append(string.Format(OperationResultMessages.OldDataNotFound, entity.Id));
                throw EceptionHelper.ShowOperationFault(errors.ToArray(), message.ToString());
            }
        }
        #endregion


        #region AfterEvents

        /// <summary>
        /// When there is no attachment, both attachment fields are cleared, so caller-supplied
        /// values are dropped before validation. The date conversion is then applied with no
        /// excluded fields.
        /// </summary>
        private static void SetNoteStartTimeAndStatus(NewNotification entity, bool hasAttachment)
        {
            if (hasAttachment == false)
            {
                entity.SetPropertyValue("AttachmentName", string.Empty);
                entity.SetPropertyValue("Attachment", (byte[])null);
            }

            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(entity, null);
        }

        /// <summary>
        /// Has no body, so calling it changes nothing.
        /// </summary>
        private static void SetInsertDefaultValues(NewNotification entity)
        {
        }

        private static void SetUpdateDefaultValues(NewNotification entity)
        {
        }

        #endregion

        #region BeforeEvents
        /// <summary>
        /// Has no body, so calling it changes nothing, on both the insert and the update path.
        /// </summary>
        private static void RemoveNotReceivableNoteValueFields(NewNotification entity)
        {
        }

        private static void RemoveNotEditableNoteValueFields(NewNotification entity)
        {
        }

        /// <summary>
        /// When hasAttachment is true, Attachment and AttachmentName are left out of both the date
        /// conversion and the copy, so the stored attachment values remain on the old entity. When
        /// it is false, the caller's values for those fields are copied over. The date conversion
        /// runs on the caller's entity before the copy, so the converted values are the ones
        /// written to the old entity.
        /// </summary>
        private static void OverWriteReadonlyFields(NewNotification oldEntity, NewNotification entity, bool hasAttachment)
        {
            List<string> exceptionList = new List<string>();
            if (hasAttachment)
            {
                exceptionList.Add("Attachment");
                exceptionList.Add("AttachmentName");
            }

            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(entity, exceptionList);
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(entity, oldEntity, exceptionList);
        }

        #endregion
        #endregion
    }
}
