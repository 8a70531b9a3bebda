/*
 * Finds one user by username, Active Directory username or national id, and changes passwords.
 * Each lookup either returns a user or throws InputParameterValidationException, so callers never
 * get null back. After a user is found, a user whose Applications value is not Other must share
 * the caller's AppId flag. ChangePassword runs a lookup and an access check before handing off to
 * SharedAccountComponent. ChangePasswordByUser hands off at once, with the old password.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Shared.Cache;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class AccountComponent : BaseComponent
    {
        public User GetUserWithUsername(string username, List<string> navigationProperties = null)
        {
            if (string.IsNullOrEmpty(username))
            {
                throw new InputParameterValidationException(OperationResultStatus.UsernameNullOrEmpty);
            }

            // A null list is swapped for an empty one so SelectUsers always gets a list to work
            // with.
            if (navigationProperties == null)
            {
                navigationProperties = new List<string>();
            }
            // Both sides are lowercased, so "Alice" matches a stored "ALICE". If several rows
            // match, FirstOrDefault keeps the first one the query returns.
            var user = SelectUsers(row => row.Username.ToLower() == username.ToLower(), navigationProperties).FirstOrDefault();
            if (user == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.CouldNotFindSpecifiedUsername);
            }

            // Users marked Other skip the application check. For everyone else, HasFlag passes
            // when every bit of the caller's AppId is set in the user's Applications. A user
            // flagged for two applications therefore passes for either one.
            if (user.Applications != ApplicationEnum.Other)
            {
                ApplicationEnum? app = GetUserInfo().AppId;
                // AppId is nullable. A caller with no AppId makes .Value throw
                // InvalidOperationException here instead of a DalnoroException.
                if (!user.Applications.HasFlag(app.Value))
                {
                    throw new InputParameterValidationException(OperationResultStatus.userAndApp_must_be_same);
                }
            }

            return user;
        }

        public User GetUserWithUsernameForActiveDirectory(string username, List<string> navigationProperties = null)
        {
            if (string.IsNullOrEmpty(username))
            {
                throw new InputParameterValidationException(OperationResultStatus.UsernameNullOrEmpty);
            }

            if (navigationProperties == null)
            {
                navigationProperties = new List<string>();
            }

            // Only this lookup passes the input through CommonMethods.Trim before comparing it.
            username = CommonMethods.Trim(username);
            var user = SelectUsers(row => row.ActiveDirectoryUsername.ToLower() == username.ToLower(), navigationProperties).FirstOrDefault();
            if (user == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.CouldNotFindSpecifiedUsername);
            }

            if (user.Applications != ApplicationEnum.Other)
            {
                ApplicationEnum? app = GetUserInfo().AppId;
                if (!user.Applications.HasFlag(app.Value))
                {
                    throw new InputParameterValidationException(OperationResultStatus.userAndApp_must_be_same);
                }
            }

            return user;
        }

        public User GetUserWithNationalId(string nationalId, List<string> navigationProperties = null)
        {
            if (string.IsNullOrEmpty(nationalId))
            {
                throw new InputParameterValidationException(OperationResultStatus.NationalIdNullOrEmpty);
            }

            if (navigationProperties == null)
            {
                navigationProperties = new List<string>();
            }

            int empNo;
            // The employee component shares this component's context and user info. It is disposed
            // before the user query runs, and only Emp_No is kept from it.
            using (var employeeComponent = new EmployeeComponent(GetContext(), GetUserInfo()))
            {
                var employee = employeeComponent.QueryEmployees2(row => row.NationalId == nationalId, new List<string>()).FirstOrDefault();
                if (employee == null)
                {
                    throw new InputParameterValidationException(OperationResultStatus.CouldNotFindSpecifiedNationalId);
                }

                empNo = employee.Emp_No;
            }

            // A missing employee and an employee with no user both give the same
            // CouldNotFindSpecifiedNationalId status. Callers cannot tell the two cases apart.
            var user = SelectUsers(row => row.Emp_No == empNo, navigationProperties).FirstOrDefault();
            if (user == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.CouldNotFindSpecifiedNationalId);
            }

            if (user.Applications != ApplicationEnum.Other)
            {
                ApplicationEnum? app = GetUserInfo().AppId;
                if (!user.Applications.HasFlag(app.Value))
                {
                    throw new InputParameterValidationException(OperationResultStatus.userAndApp_must_be_same);
                }
            }

            return user;
        }

        public void ChangePassword(string username, string newPassword)
        {
            var cacheUtilities = GetUserCache();
            // The lookup also applies the application-membership check, so a user outside the
            // caller's application fails here before any access rule is tested.
            var myUser = GetUserWithUsername(username);
            if (myUser == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.UsernameOrPasswordIsIncorrect);
            }

            bool access = false;
            // Super admins are allowed only when the cached access domain is ManageAllUsers. The
            // sub-user and self rules below are never tried for them, so a super admin with
            // another domain is denied even for their own account.
            if (GetUserInfo().IsSuperAdmin)
            {
                var wfAccessDomain = cacheUtilities.UserAccessDomain;
                if (wfAccessDomain != null && wfAccessDomain == WfAccessDomainEnumeration.ManageAllUsers)
                {
                    access = true;
                }
            }
            else
            {
                // A caller who is not a super admin may change only their own password or that of
                // a user listed in GetSubUserIds.
                if (GetSubUserIds().Contains(myUser.Id) || cacheUtilities.GetUserId() == myUser.Id)
                {
                    access = true;
                }
            }

            if (!access)
            {
                throw new InputParameterValidationException(OperationResultStatus.Access_Denied);
            }

            // The shared component gets the caller's user info and is disposed as soon as the
            // change returns.
            using (SharedAccountComponent sharedAccountComponent = new SharedAccountComponent(GetUserInfo()))
            {
                sharedAccountComponent.ChangePassword(username, newPassword);
            }
        }

        /// <summary>
        /// No lookup or access check is done here. The change rests wholly on
        /// SharedAccountComponent and the old password given.
        /// </summary>
        public void ChangePasswordByUser(string username, string oldPassword, string newPassword)
        {
            using (SharedAccountComponent sharedAccountComponent = new SharedAccountComponent(GetUserInfo()))
            {
                sharedAccountComponent.ChangePasswordByUser(username, oldPassword, newPassword);
            }
        }
    }
}
