/*
 * Builds workflow user profiles from account data, counts active users for each access enumeration
 * value, and applies bulk access or expiry settings to users chosen by a predicate. The bulk paths
 * each validate the caller's predicate first. The access-setting path also narrows the predicate
 * with ApplyUserPredicate before BuildUserQuery turns it into a query. Settings are then written
 * either through SaveUserAccessSettings or, as a list of user ids, through a
 * SharedAccountComponent.
 */
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class AccountComponent
    {
        #region get wf user

        /// <summary>
        /// Returns a filled profile only for employee ids above Consts.FirstEmployeeIdInWFEmployee,
        /// a fixed built-in profile for id 0, and null for every other value, a null id included.
        /// </summary>
        public DtoWFUser GetWFUser(DtoUser userInfo)
        {
            if (userInfo.EmployeeId != null)
            {
                if (userInfo.EmployeeId > Consts.FirstEmployeeIdInWFEmployee)
                {
                    ServicePredicateBuilder<WorkflowEmployeeSummaryInformation> pa = new ServicePredicateBuilder<WorkflowEmployeeSummaryInformation>();
                    // Reads the summary row for this employee id; only the first match is used.
                    pa.And("x => x.EmployeeId == @0", userInfo.EmployeeId); var employee = (from x in OfType<WorkflowEmployeeSummaryInformationComponent>().GetQueryable(pa) select x).FirstOrDefault();
                    var wfEmployeeRoleComponent = new WorkflowEmployeeRoleComponent(this);
                    var employeeRoles = wfEmployeeRoleComponent.FillRoleBasedOnEmployeeId((int)userInfo.EmployeeId);

                    // SupervisorEmployeeId is kept only for boss employees and is 0 for everyone
                    // else. An empty BirthDate falls back to the current time; otherwise it is
                    // parsed as a Persian calendar date and converted to DateTime.
                    return new DtoWFUser
                    {
                        Order = userInfo.Order,
                        EmployeeRoles = employeeRoles,
                        IsBossEmployee = employee.IsEmployeeBoss,
                        SupervisorEmployeeId = employee.IsEmployeeBoss ? employee.SupervisorEmployeeId : 0,
                        IsSecretaryEmployee = employee.IsEmployeeSecretary,
                        OrganizationPostId = employee.OrganizationPostId,
                        IsScribeEmployee = employee.IsEmployeeScribe,
                        EmployeeNameFamily = employee.FirstName + " " + employee.LastName,
                        NationalCode = employee.NationalCode,
                        BirthDate = !String.IsNullOrEmpty(employee.BirthDate) ? PersianDateTime.Parse(employee.BirthDate).ToDateTime() : DateTime.Now,
                        IsRetired = employee.IsRetired,
                    };
                }
            }
            if (userInfo.EmployeeId == 0)
            {
                // Id 0 gets a built profile with no database lookup, whose only role entry sets
                // both the operation role and the organization-boss role; OrganizationPostId
                // reuses the caller's Order.
                var employeeRoleWithOrganizationBossList = new List<DtoWFEmployeeRole> { };
                var organizationBossList = new DtoWFEmployeeRole
                {
                    OperationRole = "راهبر",
                    OrganizationBossRole = "مدیر سازمان"
                };
                employeeRoleWithOrganizationBossList.Add(organizationBossList);

                return new DtoWFUser
                {
                    EmployeeNameFamily = "راهبر",
                    Order = userInfo.Order,
                    OrganizationPostId = userInfo.Order,
                    NationalCode = "0000000000",
                    BirthDate = DateTime.Now.AddYears(-34),
                    IsRetired = false,
                    IsBossEmployee = false,
                    SupervisorEmployeeId = 0,
                    IsSecretaryEmployee = false,
                    IsScribeEmployee = false,
                    EmployeeRoles = employeeRoleWithOrganizationBossList
                };
            }
            return null;
        }
        #endregion


        #region [ Statistics ]

        /// <summary>
        /// Keys have the form EnumName.Value and each maps to how many active users carry that
        /// value. For example, an ApplicationEnum value of 2 yields the key "ApplicationEnum.2".
        /// Enum entries with empty text are skipped.
        /// </summary>
        public Dictionary<string, int> UserAccessStatistics(ServicePredicateBuilder<User> predicate)
        {
            Dictionary<string, int> returnValue = new Dictionary<string, int>();

            // The active-user filter is added to a copy, and the caller's predicate is then
            // emptied, so callers must not rely on it after this call.
            var criteria = predicate.Clone();
            criteria.And(x => x.IsActive, OperatorEnum.Equal, true);

            predicate.RemoveAll();
            // Users are loaded once and then counted in memory for every enum value.
            List<User> users = GetList(criteria);

            foreach (var enumValue in EnumHelper.ToKeyValuePairList<OnlyUdaEnumeration>().SelectKeyData<int, string>(x => !String.IsNullOrEmpty(x.Text)))
                returnValue.Add($"{nameof(OnlyUdaEnumeration)}.{enumValue.Key}", users.FindAll(x => x.OnlyUda == (int)enumValue.Key).Count);

            foreach (var enumValue in EnumHelper.ToKeyValuePairList<ApplicationEnum>().SelectKeyData<int, string>(x => !String.IsNullOrEmpty(x.Text)))
                returnValue.Add($"{nameof(ApplicationEnum)}.{enumValue.Key}", users.FindAll(x => x.Application == (int)enumValue.Key).Count);

            return returnValue;
        }

        #endregion

        #region UserAccessSetting

        /// <summary>
        /// Unlike the access-setting paths, this passes the predicate on without
        /// ApplyUserPredicate.
        /// </summary>
        public bool BulkSaveForExpireDate(ServicePredicateBuilder<User> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            Checker.ArgumentNull(predicate);

            return SaveUserAccessSettings(predicate, fieldAndValueForUpdate);
        }

        public int GetCountForUserAccessSetting(ServicePredicateBuilder<User> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            Checker.ArgumentNull(predicate);

            // Both this count and BulkSaveForUserAccessSetting apply the same narrowing and the
            // same query, so for one predicate the count matches the users that would be updated.
            ApplyUserPredicate(predicate);

            return BuildUserQuery(predicate).Count();
        }

        public bool BulkSaveForUserAccessSetting(ServicePredicateBuilder<User> predicate, AccessSetting[] accessSettings)
        {
            // The settings are validated before any predicate work or query runs.
            ValidateOnlyUdaAccess(accessSettings);

            UtilityComponent.ValidatePredicate(predicate);
            Checker.ArgumentNull(predicate);

            ApplyUserPredicate(predicate);

            var users = BuildUserQuery(predicate);

            var userIds = users.Select(row => row.UserId).ToList();

            // When no user matches, the method returns false without creating the shared
            // component, which is the same result as a failed save.
            if (CollectionHelper.IsCollectionNullOrEmpty(userIds))
                return false;

            // The using block disposes the shared component whether the save succeeds, fails or
            // throws.
            using (var sharedAccountComponent = new SharedAccountComponent(SharedParameter))
            {
                if (!sharedAccountComponent.BulkSaveForUserAccessSettingWithEncapsulate(userIds, accessSettings))
                {
                    return false;
                }
            }

            return true;
        }
        #endregion
    }
}
