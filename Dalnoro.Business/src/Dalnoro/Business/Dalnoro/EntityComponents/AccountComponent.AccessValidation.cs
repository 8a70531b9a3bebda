/*
 * Helpers for the partial AccountComponent that list a user's card numbers, copy a User entity
 * into a DtoUser, narrow user queries, and check access settings, users and gates. Each check
 * throws an InputParameterValidationException or an EntityException on the first problem it meets.
 * The two access validators turn each AccessId into one bit (2 to the power AccessId) and require
 * that bit in the OR of every value of the matching enum. BuildUserCriteria adds a UserId filter
 * only when the count of ids from GetApplicationUda differs from the count of cached users.
 */
using ServiceShared.ServiceLayerShared;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using global::Dalnoro.Business.Shared;
    using global::Dalnoro.Business.Shared.Cache;
    using global::Dalnoro.Business.Shared.Dto;
    using global::Dalnoro.Common;
    using global::Dalnoro.Common.Predicate;
    using global::Dalnoro.Data;
    using global::Dalnoro.SharedConcepts.Dto;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using LinqKit;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    public partial class AccountComponent : BaseComponent
    {
        #region Public 

        #region Helper

        internal List<Int16> GetUserCardNumbers(Guid userId)
        {
            // Loads the users matching userId with UserCards included, flattens all their cards
            // and returns each Card_No; an unknown id yields an empty list.
            return QueryUsersExpanded(row => row.UserId == userId, new List<string> { "UserCards" })
              .SelectMany(row => row.UserCards)
              .Select(row => row.Card_No).ToList();
        }
        /// <summary>
        /// Copies each listed property into a new DtoUser. A property added to either type is not
        /// carried over unless a line is added here. A null user throws NullReferenceException on
        /// the first read.
        /// </summary>
        internal DtoUser MapUserToDto(User user)
        {
            DtoUser dtoUser = new DtoUser();
            dtoUser.AddressId = user.AddressId;
            dtoUser.Birthday = user.Birthday;
            dtoUser.Birthyear = user.Birthyear;
            dtoUser.BussinessFieldCode = user.BussinessFieldCode;
            dtoUser.BussinessMobile = user.BussinessMobile;
            dtoUser.BussinessTel = user.BussinessTel;
            dtoUser.BussinessWebSite = user.BussinessWebSite;
            dtoUser.ConfirmDate = user.ConfirmDate;
            dtoUser.ContactPersonName = user.ContactPersonName;
            dtoUser.CustomerCode = user.CustomerCode;
            dtoUser.DriverNumber = user.DriverNumber;
            dtoUser.EconomicalCode = user.EconomicalCode;
            dtoUser.ExpireDate = user.ExpireDate;
            dtoUser.FaxRemainingNumber = user.FaxRemainingNumber;
            dtoUser.FaxType = user.FaxType;
            dtoUser.FirstName = user.FirstName;
            dtoUser.LastName = user.LastName;
            dtoUser.NationalCode = user.NationalCode;
            dtoUser.GroupId = user.GroupId;
            dtoUser.Password = user.Password;
            dtoUser.PasswordUpdateTime = user.PasswordUpdateTime;
            dtoUser.PersonnelNo = user.PersonnelNo;
            dtoUser.PersonnelNo2 = user.PersonnelNo2;
            dtoUser.PostOfficeBox = user.PostOfficeBox;
            dtoUser.PosteCode = user.PosteCode;
            dtoUser.ProfileImage = user.ProfileImage;
            dtoUser.RePassword = user.RePassword;
            dtoUser.Sex = user.Sex;
            dtoUser.UserAccessSetting = user.UserAccessSetting;
            dtoUser.UserConfirmed = user.UserConfirmed;
            dtoUser.UserGroups = user.UserGroups;
            dtoUser.UserId = user.UserId;
            dtoUser.UserTel = user.UserTel;
            dtoUser.UserName = user.UserName;
            dtoUser.UserToken = user.UserToken;
            dtoUser.UserType = user.UserType;
            dtoUser.WebServiceAuthentication = user.WebServiceAuthentication;
            dtoUser.WebServiceUser = user.WebServiceUser;
            dtoUser.WebServiceUser2 = user.WebServiceUser2;
            dtoUser.WebServiceUser3 = user.WebServiceUser3;
            dtoUser.WebServiceUser4 = user.WebServiceUser4;
            dtoUser.WebServiceUser5 = user.WebServiceUser5;
            dtoUser.WebsiteAddress = user.WebsiteAddress;
            return dtoUser;
        }
        private static void ValidateOnlyUdaAccess(AccessSetting[] accessSetting)
        {
            // uda is the OR of all declared enum values, so HasFlag passes only for bits that some
            // value declares. An empty accessSetting array passes without any check.
            var uda = (OnlyUdaEnumeration)GetOnlyUdaCode();
            foreach (var item in accessSetting)
            {
                // Example: AccessId 3 gives 2^3 = 8, which passes only if bit 8 is set in uda.
                var id = (OnlyUdaEnumeration)(int)Math.Pow(2, item.AccessId);
                if (!uda.HasFlag(id))
                {
                    throw new InputParameterValidationException(OperationResultStatus.ACCESS_SETTING_INVALID_UDA);
                }
            }
        }
        private static void ValidateApplicationAccess(AccessSetting[] accessSetting)
        {
            // Same bit test as ValidateOnlyUdaAccess, but against ApplicationEnum and reporting a
            // different status.
            var uda = (ApplicationEnum)GetApplicationCode();
            foreach (var item in accessSetting)
            {
                var id = (ApplicationEnum)(int)Math.Pow(2, item.AccessId);
                if (!uda.HasFlag(id))
                {
                    throw new InputParameterValidationException(OperationResultStatus.ACCESS_SETTING_INVALID_THEM);
                }
            }
        }
        private static int GetOnlyUdaCode()
        {
            // Example: enum values 1, 2 and 4 aggregate to 7. Cast<int> requires the enum's
            // underlying type to be int.
            return Enum.GetValues(typeof(OnlyUdaEnumeration)).Cast<int>().Aggregate(0, (code, value) => code | value);
        }
        private static int GetApplicationCode()
        {
            return Enum.GetValues(typeof(ApplicationEnum)).Cast<int>().Aggregate(0, (code, value) => code | value);
        }
        private Criteria<User> BuildUserCriteria()
        {
            var appList = GetApplicationUda();
            int count = appList.Count;
            // Only the counts are compared, not which ids are present. When they are equal, an
            // empty Criteria is returned, meaning no filter.
            if (count != SelectUserCaches(row => true).Count())
            {
                Criteria<User> orCrit = new Criteria<User>();
                // Restricts results to users whose UserId appears in appList.
                orCrit = orCrit.And<Guid>(row => row.UserId, OperatorEnum.Contains, appList);

                return orCrit;
            }
            return new Criteria<User>();
        }
        /// <summary>
        /// Builds and returns a new array of these four field names on every call.
        /// </summary>
        private static IEnumerable<string> GetUserFieldNames()
        {
            return new string[]
            {
               "Password",
               "ExpireDate",
               "UserAccessSetting",
               "ApplicationId"
            };
        }
        private static void ValidateUsers(IEnumerable<User> users)
        {
            foreach (var iteam in users)
            {
                // A user in more than one group is rejected.
                if (iteam.UserGroups.Count() > 1)
                {
                    throw new InputParameterValidationException(OperationResultStatus.DIGITAL_FAX_USER_NOT_DELIEVER_FAX);
                }
                var id = iteam.GroupId;
                // A null GroupId skips the default-group check. Both failures report the same
                // status, and the loop stops at the first failing user.
                if (id != null)
                {
                    if (!GroupId.GetDefaultGroupId().Contains(id.Value))
                    {
                        throw new InputParameterValidationException(OperationResultStatus.DIGITAL_FAX_USER_NOT_DELIEVER_FAX);
                    }
                }
            }
        }

        private static void ValidateUserGate(UserGate gate)
        {
            StringBuilder message = new StringBuilder();
            // Statuses are collected first so that one EntityException can carry every failure
            // together.
            List<OperationResultStatus> dfEcxeptions = new List<OperationResultStatus>();
            // IsDefined accepts only a declared member value, so a combination of flags not
            // declared as a member also fails.
            if (!Enum.IsDefined(typeof(GateAccess), gate.GateAccess))
            {
                dfEcxeptions.Add(OperationResultStatus.PARTNER_ACCESS_INVALID);
            }
            if (dfEcxeptions.IsCollectionNullOrEmpty())
            {
                return;
            }
            // The message builder is never appended to, so the exception is created with an empty
            // message string.
            throw EntityException.CreateEntityException(dfEcxeptions.ToArray(), message.ToString());
        }
        #endregion
        #endregion
    }
}
