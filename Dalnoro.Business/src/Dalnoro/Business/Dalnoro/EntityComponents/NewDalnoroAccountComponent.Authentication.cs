/*
 * Looks up users and checks their credentials and rights for account operations.
 * GetUserWithNationalId finds an employee by national ID through the employee component, then
 * finds that employee's user through GetAccessibleUsers and checks the user's application.
 * ChangePassword checks the caller's rights, using values from a cache, before handing the change
 * to NewSharedAccountComponent; ChangePasswordByUser hands its change over directly. Both Verify
 * methods first check the input through the shared component, then look up an accessible user and
 * return GetUserAccessStatus for it. Every method except GetUserWithNationalId builds a new
 * NewSharedAccountComponent from Context and ApplicationScopeData.
 */
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceShared.ServiceLayerShared;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroAccountComponent : NewBaseComponent
    {
        /// <summary>
        /// Resolves the user account linked to the employee with this national ID; the include
        /// flags are passed through unchanged to the user search. Throws InvalidInput,
        /// InvalidEmployeeNationalId, DalnoroUserNotFound or UserAccessDenied instead of returning
        /// null.
        /// </summary>
        public global::Dalnoro.ServiceShared.Dto.Dalnoro.NewDalnoroUser GetUserWithNationalId(string nationalId, bool getUserGates = false, bool getUserCards = false, bool getUserSections = false,
            bool getUserEmployees = false , bool getUserFunctions = false)
        {
            if (nationalId.IsNullOrEmpty()) 
            {
                throw new InputParameterValidationException(OperationResultStatus.InvalidInput);
            }
            var employeeComponent = new NewDalnoroEmployeeComponent(ApplicationEnum, Context, ApplicationScopeData);
            var dataPager = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
            var employeeFilter = new NewEmployeeFilter();
            employeeFilter.NationalId = nationalId;
            dataPager.Filter = employeeFilter;
            // Only the first matching employee is used, so if several employees share a national
            // ID, any after the first are ignored.
            var employees = employeeComponent.SearchEmployeeDtos(dataPager, true).FirstOrDefault();
            if (employees == null) 
            {
                throw new InputParameterValidationException(OperationResultStatus.InvalidEmployeeNationalId);
            }
            // Despite the plural name, employees holds one DTO here, and its Id is the only thing
            // carried into the user search.
            var employeeId = employees.Id;
            var userSearchParam = new UserSearchParams();
            var dataPage = new PagingData<NewUserFilter, NewUserSortEnumeration>();
            var filter = new NewUserFilter();
            // The user filter is narrowed to this one employee ID, so the search returns only
            // users linked to that employee.
            List<long> employeeIds=new List<long>();
            employeeIds.Add(employeeId);
            filter.EmployeeIds = employeeIds;
            dataPage.Filter = filter;
            userSearchParam.DataPager = dataPage;
            // The include flags only affect which related data comes back on the user, not which
            // user is found.
            userSearchParam.GetUserCards = getUserCards;
            userSearchParam.GetUserEmployees = getUserEmployees;
            userSearchParam.GetUserFunctions =   getUserFunctions;
            userSearchParam.GetUserGates = getUserGates;
            userSearchParam.GetUserSections = getUserSections;
            // The search goes through GetAccessibleUsers, so a user the caller may not see is
            // reported as DalnoroUserNotFound rather than as denied.
            var result = GetAccessibleUsers(userSearchParam).FirstOrDefault();
       
            if (result == null) 
            {
                throw new InputParameterValidationException(OperationResultStatus.DalnoroUserNotFound);
            }
            else if (result.AccessDomain != WfAccessDomainEnumeration.NamelessUser)
            {
                // Users in the NamelessUser domain skip this check; every other user must belong
                // to the current application. For example, a user of another application is found
                // but still rejected with UserAccessDenied.
                var applicationType = ApplicationScopeData.ApplicationEnum;
                if (!applicationType.Equals(result.ApplicationType))
                {
                    throw new InputParameterValidationException(OperationResultStatus.UserAccessDenied);
                }
            }
            return result;
        }
        public void ChangePassword(string username, string newPassword)
        {
            var accountSharedComponent = new NewSharedAccountComponent(Context, ApplicationScopeData);
            // The cache supplies the caller's access domain and user type, which the access checks
            // below compare against the target user.
            var Cache = accountSharedComponent.CheckCache();
            UserSearchParams userParams = new UserSearchParams();
            var dataPager = new PagingData<NewUserFilter, NewUserSortEnumeration>();
            var filter = new NewUserFilter();
            filter.Username = username;
            dataPager.Filter = filter;
            userParams.DataPager = dataPager;
            // The target user is looked up through GetAccessibleUsers, so an existing user the
            // caller cannot see fails here with DalnoroUserNotFound before any rights check.
            var user = GetAccessibleUsers(userParams).FirstOrDefault();
            if (user == null) throw new InputParameterValidationException(OperationResultStatus.DalnoroUserNotFound);
            // Access starts as denied, so any path below that does not grant it ends in
            // UserAccessDenied.
            var modifyAccess = false;
            // In the SaaS portal only a caller whose cached domain is MidanoCustomerUser may
            // change passwords; a null domain leaves access denied.
            if (ApplicationScopeData.IsSaasPortalApplication())
            {
                var domain = Cache.GetDomain();
                if (domain != null)
                {
                    domain = Cache.GetDomain();
                    if (domain == WfAccessDomainEnumeration.MidanoCustomerUser)
                        modifyAccess = true;
                }
            }
            else
            {
                // Outside the SaaS portal, access is granted when the target's user type is one of
                // the employee user types, or when the cached caller user type passes the In check
                // against it.
                if (GetEmployeeUserTypes().Contains(user.UserType) ||
                    Cache.GetUserType().In(user.UserType))
                {
                    modifyAccess = true;
                }
            }
            if (!modifyAccess)
            {
                throw new InputParameterValidationException(OperationResultStatus.UserAccessDenied);
            }
            // The password is changed only after the access check above has passed.
            accountSharedComponent.ChangePassword(username, newPassword);
        }
        public void ChangePasswordByUser(string username, string oldPassword, string newPassword)
        {
            var accountSharedComponent = new NewSharedAccountComponent(Context, ApplicationScopeData);
            // Everything, including any check of the old password, is left to the shared
            // component; no user lookup or rights check happens here.
            accountSharedComponent.ChangePasswordByUser(username, oldPassword, newPassword);
        }

        public OperationResultStatus VerifyUserInUsernamePasswordMode(string username, string password)
        {
            var accountSharedComponent = new NewSharedAccountComponent(Context, ApplicationScopeData);
            // If the shared input check returns anything other than Done, that status goes
            // straight back to the caller and no user lookup is done.
            var operationResultStatus = accountSharedComponent.VerifyInputForSigninInUsernamePassword(username, password);
            if (!operationResultStatus.Equals(OperationResultStatus.Done)) return operationResultStatus;
            var userParams = new UserSearchParams();
            var dataPager = new PagingData<NewUserFilter, NewUserSortEnumeration>();
            var filter = new NewUserFilter();
            filter.Username = username;
            dataPager.Filter = filter;
            userParams.DataPager = dataPager;
            // A username that exists but is not accessible to the caller yields DalnoroUserNotFound,
            // the same as an unknown one.
            var kUser = GetAccessibleUsers(userParams).FirstOrDefault();
            // For a user that is found, GetUserAccessStatus decides the returned status, so
            // reaching this point does not by itself mean Done.
            if (kUser != null)
                return GetUserAccessStatus(kUser);
            else
                return OperationResultStatus.DalnoroUserNotFound;
        }
        public OperationResultStatus VerifyUserInActiveDirectoryMode(string usernameFull)
        {
            var accountSharedComponent = new NewSharedAccountComponent(Context, ApplicationScopeData);
            // Active Directory sign-in is checked against the full username, which is matched
            // through the UsernameFull filter rather than Username.
            var operationResultStatus = accountSharedComponent.VerifyInputForSigninInActiveDirectory(usernameFull);
            if (!operationResultStatus.Equals(OperationResultStatus.Done)) return operationResultStatus;
            var userParams = new UserSearchParams();
            var dataPager = new PagingData<NewUserFilter, NewUserSortEnumeration>();
            var filter = new NewUserFilter();
            filter.UsernameFull = usernameFull;
            dataPager.Filter = filter;
            userParams.DataPager = dataPager;
            // As in username and password mode, a user the caller cannot access is reported as
            // DalnoroUserNotFound.
            var kUser = GetAccessibleUsers(userParams).FirstOrDefault();
            if (kUser != null)
                return GetUserAccessStatus(kUser);
            else
                return OperationResultStatus.DalnoroUserNotFound;
        }
    }
}
