    /*
     * Creates, updates, marks as read, deletes and searches messages through a message repository.
     * Add, update, mark-as-read and delete each write a change-log entry and then the message
     * change inside one transaction scope, so both are saved together or not at all. Update,
     * mark-as-read and delete first load the stored message through FindMessagesByIds and throw
     * RecordWithPassedIdNotFound when it is absent. Add and update run ConformEntity before any
     * write, and it reports all rule failures in one exception.
     */
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Dalnoro.SharedConcepts.FilterDefinition;
    using Dalnoro.SharedConcepts.GeneralDefinitions;
    using Dalnoro.ServiceShared.Dto.Shared;
    using Dalnoro.Business.Shared.Cache;
    using Dalnoro.Data.Shared;
    using Dalnoro.Common;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

    namespace Dalnoro.Business.Shared.Components
    {
    public partial class NewMessageComponent : NewBaseComponent
    {
        #region Init
        /// <summary>
        /// Fetched once in the constructor and used by every method below.
        /// </summary>
        private readonly IMessageRepository _messageRepository;
        public NewMessageComponent(ISharedRepositoryFactory repositoryFactory,
            global::ServiceShared.SharedParameters currentCallSharedParameter)
            : base(repositoryFactory, currentCallSharedParameter)
        {
            _messageRepository = RepositoryFactory.GetMessageRepository();
        }
        #endregion Init

        public NewMessage AddMessage(NewMessage entity)
        {
            // The three checks run before the transaction opens, so a rejected message never
            // writes a log entry.
            FixDataPublicMethodOnAdd(entity);
            ConformEntity(entity);
            ValidateForAdd(entity);


            var newLogChangeDataRepository = RepositoryFactory.GetLogChangeDataRepository();

            // The log row and the insert commit only if Complete is reached; an exception leaves
            // the scope uncommitted when it is disposed.
            using (var tr = CreateTransactionScope())
            {
                newLogChangeDataRepository.InsertNewLog(entity, ChangeTypesForLog.SimpleInsert, CurrentCallSharedParameter);
                _messageRepository.Add(entity);

                tr.Complete();
            }

            // Returns the same instance that was passed in, after the repository has handled it.
            return entity;
        }

        public NewMessage UpdateMessage(NewMessage entity)
        {
            var ids = new List<long>();
            ids.AddToCollection(entity.GetId());
            // Only one id is queried, so FirstOrDefault gives either the stored message or null.
            var oldEntity = FindMessagesByIds(ids).FirstOrDefault();


            if (oldEntity == null)
                throw new OperationException(OperationResultStatus.RecordWithPassedIdNotFound, typeof(NewMessage).Name + entity.GetId());

            // The request's values are copied onto the stored message, except the fields listed in
            // CopyReadOnlyValues, so those keep their stored values. The stored object is then
            // validated, saved and returned.
            CopyReadOnlyValues(oldEntity, entity);

            ConformEntity(oldEntity);
            ValidateForUpdate(oldEntity);

            var newLogChangeDataRepository = RepositoryFactory.GetLogChangeDataRepository();

            using (var tr = CreateTransactionScope())
            {
                newLogChangeDataRepository.InsertNewLog(oldEntity, ChangeTypesForLog.SimpleUpdate, CurrentCallSharedParameter);
                _messageRepository.Update(oldEntity);

                tr.Complete();
            }

            return oldEntity;
        }

        public void MarkMessageAsRead(int messageId)
        {
            var ids = new List<long>();
            ids.AddToCollection(messageId);
            var oldEntity = FindMessagesByIds(ids).FirstOrDefault();

            if (oldEntity == null)
                throw new OperationException(OperationResultStatus.RecordWithPassedIdNotFound, typeof(NewMessage).Name + messageId);


            // Marking is done only once: when ReadDate is already set, nothing is written or
            // logged, so the first read time is kept.
            if (oldEntity.ReadDate == null)
            {
                // Uses local server time, not UTC.
                oldEntity.ReadDate = DateTime.Now;

                var newLogChangeDataRepository = RepositoryFactory.GetLogChangeDataRepository();

                using (var tr = CreateTransactionScope())
                {
                    newLogChangeDataRepository.InsertNewLog(oldEntity, ChangeTypesForLog.ReadByUser, CurrentCallSharedParameter);
                    _messageRepository.Update(oldEntity);

                    tr.Complete();
                }
            }
        }

        public void DeleteMessage(long messageId)
        {
            var ids = new List<long>();
            ids.AddToCollection(messageId);
            // Loading before deleting makes a missing id throw, and gives the log the full record
            // as it was before removal.
            var oldEntity = FindMessagesByIds(ids).FirstOrDefault();

            if (oldEntity == null)
                throw new OperationException(OperationResultStatus.RecordWithPassedIdNotFound, typeof(NewMessage).Name + messageId);

            var newLogChangeDataRepository = RepositoryFactory.GetLogChangeDataRepository();

            using (var tr = CreateTransactionScope())
            {
                newLogChangeDataRepository.InsertNewLog(oldEntity, ChangeTypesForLog.Deletion, CurrentCallSharedParameter);
                _messageRepository.Delete(messageId);
                tr.Complete();
            }
        }

        /// <summary>
        /// Passes the filter, sort and paging straight through; GetCount takes the same search
        /// data, for example to report the total for a paged list.
        /// </summary>
        public List<NewMessage> SearchInMessage(PagingData<MessageFilter, MessageSortEnumeration> searchInfo)
        {
            return _messageRepository.Search(searchInfo);
        }

        public int GetCount(PagingData<MessageFilter, MessageSortEnumeration> searchInfo)
        {
            return _messageRepository.GetCount(searchInfo);
        }

        internal List<NewMessage> FindMessagesByIds(List<long> ids)
        {
            // Only Ids is set on the filter; the PagingData has no sort or paging values set here.
            var filter = MessageFilter.CreateFilter();
            filter.Ids = ids;
            return _messageRepository.Search(new PagingData<MessageFilter, MessageSortEnumeration>() { Filter = filter });
        }

        #region Validation Methods

        #region For Add and Update Method

        /// <summary>
        /// Field names in the exception list are skipped when targetEntity takes values from
        /// requestedEntity. The same list is also passed to
        /// WriteStandardDateTimeToOriginalFieldsWithException on the requested entity before the
        /// copy.
        /// </summary>
        private static void CopyReadOnlyValues(NewMessage targetEntity, NewMessage requestedEntity)
        {
            var exceptionFieldList = new List<string>();
            exceptionFieldList.Add("FE");
            exceptionFieldList.Add("SendDate");
            exceptionFieldList.Add("ReadDate");
            exceptionFieldList.Add("FA");
            exceptionFieldList.Add("RMID");

            requestedEntity.WriteStandardDateTimeToOriginalFieldsWithException(exceptionFieldList);

            targetEntity.OverWriteValuesWithExceptionList(requestedEntity, exceptionFieldList);
        }

        private void ConformEntity(NewMessage oldEntity)
        {
            if (oldEntity == null)
                throw new OperationException(OperationResultStatus.NullParameterPassed);

            //Prepare
            var sb = new StringBuilder();
            // Failures are collected rather than thrown one by one, so the caller sees every
            // broken rule at once.
            var errorList = new List<OperationResultStatus>();

            #region فرستنده
            // A sender is allowed only when the call has a UserId and the sender differs from the
            // target. For example, SE = 5 and TE = 5 adds OnlyUserCanChangeMessageSender even when
            // user 5 exists.
            if (oldEntity.SE != null)
            {
                if (CurrentCallSharedParameter.UserId == null)
                    errorList.Add(OperationResultStatus.OnlyUserCanChangeMessageSender);

                if (oldEntity.SE.Value == oldEntity.TE)
                    errorList.Add(OperationResultStatus.OnlyUserCanChangeMessageSender);
            }
            #endregion

            if (string.IsNullOrWhiteSpace(oldEntity.Subject))
                errorList.Add(OperationResultStatus.MessageSubjectIsNotEnter);

            if (string.IsNullOrWhiteSpace(oldEntity.MessageText))
                errorList.Add(OperationResultStatus.MessageBodyIsNotEnter);

            var sharedAccountComponent = new NewSharedAccountComponent(RepositoryFactory, CurrentCallSharedParameter);

            // The sender must also match a cached user's Emp_No. Together with the two checks
            // above, OnlyUserCanChangeMessageSender can appear in the list up to three times.
            if (oldEntity.SE != null)
            {
                if (!sharedAccountComponent.FindUserCaches(row => row.Emp_No == oldEntity.SE.Value).Any())
                    errorList.Add(OperationResultStatus.OnlyUserCanChangeMessageSender);
            }

            // TE is always checked, whether or not a sender is set.
            if (!sharedAccountComponent.FindUserCaches(row => row.Emp_No == oldEntity.TE).Any())
                errorList.Add(OperationResultStatus.TargetEmployeeOfMessageIsNotChoosen);

            // FA must be a defined ApplicationEnum value; a number with no enum name counts as
            // invalid.
            if (!Enum.IsDefined(typeof(ApplicationEnum), oldEntity.FA))
                errorList.Add(OperationResultStatus.MessageApplicationIsNotValid);

            if (errorList.IsCollectionNotNullOrEmpty())
            {
                // The exception text is the type name followed directly by the id, such as
                // "NewMessage12".
                sb.Append(typeof(NewMessage).Name + oldEntity.GetId());
                throw new OperationException(errorList.ToArray(), sb.ToString());
            }
        }
        #endregion For Add and Update Method

        private static void ValidateForAdd(NewMessage entity)
        {

        }

        private static void ValidateForUpdate(NewMessage entity)
        {

        }
        #endregion Validation Methods
    }
    }
