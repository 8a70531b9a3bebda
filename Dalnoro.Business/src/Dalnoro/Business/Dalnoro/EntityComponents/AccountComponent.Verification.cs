/*
 * Verifies user logins in two modes and builds the list of menu codes a user may open.
 * Username/password mode checks the inputs, loads the user with access-group week times, sections
 * and functions, compares the password, then hands off to LoginDate. Active Directory mode finds
 * the user by directory name, reads the user's branch config and calls LoginDate only when OTP is
 * on. VerifyUserAndApplication is static and reads only the local cache. GetAccessMenu relies on
 * _beginRequest.UserId, filling it from the dto when it is missing.
 */
using Dalnoro.Business.Dalnoro.HelperAndUtilities;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.DtoMobile;
using System;
using DalnoroDefinitions = global::Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class AccountComponent : BaseComponent
    {
        #region Public Methods

        /// <summary>
        /// Checks run in a fixed order and the first failure is returned: blank username, blank
        /// password, unknown user, wrong password; only a user who passes all four reaches
        /// LoginDate.
        /// </summary>
        public DalnoroDefinitions.OperationResultStatus VerifyUserInUsernamePasswordMode(string username,
            string password)
        {
            if (string.IsNullOrWhiteSpace(username))
                return DalnoroDefinitions.OperationResultStatus.Err_UserNameNotFound;

            if (string.IsNullOrWhiteSpace(password))
                return DalnoroDefinitions.OperationResultStatus.Err_PasswordNotFound;

            var user = this.GetUserByUsernameOrEmailOrMobile(username,
                include: new List<string>()
                {
                    "UserAccessGroup.UagWeekTimes",
                    "UserSections",
                    "UserFunctions",
                });

            if (user == null)
                return DalnoroDefinitions.OperationResultStatus.Err_UserNotFound;

            // The stored password is compared through VerificationOfPassword, not with string
            // equality here.
            if (!VerificationOfPassword.Equals(user.Password, password))
                return DalnoroDefinitions.OperationResultStatus.Err_WrongPassword;

            return LoginDate(user);
        }

        public DalnoroDefinitions.OperationResultStatus VerifyUserInActiveDirectoryMode(string usernameFull)
        {
            // A blank directory name is reported as an unknown user, since this mode has no
            // separate username error.
            if (string.IsNullOrWhiteSpace(usernameFull))
                return DalnoroDefinitions.OperationResultStatus.Err_UserNotFound;

            usernameFull = usernameFull.ToLower();

            User user = null;

            user = SelectUsers(row => row.ActiveDirectoryUsername.ToLower() == usernameFull.ToLower(),
                new List<string>()
                {
                    "UserAccessGroup.UagWeekTimes",
                    "UserSections",
                    "UserFunctions",
                }).FirstOrDefault();

            if (user == null)
                return DalnoroDefinitions.OperationResultStatus.Err_UserNotFound;

            // The component shares this request's context, and the finally block disposes it on
            // every return, including the missing-config one.
            var paramFileComponent = new ParamFileComponent(_dbContext, _beginRequest);

            try
            {
                var config = paramFileComponent.FindCachedBranchConfig(user.BranchId);

                if (config == null)
                    return DalnoroDefinitions.OperationResultStatus.Err_ConfigNotFound;

                var otp = config.OTP;

                // When OTP is anything but true, Success is returned without calling LoginDate.
                return otp == true ? LoginDate(user) : DalnoroDefinitions.OperationResultStatus.Success;
            }
            finally
            {
                paramFileComponent?.Dispose();
            }
        }

        /// <summary>
        /// Returns true only when the cached user exists, its ApplicationEnum contains the
        /// requested application and its username matches ignoring case; the database is never
        /// read.
        /// </summary>
        public static bool VerifyUserAndApplication(Guid userId, string username,
            DalnoroDefinitions.ApplicationEnum applicationEnum)
        {
            var cache = DalnoroCacheManager.Instance.GetLocalCache();

            var user = cache.FirstOrDefault(row => row.UserId.Equals(userId));

            if (user != null)
            {
                // HasFlag requires every bit of applicationEnum, so a combined value passes only
                // if all those applications are granted.
                if (user.ApplicationEnum.HasFlag(applicationEnum))
                {
                    return user.Username.Equals(username, StringComparison.OrdinalIgnoreCase);
                }
            }

            return false;
        }

        public List<int> GetAccessMenu(DtoWFUser dto = null)
        {
            var _userId = _beginRequest.UserId;

            // A caller whose request carries no user id must pass a dto, because its UserId is
            // copied in before the cache lookup.
            if (!_userId.HasValue)
                _beginRequest.UserId = dto.UserId;

            var pairUser = GetUserCache();

            // With no dto, one is rebuilt from the cached user's username with functions and the
            // employee view, and an empty list is returned if the user is missing or StartMenu is
            // below None.
            if (dto == null)
            {
                var user = GetUserByUsernameOrEmailOrMobile(pairUser.Username,
                    include: new List<string>()
                    {
                        "UserFunctions",
                        "ViewEmployee"
                    });

                if (user == null)
                    return new List<int>();

                dto = Rela(MapUserToDto(user));

                if (dto == null || dto.StartMenu < (int)(DalnoroDefinitions.MainMenu.None))
                    return new List<int>();
            }

            var accessMenu = new List<int>();

            accessMenu.Add((int)DalnoroDefinitions.MainMenu.Employee); //به این معنی است که تمامی افراد میتوانند دسترسی داشته باشند

            if (dto.WritingRequest || dto.SeenRequest || dto.ConfirmArchive || dto.ConfirmRequest ||
                dto.ConfirmPrepare)
            {
                accessMenu.Add((int)DalnoroDefinitions.MainMenu.Dual);
            }

            // The Dual lookup tests whether the previous step added it; ToMe and FormMe each need
            // Dual plus the matching RequestAccess flag.
            if (accessMenu.BinarySearch((int)DalnoroDefinitions.MainMenu.Dual) >= 0)
            {
                if (dto.RequestAccess != null)
                {
                    if (dto.RequestAccess.ToRequest)
                    {
                        accessMenu.Add((int)DalnoroDefinitions.MainMenu.ToMe);
                    }
                }
            }

            if (accessMenu.BinarySearch((int)DalnoroDefinitions.MainMenu.Dual) >= 0)
            {
                if (dto.RequestAccess != null)
                {
                    if (dto.RequestAccess.FormRequest)
                    {
                        accessMenu.Add((int)DalnoroDefinitions.MainMenu.FormMe);
                    }
                }
            }

            var requestComponent = new RequestComponent(_dbContext, _beginRequest);

            // The cached user's EmployeeId is passed as the role, so it must have a value here.
            var role = pairUser.EmployeeId;

            List<DtoAccess> accesses;
            // ViewRequest widens the lookup to accesses under all roles; otherwise only the user's
            // own request accesses are used, and either way their codes follow the menu codes.
            if (dto.ViewRequest)
            {
                accesses = requestComponent.GetAccessOfUserRequestsByRole(role.Value, RoleEnumeration.All);
            }
            else
            {
                accesses = requestComponent.GetAccessOfUserRequests(role.Value);
            }

            accessMenu.AddRange(MapWorkflowActionsToCodes(accesses));

            return accessMenu;
        }

        #endregion
    }
}
