/*
 * Handles business rules for user access groups and looks up users. Each write method first checks
 * its input or confirms the target group exists, then runs the data change and its change-log
 * entries inside one TransactionScope, which commits only when Complete is reached. Existence
 * checks, the current-hour access check and the id-based user lookup all build a paging search
 * with an Ids filter and hand it to the matching repository. Failed shape checks throw through
 * ThrowValidationException, and missing groups throw through OperationResultError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Transactions;
using Dalnoro.Common;
using Dalnoro.Data.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.Dto.Shared;
using ServiceShared;

namespace Dalnoro.Business.Shared.Components
{
    public partial class NewSharedAccountComponent : NewSharedBaseComponent
    {
        #region Constructor...
        /// <summary>
        /// All dependencies go to the base constructor; this part of the class adds no state of its
        /// own.
        /// </summary>
        public NewSharedAccountComponent(ISharedRepositoryFactory repositoryFactory, SharedParameters currentCallSharedParameter)
            : base(repositoryFactory,currentCallSharedParameter)
        {

        }
        #endregion

        #region UserAccessGroup...

        /// <summary>
        /// Checks the entity, inserts it, logs it and returns the same object it was given, so the
        /// caller sees whatever the insert left on that instance.
        /// </summary>
        public NewUserAccessGroup AddUserAccessGroup(NewUserAccessGroup entity)
        {
            #region Validation...
            //Validate Entity ...
            ValidateAccessGroup(entity);
            ValidateNewAccessGroupForInsert(entity);
            #endregion
            // The log repository is created before the scope opens, but all of its inserts run
            // inside the scope alongside the data change.
            var newLogRepository = RepositoryFactory.Create<ILogChangeDataRepository>(CurrentRequestUsersLogCredential);
            //Create transactionScope...
            using (var transaction = new TransactionScope())
            {
                //Insert User Access Group...
                RepositoryFactory.Create<ISharedUserAccessGroupDataRepository>(CurrentRequestUsersLogCredential).Insert(entity);
                //Logging...
                newLogRepository.InsertNewLog(entity,ChangeTypesForLog.InsertUserAccessGroup, CurrentRequestUsersLogCredential);
                // Week times are logged as their own entry after the group entry. If the insert or
                // either log call throws, Complete is skipped and disposing the scope rolls the
                // transaction back.
                newLogRepository.InsertNewLog(entity.UagWeekTimes, ChangeTypesForLog.InsertUagWeekTime, CurrentRequestUsersLogCredential);
                //Commit All Actions...
                transaction.Complete();
            }

            return entity;
        }

        /// <summary>
        /// Checks the entity's shape and then confirms that a stored group with UseId exists, so an
        /// update never targets a missing row.
        /// </summary>
        public NewUserAccessGroup UpdateUserAccessGroup(NewUserAccessGroup entity)
        {
            #region Validation...

            //Validate Entity ...
            ValidateAccessGroup(entity);
            //Validate UserAccessGroup ...
            ValidateAccessGroupForUpdate(entity);
            //Get UserAccessGroup By User Access Group Id ...
            var destinationEntityFilteredFetched = FindAccessGroupsByIds(new List<int> { entity.UseId });
            // An empty search result gives null here, which is how a missing id is detected.
            if (destinationEntityFilteredFetched.FirstOrDefault() == null)
            {
                // The message carries the id that was looked up, so the missing record can be
                // traced.
                throw OperationResultError(OperationResultStatus.UserAccessGroupNotFound,
                    "UserAccessGroupRepository.UpdateUserAccessGroup" + " - UseId : " + entity.UseId);
            }
            #endregion
            var newLogRepository = RepositoryFactory.Create<ILogChangeDataRepository>(CurrentRequestUsersLogCredential);
            //Create transactionScope...
            using (var transaction = new TransactionScope())
            {
                //Updating User Access Group...
                RepositoryFactory.Create<ISharedUserAccessGroupDataRepository>(CurrentRequestUsersLogCredential).Update(entity);
                //Logging...
                newLogRepository.InsertNewLog(entity, ChangeTypesForLog.UpdateUserAccessGroup, CurrentRequestUsersLogCredential);
                // Both log entries record the caller's new values, not the version that was
                // fetched before the update.
                newLogRepository.InsertNewLog(entity.UagWeekTimes, ChangeTypesForLog.UpdateUagWeekTime, CurrentRequestUsersLogCredential);
                //Commit All Actions...
                transaction.Complete();
            }
            //Return...
            return entity;
        }

        /// <summary>
        /// Looks up both groups before checking either one, so two searches run even when the
        /// source id is missing. Nothing is written unless both groups exist.
        /// </summary>
        public void MergeUserAccessGroup(int sourceAccessGroupId, int destinationAccessGroupId)
        {
            //Get UserAccessGroup By Source User Access Group Id ...
            var sourceEntityFilteredFetched = FindAccessGroupsByIds(new List<int> { sourceAccessGroupId });
            // The source is kept in memory so it can still be logged after the merge has changed
            // the stored data.
            var sourceEntity = sourceEntityFilteredFetched.FirstOrDefault();
            //Get UserAccessGroup By Destination User Access Group Id ...
            var destinationEntityFilteredFetched = FindAccessGroupsByIds(new List<int> { destinationAccessGroupId });
            var destinationEntity = destinationEntityFilteredFetched.FirstOrDefault();
            // Validate source and destination ...
            if (sourceEntity == null)
            {
                throw OperationResultError(OperationResultStatus.UserAccessGroupNotFound,
                    "UserAccessGroupRepository.MergeUserAccessGroup" + " - SourceUseId : " + sourceAccessGroupId);
            }

            if (destinationEntity == null)
            {
                throw OperationResultError(OperationResultStatus.UserAccessGroupNotFound,
                    "UserAccessGroupRepository.MergeUserAccessGroup" + " - DestinationUseId : " + destinationAccessGroupId);
            }
            var newLogRepository = RepositoryFactory.Create<ILogChangeDataRepository>(CurrentRequestUsersLogCredential);
            //Create transactionScope...
            using (var transaction = new TransactionScope())
            {
                //Merging source and destination UserAccessGroup...
                RepositoryFactory.Create<ISharedUserAccessGroupDataRepository>(CurrentRequestUsersLogCredential).Merge(sourceAccessGroupId, destinationAccessGroupId);
                //Logging...
                newLogRepository.InsertNewLog(sourceEntity, ChangeTypesForLog.MergeUserAccessGroup, CurrentRequestUsersLogCredential);
                // The source's week times, as fetched before the merge, are logged as a separate
                // merge entry.
                newLogRepository.InsertNewLog(sourceEntity.UagWeekTimes, ChangeTypesForLog.MergeUagWeekTime, CurrentRequestUsersLogCredential);
                //Commit All Actions...
                transaction.Complete();
            }

        }

        /// <summary>
        /// The group is fetched before deletion so that its last state is still available for the
        /// log entries written after Delete.
        /// </summary>
        public void DeleteUserAccessGroup(int id)
        {
            //Get UserAccessGroup By  User Access Group Id ...
            var sourceEntityFilteredFetched = FindAccessGroupsByIds(new List<int> { id });
            // Null means no group has this id; the check below turns that into
            // UserAccessGroupNotFound.
            var deletedEntity = sourceEntityFilteredFetched.FirstOrDefault();
            // Validate entity ...
            if (deletedEntity == null)
            {
                throw OperationResultError(OperationResultStatus.UserAccessGroupNotFound,
                    "UserAccessGroupRepository.DeleteUserAccessGroup" + " - UseId : " + id);
            }
            var newLogRepository = RepositoryFactory.Create<ILogChangeDataRepository>(CurrentRequestUsersLogCredential);
            //Create transactionScope...
            using (var transaction = new TransactionScope())
            {
                //Deleting...
                RepositoryFactory.Create<ISharedUserAccessGroupDataRepository>(CurrentRequestUsersLogCredential).Delete(id);
                //Logging...
                newLogRepository.InsertNewLog(deletedEntity, ChangeTypesForLog.DeleteUserAccessGroup, CurrentRequestUsersLogCredential);
                newLogRepository.InsertNewLog(deletedEntity.UagWeekTimes, ChangeTypesForLog.DeleteUagWeekTime, CurrentRequestUsersLogCredential);
                //Commit All Actions...
                transaction.Complete();
            }
        }

        /// <summary>
        /// Returns the rows selected by the filter, sorting and paging in searchInfo;
        /// GetUserAccessGroupCount takes the same object to give the matching count.
        /// </summary>
        public List<NewUserAccessGroup> SearchInUserAccessGroup(PagingData<UserAccessGroupFilter, UserAccessGroupSortEnumeration> searchInfo)
        {
            return RepositoryFactory.Create<ISharedUserAccessGroupDataRepository>(CurrentRequestUsersLogCredential).Search(searchInfo);
        }

        /// <summary>
        /// Passes the same paging object used for the search to the repository's count query.
        /// </summary>
        public int GetUserAccessGroupCount(PagingData<UserAccessGroupFilter, UserAccessGroupSortEnumeration> searchInfo)
        {
            return RepositoryFactory.Create<ISharedUserAccessGroupDataRepository>(CurrentRequestUsersLogCredential).GetCount(searchInfo);
        }


        #region Common Validation UserAccessGroup...

        /// <summary>
        /// Reports whether the group allows access at the current local hour, returning a status
        /// rather than throwing. A null id counts as Successful.
        /// </summary>
        internal OperationResultStatus ValidateAccessGroupWeekTimes(int? useId)
        {
            if (!useId.HasValue) return OperationResultStatus.Successful;
            var sourceEntityFilteredFetched = FindAccessGroupsByIds(new List<int> {useId.Value});
            var destinationEntity = sourceEntityFilteredFetched.FirstOrDefault();
            if (destinationEntity == null)
            {
                return OperationResultStatus.UserAccessGroupNotFound;
            }
            // Uses local time. Both the weekday row and the hour column are chosen from this
            // single reading.
            var now = DateTime.Now;
            // The row is picked by DayOfWeek's number, where Sunday is 0. For example, on Tuesday
            // this picks the row with Day 2.
            var currentWeekTime = destinationEntity.UagWeekTimes.FirstOrDefault(x => x.Day == (byte)now.DayOfWeek);
            // The hour column is found by name: at 14:30 this reads property T14. Hours run from 0
            // to 23, so the names range from T0 to T23.
            PropertyInfo columnInfo = typeof(NewUagWeekTime).GetProperty("T" + now.Hour);
            if (columnInfo == null)
            {
                // This status is returned when NewUagWeekTime has no property for the current
                // hour.
                return OperationResultStatus.UserAccessGroupCreationTimeIsNull;
            }
            // The property value is unboxed as bool. False, meaning no access this hour, returns
            // DuplicateObjectFound.
            if (!(bool)columnInfo.GetValue(currentWeekTime))
            {
                return OperationResultStatus.DuplicateObjectFound;
            }
            return OperationResultStatus.Successful;
        }

        /// <summary>
        /// A null or empty id list returns an empty list without touching the repository, so
        /// callers can always call FirstOrDefault on the result.
        /// </summary>
        internal List<NewUserAccessGroup> FindAccessGroupsByIds(List<int> ids)
        {
            if (ids.IsCollectionNullOrEmpty())
                return new List<NewUserAccessGroup>();

            // Starts from the object Fill produces and then replaces only its Filter with the id
            // list.
            var searchInfo = CreateInstanceFromType<PagingData<UserAccessGroupFilter, UserAccessGroupSortEnumeration>>.Fill();

            var filter = new UserAccessGroupFilter();
            filter.Ids = ids;
            searchInfo.Filter = filter;

            return RepositoryFactory.Create<ISharedUserAccessGroupDataRepository>(CurrentRequestUsersLogCredential).Search(searchInfo);
        }

        #endregion

        #region Validation...

        /// <summary>
        /// Throws on the first broken rule: a null entity, an empty name, or week times that do not
        /// cover exactly seven distinct Day values. After that, each row is checked on its own.
        /// </summary>
        private static void ValidateAccessGroup(NewUserAccessGroup entity)
        {
            if (entity == null)
                throw ThrowValidationException(OperationResultStatus.OperationFailedDueToInvalidEntity);
            //Validate NameUser...
            if (string.IsNullOrEmpty(entity.NameUserAccessGroup))
            {
                throw ThrowValidationException(OperationResultStatus.UserAccessGroupErrorNameUserAccessGroupValidation);
            }
            //Validate WeekTime...
            if (entity.UagWeekTimes == null || entity.UagWeekTimes.Select(x => x.Day).Distinct().Count() != 7)
            {
                // Duplicates pass as long as the distinct count is seven. For example, eight rows
                // with days 0 to 6 plus a second 3 still pass this check.
                throw ThrowValidationException(OperationResultStatus.UagWeekTimeInvalidWeekDayCollection);
            }
            foreach (var uagWeekTime in entity.UagWeekTimes)
            {
                // This per-row check rejects day numbers outside DayOfWeek. For example, days 0 to
                // 5 plus 9 give seven distinct values and pass the check above, but 9 fails here.
                ValidateWeekTime(uagWeekTime);
            }

        }

        private static void ValidateNewAccessGroupForInsert(NewUserAccessGroup entity)
        {
        }

        private static void ValidateAccessGroupForUpdate(NewUserAccessGroup entity)
        {
        }

        /// <summary>
        /// Rejects a null row, then any Day that is not a defined DayOfWeek value from 0 to 6.
        /// </summary>
        private static void ValidateWeekTime(NewUagWeekTime entity)
        {
            if (entity == null)
                throw ThrowValidationException(OperationResultStatus.UagWeekTimeInvalidEntity);
            //Validate Day ...
            if (!Enum.IsDefined(typeof(DayOfWeek), (int)entity.Day))
            {
                throw ThrowValidationException(OperationResultStatus.UagWeekTimeInvalidWeekDay);
            }
        }
        #endregion

        #endregion

        #region User...

        /// <summary>
        /// Passes the caller's filter, sorting and paging unchanged to the user repository.
        /// </summary>
        public List<NewUser> SearchInUsers(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo)
        {
            return RepositoryFactory.Create<ISharedUserDataRepository>(CurrentRequestUsersLogCredential).Search(searchInfo);
        }
        /// <summary>
        /// Finds users by id. A null or empty list returns an empty list without a repository call.
        /// </summary>
        public List<NewUser> SearchInUsers(List<Guid> userIds)
        {
            if (userIds.IsCollectionNullOrEmpty())
                return new List<NewUser>();

            var me = this;

            // Only Filter is set on the filled paging object, so the other search settings stay as
            // Fill left them.
            var searchInfo = CreateInstanceFromType<PagingData<NewUserFilter, NewUserSortEnumeration>>.Fill();

            var filter = new NewUserFilter();
            filter.Ids = userIds;
            searchInfo.Filter = filter;

            return me.RepositoryFactory.Create<ISharedUserDataRepository>(CurrentRequestUsersLogCredential)
                                .Search(searchInfo);
        }
        #endregion
    }
}
