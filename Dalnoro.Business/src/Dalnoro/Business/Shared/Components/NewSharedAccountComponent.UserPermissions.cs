/*
 * Handles user permissions: it deletes a user group, checks a single new user against the request
 * header and the current date and time, checks a batch of users, and reads and saves per-user
 * section permissions and function permissions through repositories taken from NewUnitOfWork.
 * SaveAccountEmployees loads the stored section rows for the given users and compares them with
 * the requested rows one user at a time. It sorts them into inserts, updates that add the
 * application flag to existing rows, and deletes. It then writes the three lists, each with a
 * matching change-log entry, inside one transaction scope. The current user's reads take the
 * identity from RequestHeader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Dalnoro.Common;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Business.Shared.Components
{
    public partial class NewSharedAccountComponent : NewSharedBaseComponent
    {
        /// <summary>
        /// Deletes the user group row by id through the user group repository, with no existence
        /// check first.
        /// </summary>
        internal void RemoveAccount(Guid userGroupId)
        {
            NewUnitOfWork.GetUserGroupRepo().DeleteById(userGroupId);
        }

        internal void HasAccount(Guid userGroupId)
        {
            // The repository returns ids as strings, so the Guid is turned into a string with
            // ToString before Contains.
            var exists = NewUnitOfWork.GetUserGroupRepo().GetEntityIds().Contains(userGroupId.ToString());
        }

        /// <summary>
        /// Most failures come back as a status rather than an exception; only a header without an
        /// application id throws. The checks run in order (active flag, application flag, expiry,
        /// time window) and the first one that fails decides the result.
        /// </summary>
        internal OperationResultStatus ValidateNewUser(NewUser newUser)
        {
            #region Tests for Header

            var result = this.RequestHeader.ApplicationId;
            if (!result.HasValue)
            {
                throw new OperationProblemException(OperationResultStatus.ApplicationProblemNoApplication);
            }
            if (!newUser.IsActive)
            {
                return OperationResultStatus.ApplicationProblemParameters;
            }

            var app = this.RequestHeader.ApplicationId;
            // HasFlag passes when the user's ApplicationEnum has every bit of the header's
            // application, so a user whose value carries two application flags passes for either
            // one.
            if (!newUser.ApplicationEnum.HasFlag(app.Value))
            {
                return OperationResultStatus.BusinessProblemFormatData;
            }

            if (newUser.ExpireDate != null)
            {
                // Dates are compared as ints from the Persian current date's ToShortDateInt; an
                // expire date equal to today still passes, because only a strictly smaller value
                // fails.
                if (newUser.ExpireDate.Value < PersianDateTime.Now.ToShortDateInt())
                {
                    return OperationResultStatus.ApplicationProblemUserExpire;
                }
            }

            // This block runs only when NotApplicableLifeTime is set, and it reads
            // NotApplicableFromTime through .Value.
            if (newUser.NotApplicableLifeTime != null)
            {
                if (newUser.NotApplicableDaysOfWeak == true)
                {
                    return OperationResultStatus.ApplicationProblemParameters;
                }

                var min = newUser.NotApplicableFromTime.Value;
                var now = DateTime.Now;
                // Times are compared as ints from DateHelper.ToTimeInt of the local time of day,
                // so a from-time later than now returns ApplicationProblemParameters.
                if (min > DateHelper.ToTimeInt(now.TimeOfDay))
                {
                    return OperationResultStatus.ApplicationProblemParameters;
                }

                if (newUser.NotApplicableToTime != null)
                {
                    now = DateTime.Now;
                    var current = DateHelper.ToTimeInt(now.TimeOfDay);

                    // A to-time earlier than now also rejects; a to-time equal to now passes.
                    if (newUser.NotApplicableToTime < current)
                    {
                        return OperationResultStatus.ApplicationProblemParameters;
                    }
                }
            }

            return OperationResultStatus.Successful;

            #endregion
        }

        /// <summary>
        /// Throws at the first user whose name is null or empty, or whose expire date DateHelper
        /// rejects as a Persian date. A null ExpireDate skips the date check, and an empty sequence
        /// passes.
        /// </summary>
        private static void ValidateUsers(IEnumerable<NewUser> users)
        {
            foreach (var user in users)
            {
                if (string.IsNullOrEmpty(user.UserName))
                {
                    throw new OperationProblemException(OperationResultStatus.DataAccessProblemNoSpecialPermission);
                }
                if (user.ExpireDate != null)
                {
                    if (!DateHelper.IsValidPersianDate(user.ExpireDate.Value))
                    {
                        throw new OperationProblemException(OperationResultStatus.ApplicationProblemUserExpire);
                    }
                }
            }
        }

        private static IEnumerable<string> GetUserPropertyNames()
        {
            // Builds a new five-element array on each call, with the names in this fixed order.
            var result = new string[5];
            result[0] = "IsActive";
            result[1] = "Password";
            result[2] = "ExpireDate";
            result[3] = "UserAccessSetting";
            result[4] = "ApplicationId";
            return result;
        }

        /// <summary>
        /// Adds each setting's AccessRightEnum int value plus its FunctionItemId to baseValue. For
        /// example, base 10 with settings (2, 5) and (1, 3) gives 10 + 7 + 4 = 21.
        /// </summary>
        private static int SumAccessSettings(int baseValue, NewAccessSetting[] accessSettings)
        {
            var r = accessSettings;
            for (var i = 0; i < r.Length; i++)
            {
                var sac = r[i];
                baseValue += ((int) sac.AccessRightEnum + sac.FunctionItemId);
            }

            return baseValue;
        }

        internal List<NewUserSection> GetUserSections(List<Guid> userIds)
        {
            // Returns the sections for all listed users with no application filter.
            return NewUnitOfWork.GetPermissionSectionRepo().GetNewPermissionSection(userIds);
        }


        internal List<NewUserSection> GetUserSectionsForApplication(List<Guid> userIds, ApplicationEnum application)
        {
            return NewUnitOfWork.GetPermissionSectionRepo().GetNewPermissionSection(userIds, application);
        }

        internal List<NewUserSection> GetCurrentUserSections(ApplicationEnum application)
        {
            // Throws DataAccessProblemNoSpecial when the header carries no identity code;
            // otherwise that single id is wrapped in a list for the application-filtered read.
            var customerIdentity = this.RequestHeader.IdentityCode;
            if (!customerIdentity.HasValue)
            {
                throw new OperationProblemException(OperationResultStatus
                    .DataAccessProblemNoSpecial);
            }

            var userIds = new List<Guid>();
            userIds.Add(this.RequestHeader.IdentityCode.Value);
            return this.GetUserSectionsForApplication(userIds, application);
        }


        internal void SaveAccountEmployees(List<Guid> userIds,
            List<NewUserSection> sectionPermissions, ApplicationEnum application)
        {
            // A null request counts as empty, so every stored row of these users becomes a delete
            // candidate.
            if (sectionPermissions == null)
            {
                sectionPermissions = new List<NewUserSection>();
            }

            var sectionPermissionInserted = new List<NewUserSection>();
            var sectionPermissionRemoved = new List<NewUserSection>();

            var sectionPermissionSecond = new List<NewUserSection>();
            // One query loads the stored rows for all users, and each user's rows are then
            // filtered in memory.
            var userPermissions = this.GetUserSections(userIds);
            foreach (var userId in userIds)
            {
                var modelDb = userPermissions.Where(t =>
                    t.UserId == userId).ToList();
                var dtoUiToDb = sectionPermissions.Where(t =>
                    t.UserId == userId).ToList();

                foreach (var sectionDatum in dtoUiToDb)
                {
                    // Rows are matched by SectionId only. A requested section with no stored row
                    // becomes a new row for this application.
                    var permissionSection = modelDb.FirstOrDefault(t => t.SectionId == sectionDatum.SectionId);
                    if (permissionSection == null)
                    {
                        #region Insert PermissionSection

                        var enti = new NewUserSection();
                        enti.Application = (int) application;
                        enti.SectionId = sectionDatum.SectionId;
                        enti.UserId = userId;
                        sectionPermissionInserted.Add(enti);

                        #endregion
                    }
                    else
                    {
                        // ORs the application into the stored flags, so stored 1 with application
                        // 2 becomes 3. The row is queued for update even when the flag is already
                        // there.
                        permissionSection.Application = (int) (permissionSection.Application | (int) application);
                        sectionPermissionSecond.Add(permissionSection);
                    }
                }

                foreach (var entity in modelDb)
                {
                    if (dtoUiToDb.All(p => p.SectionId != entity.SectionId))
                    {
                        // (stored | app) - app equals stored & ~app, which is zero only when the
                        // row holds no other application's bit. For example, stored 2 with app 2
                        // gives 0 and the row is deleted, while stored 3 with app 2 gives 1 and
                        // the row is left unchanged.
                        if (((int) entity.Application | (int) application) - (int) application == 0)
                        {
                            sectionPermissionRemoved.Add(entity);
                        }
                    }
                }
            }

            // All inserts, updates, deletes and their log entries share one ambient transaction
            // with the maximum timeout. If Complete is not reached, disposing the scope rolls
            // everything back.
            var operationDb = new TransactionScope(TransactionScopeOption.Required, TransactionManager.MaximumTimeout);
            try
            {
                var uowPermissionSection = NewUnitOfWork.GetPermissionSectionRepo();
                var logUow = NewUnitOfWork.GetLogChangeDataRepo();
                // Each list is written and then logged with its own change type; an empty list
                // skips both calls.
                if (sectionPermissionInserted.IsCollectionNotNullOrEmpty())
                {
                    uowPermissionSection.Insert(sectionPermissionInserted);
                    logUow.InsertNewLog(sectionPermissionInserted, ChangeTypesForLog.InsertForInsertPermission,
                        this.RequestHeader);
                }

                if (sectionPermissionSecond.IsCollectionNotNullOrEmpty())
                {
                    uowPermissionSection.Update(sectionPermissionSecond);
                    logUow.InsertNewLog(sectionPermissionSecond, ChangeTypesForLog.InsertForModifyPermission,
                        this.RequestHeader);
                }

                if (sectionPermissionRemoved.IsCollectionNotNullOrEmpty())
                {
                    // Deletes by the Id of rows loaded from the database, since only those carry
                    // stored ids.
                    uowPermissionSection.Delete(sectionPermissionRemoved.Select(s => s.Id).ToList());
                    logUow.InsertNewLog(sectionPermissionRemoved, ChangeTypesForLog.InsertForDeletePermission,
                        this.RequestHeader);
                }

                operationDb.Complete();
            }
            finally
            {
                if (operationDb != null)
                {
                    operationDb.Dispose();
                }
            }
        }

        internal List<NewUserFunction> GetUserFunctions(List<Guid> userIds)
        {
            // Returns the function permissions for all listed users, mirroring GetUserSections.
            return NewUnitOfWork.GetPermissionFunctionRepo().GetNewPermissionFunction(userIds);
        }

        internal List<NewUserFunction> GetUserFunctionsForApplication(List<Guid> userIds, ApplicationEnum application)
        {
            // Returns the function permissions for the listed users, filtered by application.
            return NewUnitOfWork.GetPermissionFunctionRepo().GetNewPermissionFunction(userIds, application);
        }
    }
}
