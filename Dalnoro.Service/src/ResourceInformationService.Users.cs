/*
 * Exposes the service's user-account operations: listing and counting users, adding, editing and
 * deleting them, changing passwords, and checking logons. Each operation opens its own
 * DalnoroEntities context and an AccountComponent built on it with GetSharedParameters(), hands
 * the work to the component, and disposes both through using blocks before returning, so no data
 * context outlives a call. DTO predicates are converted with Cast<User>() before they reach the
 * component, and entities cross the boundary through Mapper.Current in both directions. Rejected
 * input and failed logons reach the caller as faults built by Helpers.GenerateFaultException.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.WcfCustomization;
using Dalnoro.Data;
using Dalnoro.Business;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using AutoMapper;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        /// <summary>
        /// Returns every user the predicate matches, with each User entity mapped to a DtoUser.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.User)]
        public List<DtoUser> UserGetList(ServicePredicateBuilder<DtoUser> predicate)
        {
            // A null predicate is a fault here and in UserGetCount, while the summary, extended
            // and employee-search lists return an empty list for the same input, so callers must
            // handle both behaviours.
            if(predicate == null)
                throw Helpers.GenerateFaultException(OperationResultStatus.InvalidArgument);
            // The using blocks unwind in reverse order, so the component is disposed before the
            // context. Mapping runs inside both blocks, while the context is still open.
            using (var dataContext = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dataContext, GetSharedParameters()))
                return Mapper.Current.Map<List<User>, List<DtoUser>>(accountComponent.UserGetList(predicate.Cast<User>()));
        }

        /// <summary>
        /// Returns users in the summary shape that the component itself produces, not full User
        /// entities.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.User)]
        public List<DtoUserSummaryInformation> UserSummaryInformationGetList(ServicePredicateBuilder<DtoUser> predicate)
        {
            // A null predicate gives an empty list rather than a fault, so a caller cannot tell
            // "no predicate" from "no matches".
            if (predicate == null)
                return new List<DtoUserSummaryInformation>();
            using (var dataContext = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dataContext, GetSharedParameters()))
            {
                // The component's own summary query shapes the rows, and the mapper then converts
                // the list one element at a time.
                var userResults = accountComponent.UserSummaryGetList(predicate.Cast<User>());
                return Mapper.Current.Map<List<UserSummaryInformation>, List<DtoUserSummaryInformation>>(userResults);
            }
        }

        /// <summary>
        /// Same flow as the summary list, but through the component's extended query and DTO.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.User)]
        public List<DtoUserExtendedInformation> UserExtendedInformationGetList(ServicePredicateBuilder<DtoUser> predicate)
        {
            if (predicate == null)
                return new List<DtoUserExtendedInformation>();
            using (var dataContext = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dataContext, GetSharedParameters()))
            {
                var userResults = accountComponent.UserExtendedGetList(predicate.Cast<User>());
                return Mapper.Current.Map<List<UserExtendedInformation>, List<DtoUserExtendedInformation>>(userResults);
            }
        }


        /// <summary>
        /// Counts matching users without loading or mapping them, using the same predicate
        /// conversion as the list calls.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.User)]
        public int UserGetCount(ServicePredicateBuilder<DtoUser> predicate)
        {
            if (predicate == null)
                throw Helpers.GenerateFaultException(OperationResultStatus.InvalidArgument);
            using (var dataContext = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dataContext, GetSharedParameters()))
                return accountComponent.UserCount(predicate.Cast<User>());
        }
        /// <summary>
        /// Runs the full user query but maps each User to the summary DTO, after asking the
        /// predicate to carry the employee path.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.User)]
        public List<DtoUserSummaryInformation> UserGetListWithEmployeeSearch(ServicePredicateBuilder<DtoUser> predicate)
        {
            if (predicate == null)
                return new List<DtoUserSummaryInformation>();
            // The cast predicate is kept in a variable because the path list below must be
            // attached to this converted object, which is the one the component receives.
            var userPredicate = predicate.Cast<User>();
            var employeeIncludes = new List<System.Linq.Expressions.Expression<Func<User, object>>>();
            // The single path reaches from a user through Employee to EmployeeType, so the mapper
            // can read these related rows from the results.
            employeeIncludes.Add(row => row.Employee.EmployeeType);
            // This must run after Cast and before UserGetList. A path set on the incoming DTO
            // predicate would not be on the object passed to the component.
            userPredicate.SetPathExpressions(employeeIncludes);

            using (var dataContext = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dataContext, GetSharedParameters()))
                return Mapper.Current.Map<List<User>, List<DtoUserSummaryInformation>>(accountComponent.UserGetList(userPredicate));
        }

        /// <summary>
        /// Sets the password for the named user without asking for the current one. No argument
        /// checks run here, so null or empty values go straight to the component.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.User)]
        [PersianTextRequired]
        public void UserChangePassword(string username, string password)
        {
            using (var dataContext = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dataContext, GetSharedParameters()))
                accountComponent.UserChangePassword(username, password);
        }



        /// <summary>
        /// Unlike UserChangePassword, this takes the old password, and the component decides what
        /// happens when it does not match.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.User)]
        [PersianTextRequired]
        public void ChangePasswordByUser(string username, string oldPassword, string newPassword)
        {
            using (var dataContext = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dataContext, GetSharedParameters()))
                accountComponent.ChangePasswordByUser(username, oldPassword, newPassword);
        }

        /// <summary>
        /// Adds a user. The returned DTO is mapped from the entity the component returns, not from
        /// the input, so it reflects whatever the component set.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.User)]
        public DtoUser UserAdd(DtoUser entity)
        {
            if(entity == null)
                throw Helpers.GenerateFaultException(OperationResultStatus.InvalidArgument);
            // Validation runs only after the null check, because it needs an instance, and before
            // any database work, so a DTO that fails validation never opens a context.
            Helpers.ValidateDto(entity);
            using (var dataContext = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dataContext, GetSharedParameters()))
                // ReSharper disable once PossiblyMistakenUseOfParamsMethod
                return Mapper.Current.Map<User, DtoUser>(accountComponent.UserAdd(Mapper.Current.Map<DtoUser, User>(entity)));
        }

        /// <summary>
        /// Edits follow the same order as UserAdd: null check, then DTO validation, then a round
        /// trip through the mapper in both directions.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.User)]
        public DtoUser UserEdit(DtoUser entity)
        {
            if (entity == null)
                throw Helpers.GenerateFaultException(OperationResultStatus.InvalidArgument);
            Helpers.ValidateDto(entity);
            using (var dataContext = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dataContext, GetSharedParameters()))
                // ReSharper disable once PossiblyMistakenUseOfParamsMethod
                return Mapper.Current.Map<User, DtoUser>(accountComponent.UserEdit(Mapper.Current.Map<DtoUser, User>(entity)));
        }

        /// <summary>
        /// Deletes by id alone. No entity is loaded or mapped here.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Remove, EntityType = EntityTypeEnumeration.User)]
        public void UserDelete(Guid userId)
        {
            using (var dataContext = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dataContext, GetSharedParameters()))
                accountComponent.UserDelete(userId);
        }


        /// <summary>
        /// The same logon check as the status and DTO variants, reduced to true only when the
        /// result is Successful.
        /// </summary>
        [ApplicationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.User)]
        [PersianTextRequired]
        public bool UserVerifyInUsernamePasswordModeBoolean(string username, string password)
        {
            using (var dataContext = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dataContext, GetSharedParameters()))
                return accountComponent.LogonInUsernamePasswordMode(username, password) == OperationResultStatus.Successful;
        }

        /// <summary>
        /// Returns the component's status unchanged, so callers can tell one failure reason from
        /// another.
        /// </summary>
        [ApplicationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.User)]
        public OperationResultStatus UserVerifyInUsernamePasswordModeStatus(string username, string password)
        {
            using (var dataContext = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dataContext, GetSharedParameters()))
                return accountComponent.LogonInUsernamePasswordMode(username, password);
        }

        /// <summary>
        /// Checks the logon first and only then loads the user, so a failed check never returns
        /// user data.
        /// </summary>
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.User)]
        [ApplicationRequired]
        public DtoUser UserVerifyInUsernamePasswordMode(string username, string password)
        {
            using (var dataContext = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dataContext, GetSharedParameters()))
            {
                var operationResult = accountComponent.LogonInUsernamePasswordMode(username, password);
                // Any status other than Successful is thrown as a fault carrying that same status.
                if (operationResult != OperationResultStatus.Successful)
                    throw Helpers.GenerateFaultException(operationResult);
                var mapper = Mapper.Current;
                // The second lookup takes only the username and a list of two names; the second
                // name is built by concatenation.
                var userAuthenticationResult = accountComponent.UserVerifyInUsernamePasswordMode(username, new List<string>
                        {
                            "UserFunctions",
                            string.Concat("ViewEmployee", "Section")
                        });
                // Maps the entity from the second lookup, not from the logon check, to the
                // returned DtoUser.
                return mapper.Map<User, DtoUser>(userAuthenticationResult);
            }

        }

        /// <summary>
        /// The Active Directory check takes only a username and is true only when the component
        /// reports Successful.
        /// </summary>
        [ApplicationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.User)]
        [PersianTextRequired]
        public bool UserVerifyInActiveDirectoryModeBoolean(string username)
        {
            using (var dataContext = new DalnoroEntities())
            using (var accountComponent = new AccountComponent(dataContext, GetSharedParameters()))
                return accountComponent.LogonInActiveDirectoryMode(username) == OperationResultStatus.Successful;
        }
    }

}
