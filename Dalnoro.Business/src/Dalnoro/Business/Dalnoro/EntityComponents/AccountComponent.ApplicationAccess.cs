/*
 * Applies the same changes to every user that a service predicate selects. One path validates
 * access settings, narrows the predicate with security and user filters, and hands the matching
 * user ids to SharedAccountComponent. The other path maps loosely named actions onto User
 * properties, checks them by reflection and sets them on the loaded entities. It then runs one
 * bulk SQL update and a change-log command inside a single transaction, and clears the business
 * permission cache afterwards.
 */
using System.Data.Entity;
using System.Linq;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using LinqKit;
using System.Linq.Expressions;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Transactions;
using SharedAccountComponent = Dalnoro.Business.Shared.Components.SharedAccountComponent;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class AccountComponent : BaseComponent
    {
        #region Public 

        /// <summary>
        /// Returns true without saving when the filtered predicate matches no users, and returns
        /// false only when the shared component reports a failed save.
        /// </summary>
        public bool BulkSaveForUserApplicationAccess(ServicePredicateBuilder<User> predicate
            , AccessSetting[] accessSettings
        )
        {
            #region Validation

            ValidateApplicationAccess(accessSettings);

            UtilityComponent.ValidatePredicate(predicate);
            // These calls modify the predicate itself, so the query below sees only the users left
            // after the access and user filters.
            ApplyPredicateAccessSecurities(predicate);
            ApplyUserPredicate(predicate);

            #endregion

            var userIds = BuildUserQuery(predicate)
                .Select(row => row.UserId)
                .ToList();


            #region Security Check

            if (CollectionHelper.IsCollectionNullOrEmpty(userIds))
                return true;

            // The shared component is created per call and disposed right after the save, whatever
            // the result.
            using (var accountComponent = new SharedAccountComponent(SharedParameter))
            {
                var result = accountComponent.SaveUserApplicationAccessSettingUsingExpand(userIds, accessSettings);
                if (!result)
                    return false;
            }
            #endregion

            return true;
        }

        #endregion

        #region Internal

        internal void InvalidateCache()
        {
            new SharedAccountComponent(SharedParameter).ValidateUserLimit();
        }

        internal bool SaveUserAccessSettings(ServicePredicateBuilder<User> predicate
            , List<KeyValuePair<string, object>> actions
        )
        {
            // An empty or null action list succeeds without touching the database, so the
            // predicate is not checked in that case.
            if (CollectionHelper.IsCollectionNullOrEmpty(actions))
                return true;

            if (predicate == null)
                throw new InputParameterValidationException(OperationResultStatus.UnExpectedError);

            var addActions = new List<KeyValuePair<string, object>>();

            #region Validate So Many Checks and Retrieving Informations


            // Both the current user and the current application must be known; either being
            // missing aborts before any query runs.
            Guid? currentUserId = UserId;
            if (!currentUserId.HasValue)
                throw new InputParameterValidationException(OperationResultStatus.UnExpectedError);

            ApplicationEnum? currentApplication = CurrentApplication;
            if (!currentApplication.HasValue)
                throw new InputParameterValidationException(OperationResultStatus.UnExpectedError);

            // Normalises action names: "OnlyUda" becomes "UserAccessSetting", and every other key,
            // including "ApplicationId", passes through unchanged. For example, ("OnlyUda", 3)
            // becomes ("UserAccessSetting", 3).
            foreach (var aciton in actions)
            {
                var actionName = aciton.Key;
                if (actionName == "ApplicationId")
                {
                    addActions.Add(new KeyValuePair<string, object>("ApplicationId", aciton.Value));
                    continue;
                }

                if (actionName == "OnlyUda")
                {
                    addActions.Add(new KeyValuePair<string, object>("UserAccessSetting", aciton.Value));
                    continue;
                }

                addActions.Add(new KeyValuePair<string, object>(actionName, aciton.Value));
            }

            actions = addActions;
            var applicationKeys = actions.Select(o => o.Key).ToList();
            const string delimiter = ",";
            var extraKeys = GetUserFieldNames()
                .Where(item => applicationKeys.Contains(item))
                .ToList();

            // Any key not returned by GetUserFieldNames makes the counts differ, and the unmatched
            // keys are joined with commas into the error message.
            if (applicationKeys.Count != extraKeys.Count)
            {
                var resultValue = string.Join(delimiter, applicationKeys.Where(item => !extraKeys.Contains(item)));
                throw new InputParameterValidationException(OperationResultStatus.InvalidParameter
                    , string.Format(ResourceHelper.InvalidParameterFormat, resultValue)
                    );
            }

            // Keys naming UserId, Section, UserGroup, Employee or AccessSetting find no property
            // here, so the count check below rejects them. A key given twice is also rejected,
            // because each property is listed once while the key counts twice.
            var userProperties = typeof(User).GetProperties()
                .Where(o => applicationKeys.Any(
                    item => item == o.Name && o.Name != "UserId"
                && o.Name != "Section" //this one needs another extra validations
                && o.Name != "UserGroup" //this one needs another extra validations
                && o.Name != "Employee"
                && o.Name != "AccessSetting"
                )).ToList();

            if (applicationKeys.Count != userProperties.Count)
            {
                var resultValue = string.Join(delimiter, applicationKeys.Where(item => userProperties.All(o => o.Name != item)));
                throw new InputParameterValidationException(OperationResultStatus.InvalidParameter
                    , string.Format(ResourceHelper.InvalidParameterFormat, resultValue)
                    );
            }


            #endregion

            var users = BuildUserQuery(predicate).ToList();

            #region Update Users

            foreach (var action in actions)
            {
                // After the count check every key has a property, so this throw is a guard rather
                // than an expected path.
                PropertyInfo property = userProperties.FirstOrDefault(item => item.Name == action.Key);
                if (property == null)
                    throw new InputParameterValidationException(OperationResultStatus.InvalidParameter
                           , string.Format(ResourceHelper.InvalidParameterFormat, action.Key)
                           );

                foreach (var user in users)
                {
                    // Each value is converted to the property's type and set on the in-memory
                    // entities. This lets ValidateUsers check the final state before any SQL is
                    // built.
                    property.SetValue(user, ObjectHelper.ChangeType(action.Value, property.PropertyType));
                }
            }

            ValidateUsers(users);

            #endregion

            #region Add Action Recording

            var columns = new List<KeyValuePair<string, object>>();
            // Maps property names to column names for the SQL SET list: UserAccessSetting goes to
            // UAS and ApplicationId to UAA, and other names stay unchanged.
            foreach (var action in actions)
            {
                var actionName = action.Key;
                if (actionName == "UserAccessSetting")
                {
                    columns.Add(new KeyValuePair<string, object>("UAS", Convert.ToString(action.Value)));
                    continue;
                }

                if (actionName == "ApplicationId")
                {
                    columns.Add(new KeyValuePair<string, object>("UAA", Convert.ToString(action.Value)));
                    continue;
                }

                columns.Add(new KeyValuePair<string, object>(actionName, Convert.ToString(action.Value)));
            }

            // With the actions UserAccessSetting=3 and ApplicationId=5, setText becomes
            // "UAS='3',UAA='5'". userIdsText becomes a quoted, comma-separated id list such as
            // "'id1','id2'".
            var setText = string.Join(delimiter, columns.Select(pair => pair.Key + "=" + ToSqlStringLiteral(pair.Value)));
            var userIdsText = string.Join(delimiter, users.Select(user => "'" + user.UserId + "'"));

            var userBusinessObject = new UserBusinessObject(LocalDalnoroContext);
            // The change-log command is built from the already modified entities, so it reflects
            // the new values.
            var committedText = userBusinessObject.BuildChangeLogCommand(users);

            #endregion

            // The bulk update and the change-log command share one transaction. If anything throws
            // before Complete, neither is kept.
            using (var ts = new TransactionScope(DefaultTransactionOption))
            {
                var rowAffected = userBusinessObject.BulkUpdate(setText, userIdsText);
                InvalidateCache();

                // The change-log command runs only when WasCommited returns true for it; otherwise
                // only the bulk update is written.
                if (WasCommited(committedText))
                {
                    var result = LocalDalnoroContext.Database.ExecuteSqlCommand(committedText);
                }

                ts.Complete();
            }

            //Refreshing cache
            try
            {
                // The permission cache is cleared only after the transaction scope has closed. A
                // failure while clearing is rethrown as an UnExpectedError.
                CacheProvider.BusinessPermissionCache.Clear();
            }
            catch (Exception e)
            {
                CacheProvider.BusinessPermissionCache.Clear();
                throw new InputParameterValidationException(OperationResultStatus.UnExpectedError
                    , string.Format(ResourceHelper.ExceptionFormat, "User", e.Message, "User id can not detemined"));
            }

            return true;
        }

        /// <summary>
        /// Get User UserSection
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        internal List<UserSection> GetUserSections(Expression<Func<UserSection, bool>> predicate)
        {
            // Expand inlines LinqKit-composed sub-expressions so that Entity Framework can
            // translate the predicate to SQL.
            return DalnoroContext.UserSections
                .Where(predicate.Expand())
                .ToList();
        }
        internal List<UserEmployee> GetUserEmployees(Expression<Func<UserEmployee, bool>> predicate)
        {
            return DalnoroContext.UserEmployees
                .Where(predicate.Expand())
                .ToList();
        }

        /// <summary>
        /// Quotes a value as a SQL string literal by doubling embedded single quotes, so O'Neil
        /// becomes 'O''Neil'. A value that converts to null becomes ''.
        /// </summary>
        private static string ToSqlStringLiteral(object value)
        {
            var text = Convert.ToString(value) ?? string.Empty;
            return "'" + text.Replace("'", "''") + "'";
        }

        #endregion
    }
}
