/*
 * Exposes user lookups, counts, access and expiry saves, credential checks and account changes to
 * the web layer, forwarding each to the injected ResourceInformationServiceClient. Queries are
 * described by a ServicePredicateBuilder<DtoUser>, whose Criteria is built by chaining And
 * conditions onto Criteria.True(), and whose navigation list names the related data to load. Many
 * methods catch any exception, hand it to TranslateFault from BaseService, and then return a
 * fallback of null, 0, false or UsernameOrPasswordIsIncorrect. Methods without that wrapper let
 * the exception reach the caller. GetTokenFromSelf and GetUserAccessPresale bypass the client and
 * call an HTTP endpoint through WebRequest, waiting synchronously for the answer.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.SelfDto;
using Dalnoro.Web.Assets.Helpers;
using Dalnoro.Web.Assets.Helpers.HttpClientService.Requests;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class UserService : BaseService
    {
        /// <summary>
        /// Set once in the constructor and used by every method except the two WebRequest-based
        /// ones.
        /// </summary>
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;

        public UserService(ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _resourceInformationServiceClient = resourceInformationServiceClient;
        }

        public List<DtoUserSummaryInformation> UserSummaryInformationGetList(ServicePredicateBuilder<DtoUser> servicePredicateBuilder)
        {
            try
            {
                return _resourceInformationServiceClient.UserSummaryInformationGetList(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                // If TranslateFault returns normally, the caller receives null rather than an
                // empty list, so callers must check for null.
                TranslateFault(ex);
                return null;
            }
        }

        public Dictionary<string, int> UserAccessStatistics(ServicePredicateBuilder<DtoUser> servicePredicateBuilder)
        {
            try
            {
                return _resourceInformationServiceClient.UserAccessStatistics(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                // On failure the caller gets null instead of a dictionary of statistics.
                TranslateFault(ex);
                return null;
            }
        }

        public async Task<List<DtoUserExpireDate>> UserGetListForExpireDateAsync(ServicePredicateBuilder<DtoUser> servicePredicateBuilder)
        {
            try
            {
                // The predicate selects which users' expiry data is returned.
                return await _resourceInformationServiceClient.UserGetListForExpireDateAsync(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// This method has no try/catch, so service exceptions propagate, whereas the synchronous
        /// UserSummaryInformationGetList swallows them and returns null.
        /// </summary>
        public async Task<List<DtoUserSummaryInformation>> UserSummaryInformationGetListAsync(ServicePredicateBuilder<DtoUser> servicePredicateBuilder)
        {
            return await _resourceInformationServiceClient.UserSummaryInformationGetListAsync(servicePredicateBuilder);
        }

        public async Task<List<DtoUserAccessInfo>> UserGetListForUserAccessAsync(ServicePredicateBuilder<DtoUser> servicePredicateBuilder)
        {
            try
            {
                // This forwards to the client's ...UserAccessSettingAsync method.
                return await _resourceInformationServiceClient.UserGetListForUserAccessSettingAsync(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        public async Task<int> UserGetCountForUserAccessAsync(ServicePredicateBuilder<DtoUser> servicePredicateBuilder)
        {
            try
            {
                return await _resourceInformationServiceClient.UserGetCountForUserAccessSettingAsync(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // A failure returns 0, which callers cannot tell apart from a query that matched
                // no users.
                return 0;
            }
        }

        public async Task<int> UserCountOfUserNotDefinedAsync()
        {
            try
            {
                return await _resourceInformationServiceClient.UserCountOfUserNotDefinedAsync();
            }
            catch (Exception ex)
            {
                // A failure is reported as a count of 0.
                TranslateFault(ex);
                return 0;
            }
        }

        public DtoUser GetUserByUserNameForLogin(string username)
        {

            // This first asks whether the username is handled in Active Directory mode. If it is,
            // the Active Directory lookup supplies the user; otherwise the plain username lookup
            // is used. Neither call is wrapped, so failures propagate.
            var _service = _resourceInformationServiceClient.UserVerifyInActiveDirectoryModeBoolean(username);
            if (_service)
                return _resourceInformationServiceClient.UserVerifyInActiveDirectoryMode(username);
            else
                return _resourceInformationServiceClient.UserGetByUsername(username);


        }

        public async Task<DtoUser> GetUserByUsernameAsync(string username)
        {
            ServicePredicateBuilder<DtoUser> servicePredicateBuilder = new ServicePredicateBuilder<DtoUser>();
            // Starting from True() makes the username equality the only effective filter.
            servicePredicateBuilder.Criteria = Criteria<DtoUser>.True().And(q => q.Username, OperatorEnum.Equal, username);
            // These includes make the returned user carry its gates, sections, functions,
            // employees and linked employee. ViewEmployee.Section loads the employee's section one
            // level deeper.
            servicePredicateBuilder.IncludedNavigationPropertiesExpression = new List<System.Linq.Expressions.Expression<Func<DtoUser, object>>>()
            {
              q=> q.UserGates,
              q=>q.UserSections,
              q=>q.UserFunctions,
              q=>q.UserEmployees,
              q=>q.ViewEmployee,
              q=>q.ViewEmployee.Section

            };
            var result = await _resourceInformationServiceClient.UserGetListAsync(servicePredicateBuilder);
            // FirstOrDefault yields null when no user has the given username.
            return result.FirstOrDefault();

        }

        public async Task<bool> UserSaveForUserAccessSettingAsync(List<DtoUserAccessForSet> users)
        {
            // This has no error handling, so exceptions from the save reach the caller.
            return await _resourceInformationServiceClient.UserSaveForUserAccessSettingAsync(users);
        }

        public async Task<bool> UserSaveForUserApplicationAccessAsync(List<DtoUserAccessForSet> users)
        {
            return await _resourceInformationServiceClient.UserSaveForUserApplicationAccessAsync(users);
        }

        public string GetTokenFromSelf(string username, string password)
        {
            var req = new GetToken(username, password);
            var webRequest = new WebRequest();
            // String.Format adds no separator between the two parts, so WebServicePath must
            // already end with one. The result is that path followed by "Account/".
            var baseUrl = String.Format("{0}{1}/", StaticAssets.WebServicePath, "Account");
            Uri url = new Uri(baseUrl);
            var result = webRequest.GetRequestTokenAsync(req, url);
            // Reading Result blocks the calling thread until the request finishes. A failed
            // request surfaces as an AggregateException.
            return result.Result;
        }

        public bool GetUserAccessPresale(string EmpNo, string Token)
        {
            var req = new GetAccessPreSale(EmpNo);
            var webRequest = new WebRequest();
            var baseUrl = String.Format("{0}{1}/", StaticAssets.WebServicePath, "Employee");
            Uri url = new Uri(baseUrl);
            // The token is passed with the request to the Employee endpoint, and the answer is
            // read as a bool.
            var result = webRequest.MakeRequestAsync<bool>(req, url, Token);
            // This blocks on the task, as in GetTokenFromSelf.
            return result.Result;

        }


        public async Task<bool> UserSaveForExpireDateAsync(List<DtoUserExpireDate> dtoUserExpireDates)
        {
            return await _resourceInformationServiceClient.UserSaveForExpireDateAsync(dtoUserExpireDates);
        }

        public async Task<bool> UserBulkSaveForUserAccessSettingAsync(ServicePredicateBuilder<DtoUser> servicePredicateBuilder, List<short> applicationSettings)
        {
            // Users are chosen by the predicate rather than passed as a list, and the same
            // applicationSettings values are sent for all of them.
            return await _resourceInformationServiceClient.UserBulkSaveForUserAccessSettingAsync(servicePredicateBuilder, applicationSettings);
        }

        public async Task<bool> UserBulkSaveForUserApplicationAccessAsync(ServicePredicateBuilder<DtoUser> servicePredicateBuilder, List<short> applicationSettings)
        {
            return await _resourceInformationServiceClient.UserBulkSaveForUserApplicationAccessAsync(servicePredicateBuilder, applicationSettings);
        }

        public async Task<int> UserGetCountAsync(ServicePredicateBuilder<DtoUser> servicePredicateBuilder)
        {
            try
            {
                return await _resourceInformationServiceClient.UserGetCountAsync(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return 0;
            }
        }
        /// <summary>
        /// This is the synchronous counterpart of UserGetCountAsync, with the same 0 fallback on
        /// failure.
        /// </summary>
        public int UserGetCount(ServicePredicateBuilder<DtoUser> servicePredicateBuilder)
        {
            try
            {
                return _resourceInformationServiceClient.UserGetCount(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return 0;
            }
        }

        public async Task SaveUserAsync(DtoUser dtoUser)
        {
            // An empty UserId marks a user that has not been stored yet, so it is added. Any other
            // id is treated as an existing user and edited.
            if (dtoUser.UserId == Guid.Empty)
            {
                await _resourceInformationServiceClient.UserAddAsync(dtoUser);
            }
            else
            {
                await _resourceInformationServiceClient.UserEditAsync(dtoUser);
            }
        }

        public async Task UserChangeActivationAsync(List<Guid> userIds, bool isActive)
        {
            // Every id in the list receives the same isActive value in a single call.
            await _resourceInformationServiceClient.UserChangeActivationAsync(userIds, isActive);
        }

        public async Task<bool> ValidateUserAsync(string username, string password)
        {
            try
            {
                return await _resourceInformationServiceClient.UserVerifyInUsernamePasswordModeBooleanAsync(username, password);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // A failure returns false, so the caller treats it the same as invalid
                // credentials.
                return false;
            }
        }

        public async Task<OperationResultStatus> ValidateUserStatusAsync(string username, string password)
        {
            try
            {
                return await _resourceInformationServiceClient.UserVerifyInUsernamePasswordModeStatusAsync(username, password);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // Any failure, including a connection error, is reported to the caller as
                // incorrect credentials.
                return OperationResultStatus.UsernameOrPasswordIsIncorrect;
            }
        }

        public DtoUser UserGetByUsername(string Username)
        {
            try
            {
                // Unlike GetUserByUserNameForLogin, this never takes the Active Directory path.
                return _resourceInformationServiceClient.UserGetByUsername(Username);

            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        public async Task<bool> IsUsernameUniqueAsync(string userName, Guid userId)
        {
            try
            {
                ServicePredicateBuilder<DtoUser> servicePredicateBuilder = new ServicePredicateBuilder<DtoUser>();
                servicePredicateBuilder.Criteria = Criteria<DtoUser>.True().And(q => q.Username, OperatorEnum.Equal, userName);
                // Excluding the user's own id lets an existing user keep their name. For example,
                // if "ali" belongs to user A, checking "ali" with A's id counts 0 and returns
                // true, while checking it with any other id counts 1 and returns false. A new user
                // with Guid.Empty matches every existing "ali".
                servicePredicateBuilder.Criteria = servicePredicateBuilder.Criteria.And(q => q.UserId, OperatorEnum.NotEqual, userId);
                var count = await _resourceInformationServiceClient.UserGetCountAsync(servicePredicateBuilder);
                return count > 0 ? false : true;

            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // On failure the name is reported as not unique, which blocks the save instead of
                // allowing a possible duplicate.
                return false;
            }
        }

        public async Task ChangePasswordAsync(string userName, string hashedPassword)
        {
            // The value is forwarded unchanged; no hashing happens here.
            await _resourceInformationServiceClient.UserChangePasswordAsync(userName, hashedPassword);
        }

        public async Task<int> UserCreateBulkAsync(ApplicationEnum applicationEnum, OnlyUdaEnumeration onlyUdaEnumeration, bool baseOnNationalId, string password)
        {
            // The client's integer result is returned unchanged. Exceptions are not caught.
            var result = await _resourceInformationServiceClient.UserCreateBulkAsync(applicationEnum, onlyUdaEnumeration, baseOnNationalId, password);
            return result;
        }

        public string GetEmployeeBranchTitle(long empNo)
        {
            // This is a synchronous call with no error handling, so service failures propagate to
            // the caller.
            return _resourceInformationServiceClient.GetEmployeeBranchTitle(empNo);
        }
    }
}
