/*
 * Exposes user-account operations of the service: lookup by username, Active Directory
 * verification, expiry-date and access-setting lists and saves, access statistics, and
 * access-group creation. Each operation opens its own DalnoroEntities context and an
 * AccountComponent built from that context and GetSharedParameters(), hands the work to the
 * component, and disposes both when it returns, so nothing is shared between calls. Results and
 * inputs are converted between business types and Dto types with the default mapper from
 * GlobalConfig. Null lists or entities are turned into a fault through
 * HelperMethods.FaultException before any context is created, and failed verification statuses are
 * raised the same way.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using AutoMapper;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.ServiceShared;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.WcfCustomization;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        /// <summary>
        /// Returns the component's verification status as a value rather than throwing, so callers
        /// can inspect non-successful outcomes themselves.
        /// </summary>
        [ApplicationRequired]
        [DoLoggingAttribute(LogEverything = true, EnableLogging = true, ActionType = ActionTypeEnumeration.Select,
            EntityType = EntityTypeEnumeration.UserAccess)]
        [PersianTextRequired]
        public OperationResultStatus UserVerifyInActiveDirectoryModeStatus(string username)
        {
            // The component is created from the context, so the nested usings dispose the
            // component first and the context last.
            using (var dalnoroEntities = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dalnoroEntities, GetSharedParameters()))
            {
                return accountComponent.VerifyInActiveDirectoryModeStatus(username);
            }
        }

        [ApplicationRequired]
        [DoLoggingAttribute(LogEverything = true, EnableLogging = true, ActionType = ActionTypeEnumeration.Select,
            EntityType = EntityTypeEnumeration.UserAccess)]
        [PersianTextRequired]
        public DtoUser UserVerifyInActiveDirectoryMode(string username)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dalnoroEntities, GetSharedParameters()))
            {
                // Verification runs first; any status other than Successful becomes a fault, so no
                // user is loaded for an unverified username.
                var operationResultStatus = accountComponent.VerifyInActiveDirectoryModeStatus(username);
                if (operationResultStatus != OperationResultStatus.Successful)
                    throw HelperMethods.FaultException(operationResultStatus);
                var mapper = GlobalConfig.GetDefaultMapper();
                // These locals only alias the existing component and username; no new objects are
                // created.
                var accountComponent2 = accountComponent;
                var username1 = username;
                // The includes end up as two entries, "UserFunctions" and "ViewEmployee.Section".
                // andCollectionNames refers to the same list, so adding to it changes
                // extendedPropertyNameListForGetEntity, and string.Join on the array gives the
                // dotted path.
                var extendedPropertyNameListForGetEntity = new List<string>();
                extendedPropertyNameListForGetEntity.Add("UserFunctions");
                var andCollectionNames = extendedPropertyNameListForGetEntity;
                var strArray = new string[2];
                strArray[0] = "ViewEmployee";
                strArray[1] = "Section";
                andCollectionNames.Add(string.Join(".", strArray));
                return mapper.Map<User, DtoUser>(accountComponent2.GetUserByUsername(username1, extendedPropertyNameListForGetEntity));
            }
        }

        /// <summary>
        /// Unlike UserVerifyInActiveDirectoryMode, this loads the user without a verification step
        /// and includes UserFunctions, ViewEmployee and UserGates but not ViewEmployee.Section.
        /// </summary>
        [ApplicationRequired]
        [DoLoggingAttribute(LogEverything = true, EnableLogging = true, ActionType = ActionTypeEnumeration.Select,
            EntityType = EntityTypeEnumeration.UserAccess)]
        [PersianTextRequired]
        public DtoUser UserGetByUsername(string username)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dalnoroEntities, GetSharedParameters()))
            {
                var mapper = GlobalConfig.GetDefaultMapper();
                var accountComponent1 = accountComponent;
                var username1 = username;
                var extendedPropertyNameListForGetEntity = new List<string>();
                extendedPropertyNameListForGetEntity.Add("UserFunctions");
                extendedPropertyNameListForGetEntity.Add("ViewEmployee");
                extendedPropertyNameListForGetEntity.Add("UserGates");
                var dtoUser = mapper.Map<User, DtoUser>(accountComponent1.GetUserByUsername(username1, extendedPropertyNameListForGetEntity));
                // IsPasswordSet comes from a second component call and replaces whatever value
                // mapping put on the DTO.
                var isPasswordSet = accountComponent.VerificatedUserIsPasswordSet(username);
                dtoUser.IsPasswordSet = isPasswordSet;
                return dtoUser;
            }
        }

        #region User Expire Date Setting

        [ApplicationAndUserInformationRequired]
        [DoLoggingAttribute(LogEverything = true, EnableLogging = true, ActionType = ActionTypeEnumeration.Select,
            EntityType = EntityTypeEnumeration.UserAccess)]
        [PersianTextRequired]
        public List<DtoUserExpireDate> UserGetListForExpireDate(ServicePredicateBuilder<DtoUser> predicate)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dalnoroEntities, GetSharedParameters()))
            {
                var mapper = GlobalConfig.GetDefaultMapper();
                // The DtoUser predicate reaches the component as predicate.Cast<User>(), and the
                // business UserExpireDate list it returns is mapped to the DTO list.
                var serviceCollection1 = accountComponent.UserGetListForExpireDate(predicate.Cast<User>());
                return mapper.Map<List<Dalnoro.Business.Dalnoro.Dto.UserExpireDate>, List<DtoUserExpireDate>>(serviceCollection1);
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLoggingAttribute(LogEverything = true, EnableLogging = true, ActionType = ActionTypeEnumeration.Update,
            EntityType = EntityTypeEnumeration.UserAccess)]
        [PersianTextRequired]
        public bool UserSaveForExpireDate(List<DtoUserExpireDate> itemsForSave)
        {
            // Only null is rejected here; an empty list still goes on to the component.
            if (itemsForSave == null)
            {
                throw HelperMethods.FaultException(OperationResultStatus.EntityIsNull);
            }
            using (var dalnoroEntities = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dalnoroEntities, GetSharedParameters()))
            {
                // The DTO list is mapped to business UserExpireDate objects, and the component's
                // bool result is returned unchanged.
                return accountComponent.UserSaveForExpireDate(GlobalConfig.GetDefaultMapper().Map<List<DtoUserExpireDate>,
                                                                    List<Dalnoro.Business.Dalnoro.Dto.UserExpireDate>>(itemsForSave));
            }
        }

        #endregion User Expire Date Setting

        #region User Access Setting

        [ApplicationAndUserInformationRequired]
        [DoLoggingAttribute(LogEverything = true, EnableLogging = true, ActionType = ActionTypeEnumeration.Select,
            EntityType = EntityTypeEnumeration.UserAccess)]
        [PersianTextRequired]
        public List<DtoUserAccessInfo> UserGetListForUserAccessSetting(ServicePredicateBuilder<DtoUser> predicate)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dalnoroEntities, GetSharedParameters()))
            {
                // The component's UserAccessInfo list is mapped to the DTO list in one expression,
                // inside the usings.
                return GlobalConfig.GetDefaultMapper().Map<List<UserAccessInfo>, List<DtoUserAccessInfo>>(accountComponent
                    .UserGetListForUserAccessSetting(predicate.Cast<User>()));
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLoggingAttribute(LogEverything = true, EnableLogging = true, ActionType = ActionTypeEnumeration.Select,
            EntityType = EntityTypeEnumeration.UserAccess)]
        [PersianTextRequired]
        public int UserGetCountForUserAccessSetting(ServicePredicateBuilder<DtoUser> predicate)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dalnoroEntities, GetSharedParameters()))
            {
                // Takes the same predicate form as UserGetListForUserAccessSetting and returns the
                // component's count directly.
                return accountComponent.UserGetCountForUserAccessSetting(predicate.Cast<User>());
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLoggingAttribute(LogEverything = true, EnableLogging = true, ActionType = ActionTypeEnumeration.Update,
            EntityType = EntityTypeEnumeration.UserAccess)]
        [PersianTextRequired]
        public bool UserSaveForUserAccessSetting(List<DtoUserAccessForSet> itemsForSave)
        {
            // A null list becomes an EntityIsNull fault; null entries inside the list are not
            // checked and are dereferenced in the loop.
            if (itemsForSave == null)
            {
                throw HelperMethods.FaultException(OperationResultStatus.EntityIsNull);
            }
            using (var dalnoroEntities = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dalnoroEntities, GetSharedParameters()))
            {
                // Each user's operation ids become AccessSetting objects. Users with a null or
                // empty UserAccess are left out entirely. Example: [{UserId=A, UserAccess=[3,5]},
                // {UserId=B, UserAccess=[]}] produces one UserAccessForSet for A, with AssignedDto
                // holding OperationId 3 and 5, and nothing for B.
                var dtoForProccess = new List<UserAccessForSet>();
                foreach (var dtoUserAccessForSet in itemsForSave)
                {
                    var dtoForAssign = new UserAccessForSet();
                    dtoForAssign.UserId = dtoUserAccessForSet.UserId;

                    // newDto is the same object as dtoForAssign, so setting AssignedDto on it
                    // fills the instance created above.
                    var newDto = dtoForAssign;
                    if (!CollectionHelper.IsCollectionNullOrEmpty(dtoUserAccessForSet.UserAccess))
                    {
                        // ToArray materialises the Select, so AssignedDto holds fixed
                        // AccessSetting instances rather than a deferred query.
                        newDto.AssignedDto = dtoUserAccessForSet.UserAccess
                            .Select(x => new AccessSetting { OperationId = x }).ToArray();
                        dtoForProccess.Add(newDto);
                    }
                }
                return accountComponent.UserSaveForUserAccessSetting(dtoForProccess);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLoggingAttribute(LogEverything = true, EnableLogging = true, ActionType = ActionTypeEnumeration.Update,
            EntityType = EntityTypeEnumeration.UserAccess)]
        public bool UserSaveForUserApplicationAccess(List<DtoUserAccessForSet> itemsForSave)
        {
            if (itemsForSave == null)
            {
                throw HelperMethods.FaultException(OperationResultStatus.EntityIsNull);
            }
            using (var dalnoroEntities = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dalnoroEntities, GetSharedParameters()))
            {
                // The same conversion as in UserSaveForUserAccessSetting: users with no operation
                // ids are dropped and each id becomes an AccessSetting. Only the component method
                // that receives the list is different.
                var dtoForProccess = new List<UserAccessForSet>();
                foreach (var dtoUserAccessForSet in itemsForSave)
                {
                    var dtoForAssign = new UserAccessForSet();
                    dtoForAssign.UserId = dtoUserAccessForSet.UserId;

                    var newDto = dtoForAssign;
                    if (!CollectionHelper.IsCollectionNullOrEmpty(dtoUserAccessForSet.UserAccess))
                    {
                        newDto.AssignedDto = dtoUserAccessForSet.UserAccess
                            .Select(x => new AccessSetting { OperationId = x }).ToArray();
                        dtoForProccess.Add(newDto);
                    }
                }
                return accountComponent.UserSaveForUserApplicationAccess(dtoForProccess);
            }
        }

        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Select,
            EntityType = EntityTypeEnumeration.UserAccess)]
        [ApplicationRequired]
        [PersianTextRequired]
        public bool VerifyUserAndApplication(System.Guid userId, string username, ApplicationEnum applicationEnum)
        {
            // Returns the result of ValidateUserAndApplication with the same three arguments and
            // opens no context of its own.
            return ValidateUserAndApplication(userId, username, applicationEnum);
        }

        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Select,
            EntityType = EntityTypeEnumeration.UserAccess)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public Dictionary<string, int> UserAccessStatistics(ServicePredicateBuilder<DtoUser> predicate)
        {
            // The usings have no braces, so the return runs inside both scopes and the context and
            // component are disposed after the statistics dictionary is produced.
            using (var dalnoroEntities = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dalnoroEntities, GetSharedParameters()))
                return accountComponent.UserAccessStatistics(predicate.Cast<User>());
        }

        #endregion User Access Setting

        #region Account

        /// <summary>
        /// Saves  account group .
        /// </summary>
        /// <returns>the added DtoUserAccessGroup</returns>
        [DoLoggingAttribute(LogEverything = true, EnableLogging = true, ActionType = ActionTypeEnumeration.Insert,
            EntityType = EntityTypeEnumeration.UserAccessGroup)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoUserAccessGroup UserAccessGroupAdd(DtoUserAccessGroup entity)
        {
            // The null check and ValidateAnnotation both run before a context is created, so a
            // rejected entity causes no database work.
            if (entity == null)
                throw HelperMethods.FaultException(OperationResultStatus.EntityIsNull);
            entity.ValidateAnnotation();
            using (var dalnoroEntities = new DalnoroEntities())
            using (var dalnoroServiceClientAccountComponent = new AccountComponent(dalnoroEntities, GetSharedParameters()))
            {
                // The DTO is mapped to UserAccessGroup, added through AddAccountGroup, and the
                // returned group is mapped back to a DTO; the default mapper is fetched once for
                // each direction.
                return GlobalConfig.GetDefaultMapper().Map<UserAccessGroup, DtoUserAccessGroup>(dalnoroServiceClientAccountComponent
                    .AddAccountGroup(GlobalConfig.GetDefaultMapper().Map<DtoUserAccessGroup, UserAccessGroup>(entity)));
            }
        }

        #endregion
    }
}
