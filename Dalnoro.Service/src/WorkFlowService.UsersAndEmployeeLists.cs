/*
 * Exposes service operations that verify users, change passwords, read user and employee data and
 * record user activity. Each operation opens its own DalnoroEntities context, builds an
 * AccountComponent, WorkflowEmployeeComponent or ParamFileComponent over it with
 * CreateSharedParameters(), calls into that component, and maps entities to DTOs through the
 * shared AutoMapperProvider.MapperProvider. Nested try/finally blocks dispose every component
 * before the context it was built on. The verify and user-activity operations turn an unsuccessful
 * OperationResultStatus into a FaultException<Fault> carrying that status. Predicate-based queries
 * take a ServicePredicateBuilder over a DTO type and Cast it to the matching entity type before
 * the component runs it.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using AutoMapper;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using ServiceShared.WcfCustomization;
using Dalnoro.Service.AutoMapper;

#endregion

namespace Dalnoro.Service
{
    public partial class WorkFlowService : IWorkFlowService
    {
        #region UserVerify Methods...

        /// <summary>
        /// Verifies a username and password pair, then returns the user as a DtoUser. The user is
        /// loaded only after verification succeeds, so a failed check never reaches the lookup.
        /// </summary>
        [ApplicationRequired]
        public DtoUser UserVerifyInUsernamePasswordMode(string username, string password)
        {
            // The context is created before the try, so if its constructor throws there is nothing
            // to dispose. The outer finally releases it only after the inner finally has disposed
            // the component that uses it.
            var entityContext = new DalnoroEntities();
            try
            {
                // The component is built on this same context and must not be used after the outer
                // finally disposes that context.
                var accountComponent = new AccountComponent(entityContext, CreateSharedParameters());
                try
                {
                    var resultStatus = accountComponent.UserVerifyInClassicMode(username, password);
                    // Any status other than Successful is sent to the client as a typed fault that
                    // carries the status. Callers therefore get either a mapped user or a fault,
                    // not a status code.
                    if (resultStatus != OperationResultStatus.Successful)
                        throw new FaultException<Fault>(resultStatus);

                    var mapper = AutoMapperProvider.MapperProvider;
                    // The first of the related-data paths passed to UserGetByUsername. The
                    // active-directory variant and UserGetByUsername use the same string.
                    const string EntitiesPath = "UserFunctions";

                    // The path list asks for UserFunctions, ViewEmployee and Section to be loaded
                    // with the user, so that the mapper has that related data when it builds the
                    // DtoUser.
                    var result = mapper.Map<User, DtoUser>(accountComponent.UserGetByUsername(username, new List<string>
                                                                                                       {
                                                                                                           EntitiesPath,
                                                                                                           "ViewEmployee",
                                                                                                           "Section"
                                                                                                       }));

                    return result;
                }
                finally
                {
                    if (accountComponent != null)
                        accountComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        /// <summary>
        /// Reduces the active-directory check to a bool: true only when the status is exactly
        /// Successful. Every other status gives false, so the caller cannot tell one failure from
        /// another. Exceptions thrown by the component still propagate.
        /// </summary>
        [ApplicationRequired]
        public bool UserVerifyInActiveDirectoryModeBoolean(string username)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var accountComponent = new AccountComponent(entityContext, CreateSharedParameters());
                try
                {
                    // The comparison is made while the component and context are still alive. Both
                    // finally blocks run after the value has been computed.
                    return accountComponent.UserVerifyInActiveDirectoryMode(username) == OperationResultStatus.Successful;
                }
                finally
                {
                    if (accountComponent != null)
                        accountComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        /// <summary>
        /// Returns the raw active-directory status without throwing and without loading the user.
        /// This lets a caller branch on the specific failure value.
        /// </summary>
        [ApplicationRequired]
        public OperationResultStatus UserVerifyInActiveDirectoryModeStatus(string username)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var accountComponent = new AccountComponent(entityContext, CreateSharedParameters());
                try
                {
                    return accountComponent.UserVerifyInActiveDirectoryMode(username);
                }
                finally
                {
                    if (accountComponent != null)
                        accountComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        /// <summary>
        /// Active-directory counterpart of UserVerifyInUsernamePasswordMode. Only the username is
        /// checked, and the same three related-data paths are loaded after success.
        /// </summary>
        [ApplicationRequired]
        public DtoUser UserVerifyInActiveDirectoryMode(string username)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var accountComponent = new AccountComponent(entityContext, CreateSharedParameters());
                try
                {
                    var resultStatus = accountComponent.UserVerifyInActiveDirectoryMode(username);
                    // As in the password mode, a failed status becomes a FaultException<Fault>
                    // instead of a null or partial result.
                    if (resultStatus != OperationResultStatus.Successful)
                        throw new FaultException<Fault>(resultStatus);

                    var mapper = AutoMapperProvider.MapperProvider;
                    const string EntitiesPath = "UserFunctions";

                    var result = mapper.Map<User, DtoUser>(accountComponent.UserGetByUsername(username, new List<string>
                                                                                                       {                                                                                                           
                                                                                                           EntitiesPath,
                                                                                                           "ViewEmployee",
                                                                                                           "Section"
                                                                                                       }));

                    return result;
                }
                finally
                {
                    if (accountComponent != null)
                        accountComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }
        #endregion

        #region UserManagement Methods

        /// <summary>
        /// Sets the password for the given username without taking the old one. Whatever checks
        /// apply are inside AccountComponent.UserChangePassword. Nothing is returned, so failures
        /// reach the caller only as exceptions.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public void UserChangePassword(string username, string password)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var accountComponent = new AccountComponent(entityContext, CreateSharedParameters());
                try
                {
                    accountComponent.UserChangePassword(username, password);
                }
                finally
                {
                    if (accountComponent != null)
                        accountComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        /// <summary>
        /// Passes both the old and the new password to the component, which decides whether the
        /// change is allowed. Like UserChangePassword, it reports failure only by throwing.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public void ChangePasswordByUser(string username, string oldPassword, string newPassword)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var accountComponent = new AccountComponent(entityContext, CreateSharedParameters());
                try
                {
                    accountComponent.ChangePasswordByUser(username, oldPassword, newPassword);
                }
                finally
                {
                    if (accountComponent != null)
                        accountComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        #endregion

        #region UserExtended Information Methods

        /// <summary>
        /// Returns extended information for the users matched by a DtoUser predicate.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoUserExtendedInformation> UserExtendedInformationGetList(ServicePredicateBuilder<DtoUser> predicate)
        {
            // A null predicate yields an empty list here, while UserActivityGetList answers a null
            // predicate with a fault.
            if (predicate == null)
                return new List<DtoUserExtendedInformation>();

            var entityContext = new DalnoroEntities();

            try
            {
                var accountComponent = new AccountComponent(entityContext, CreateSharedParameters());
                try
                {
                    // Cast<User> turns the DTO-level predicate into one over User entities, so the
                    // component filters entities. The whole entity list is then mapped to DTOs in
                    // one call.
                    var lstResult = accountComponent.UserExtendedInformationGetListByFilter(predicate.Cast<User>());
                    return AutoMapperProvider.MapperProvider.Map<List<UserExtendedInformation>, List<DtoUserExtendedInformation>>(lstResult);
                }
                finally
                {
                    if (accountComponent != null)
                        accountComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }
        #endregion

        #region UserAccountManagement

        /// <summary>
        /// Loads a user by username with UserFunctions and ViewEmployee but without Section, unlike
        /// the verify methods. GetDataByUserName also uses it as its first step.
        /// </summary>
        [ApplicationRequired]
        public DtoUser UserGetByUsername(string username)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var accountComponent = new AccountComponent(entityContext, CreateSharedParameters());
                try
                {
                    const string EntityPath = "UserFunctions";

                    var mapper = AutoMapperProvider.MapperProvider;
                    var result = mapper.Map<User, DtoUser>(accountComponent.UserGetByUsername(username, new List<string>                                                                                                   
                                                                                                       {
                                                                                                           EntityPath,
                                                                                                           "ViewEmployee"
                                                                                                       }));

                    // HasViewPicture is not filled by the mapping. It comes from a second query by
                    // the same username, run on the same component and context before they are
                    // disposed.
                    result.HasViewPicture = accountComponent.HasViewPicture(username);

                    return result;
                }
                finally
                {
                    if (accountComponent != null)
                        accountComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }
        #endregion

        #region GetUserData

        /// <summary>
        /// Builds the DtoWFUser that mobile clients use. The user lookup opens and disposes its own
        /// context inside UserGetByUsername, and the rest of the work opens a second context.
        /// </summary>
        [ApplicationRequired]
        public DtoWFUser GetDataByUserName(string userName)
        {
            var result = UserGetByUsername(userName);

            // Further work happens only when the lookup produced a DTO. Otherwise control falls
            // through to the final return null.
            if (result != null)
            {
                var entityContext = new DalnoroEntities();
                try
                {
                    var accountComponent = new AccountComponent(entityContext, CreateSharedParameters());
                    try
                    {
                        // A third object shares the same context. The three finally blocks dispose
                        // it, then the account component, then the context, which is the reverse
                        // of the order in which they were created.
                        var paramFileComponent = new ParamFileComponent(entityContext, CreateSharedParameters());
                        try
                        {
                            // The default mobile information is derived from the looked-up DTO.
                            // ShowAttendance is computed next from that result, so this call must
                            // come first.
                            var wfResulat = accountComponent.GetMobileUserDefaultInformation(result);
                            wfResulat.ShowAttendance = accountComponent.GetMobileUserAttendanceInformation(wfResulat);

                            // A second name for the same component object. Nothing is copied, and
                            // the finally above still disposes it.
                            var paramFileComponent1 = paramFileComponent;
                            var lstBranchPK = new List<int>();
                            // The branch config IDs from the user DTO are gathered into a
                            // List<int> for the query. Only the first config returned is used, and
                            // FirstOrDefault yields the type's default when the query returns
                            // nothing.
                            lstBranchPK.AddRange(result.GetResultBranchConfigID());
                            var drShowMobile = paramFileComponent1.GetBranchConfigGetList(lstBranchPK).FirstOrDefault();
                            // ShowMobile comes from a static method on AccountComponent, so it
                            // depends only on the branch config passed in and not on component
                            // state.
                            wfResulat.ShowMobile = AccountComponent.GetMobileUserBranchInformation(drShowMobile);

                            // Returning from inside the nested try blocks still runs all three
                            // finally blocks, in order from innermost to outermost.
                            return wfResulat;
                        }
                        finally
                        {
                            if (paramFileComponent != null)
                                paramFileComponent.Dispose();
                        }
                    }
                    finally
                    {
                        if (accountComponent != null)
                            accountComponent.Dispose();
                    }
                }
                finally
                {
                    if (entityContext != null)
                        entityContext.Dispose();
                }
            }
            // Reached only when UserGetByUsername returned null. In that case no second context is
            // opened.
            return null;
        }

        #endregion

        #region UserActivity Methods

        /// <summary>
        /// Saves one user activity and returns the DTO mapped back from the stored entity.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public DtoUserActivity UserActivitySave(DtoUserActivity entity)
        {
            // A null entity is rejected with a fault carrying the NullReferenceException status
            // before any other work.
            if (entity == null)
                throw new FaultException<Fault>(OperationResultStatus.NullReferenceException);

            // Runs before any context is created, so anything it rejects by throwing stops the
            // save without touching the database.
            UserActivityCheckDisplayTime(entity);

            var entityContext = new DalnoroEntities();
            try
            {
                var accountComponent = new AccountComponent(entityContext, CreateSharedParameters());
                try
                {
                    // The DTO is mapped to a UserActivity entity, added through the component, and
                    // the entity returned by UserActivityAdd is mapped back. The parameter is
                    // reassigned, so the caller receives that mapped result, not the object it
                    // sent.
                    var data = AutoMapperProvider.MapperProvider.Map<DtoUserActivity, UserActivity>(entity);
                    var result = accountComponent.UserActivityAdd(data);
                    entity = AutoMapperProvider.MapperProvider.Map<UserActivity, DtoUserActivity>(result);
                    return entity;
                }
                finally
                {
                    if (accountComponent != null)
                        accountComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        /// <summary>
        /// Lists user activities that match a predicate over DtoUserActivity.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoUserActivity> UserActivityGetList(ServicePredicateBuilder<DtoUserActivity> predicate)
        {
            // Unlike UserExtendedInformationGetList, a null predicate here is a fault rather than
            // an empty list.
            if (predicate == null)
                throw new FaultException<Fault>(OperationResultStatus.NullReferenceException);
            var entityContext = new DalnoroEntities();
            try
            {
                var accountComponent = new AccountComponent(entityContext, CreateSharedParameters());
                try
                {
                    // The component's result is returned as-is with no AutoMapper step, so the
                    // component itself supplies the List<DtoUserActivity>.
                    return accountComponent.UserActivityGetList(predicate.Cast<UserActivity>());
                }
                finally
                {
                    if (accountComponent != null)
                        accountComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        #endregion

        #region EmployeeList

        /// <summary>
        /// Lists employee summaries that match the predicate. This method does not check the
        /// predicate for null before casting it.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkflowEmployeeSummaryInformation> EmployeeGetList(ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> predicate)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var workflowEmployeeComponent = new WorkflowEmployeeComponent(entityContext, CreateSharedParameters());
                try
                {
                    // The predicate is cast to WorkflowEmployeeSummaryInformation so the component
                    // filters entities. The entity list is then mapped to the DTO list in one
                    // call.
                    var result = workflowEmployeeComponent.GetListWithFilter(predicate.Cast<WorkflowEmployeeSummaryInformation>());
                    return AutoMapperProvider.MapperProvider.Map<List<WorkflowEmployeeSummaryInformation>, List<DtoWorkflowEmployeeSummaryInformation>>(result);
                }
                finally
                {
                    if (workflowEmployeeComponent != null)
                        workflowEmployeeComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        /// <summary>
        /// Same shape as EmployeeGetList, but it calls GetEmployeesByFilterNotActiveAndApplied. The
        /// nullable sysActive and isCut values are handed to the component unchanged, including
        /// when they are null.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkflowEmployeeSummaryInformation> EmployeeGetListNotActiveApplied(ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> predicate, bool? sysActive, bool? isCut)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var workflowEmployeeComponent = new WorkflowEmployeeComponent(entityContext, CreateSharedParameters());
                try
                {
                    var result = workflowEmployeeComponent.GetEmployeesByFilterNotActiveAndApplied(predicate.Cast<WorkflowEmployeeSummaryInformation>(), sysActive, isCut);
                    return AutoMapperProvider.MapperProvider.Map<List<WorkflowEmployeeSummaryInformation>, List<DtoWorkflowEmployeeSummaryInformation>>(result);
                }
                finally
                {
                    if (workflowEmployeeComponent != null)
                        workflowEmployeeComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        /// <summary>
        /// Returns only employee numbers, as a List&lt;int&gt;, for the predicate. No mapping is
        /// needed because the component already returns plain integers.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<int> EmployeeGetEmployeeNumber(ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> predicate)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var workflowEmployeeComponent = new WorkflowEmployeeComponent(entityContext, CreateSharedParameters());
                try
                {
                    // This overload receives only the predicate.
                    // EmployeeGetEmployeeNumbersDalnoroSecurity calls the overload that also takes
                    // the sysActive and isCut filters.
                    var result = workflowEmployeeComponent.EmployeeGetListByEmployeeNumber(predicate.Cast<WorkflowEmployeeSummaryInformation>());
                    return result;
                }
                finally
                {
                    if (workflowEmployeeComponent != null)
                        workflowEmployeeComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        /// <summary>
        /// Employee-number query that also passes sysActive and isCut, unchanged, to the
        /// three-argument overload of EmployeeGetListByEmployeeNumber.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<int> EmployeeGetEmployeeNumbersDalnoroSecurity(ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> predicate, bool? sysActive, bool? isCut)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var workflowEmployeeComponent = new WorkflowEmployeeComponent(entityContext, CreateSharedParameters());
                try
                {
                    var result = workflowEmployeeComponent.EmployeeGetListByEmployeeNumber(predicate.Cast<WorkflowEmployeeSummaryInformation>(), sysActive, isCut);
                    return result;
                }
                finally
                {
                    if (workflowEmployeeComponent != null)
                        workflowEmployeeComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        /// <summary>
        /// Employee-number counterpart of EmployeeGetListNotActiveApplied. It calls a separate
        /// component method, EmployeeGetEmployeeNumberNotActiveApplied, and passes the same
        /// nullable filters through.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<int> EmployeeGetEmployeeNumberNotActiveApplied(ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> predicate, bool? sysActive, bool? isCut)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var workflowEmployeeComponent = new WorkflowEmployeeComponent(entityContext, CreateSharedParameters());
                try
                {
                    // The result goes back without mapping. Both finally blocks dispose the
                    // component and then the context after the list has been obtained.
                    var result = workflowEmployeeComponent.EmployeeGetEmployeeNumberNotActiveApplied(predicate.Cast<WorkflowEmployeeSummaryInformation>(), sysActive, isCut);
                    return result;
                }
                finally
                {
                    if (workflowEmployeeComponent != null)
                        workflowEmployeeComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }
        #endregion
    }
}
