/*
 * Lists and counts workflow requests for a warden, narrowing the caller's request filter to what
 * the user's workflow role allows. Administrators and users whose access domain is All skip role
 * checks and get the unrestricted query. Other users get the first employee role found for their
 * actor definition that is effective now. A role without actions, or with a detail level missing
 * or below Read, yields an empty list or zero. Otherwise ApplyRoleFilters rewrites the filter
 * object in place before the unrestricted query runs, so the caller's filter is changed by the
 * call.
 */
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public partial class RequestComponent : BaseComponent
    {
        #region 000)( Request Extended Method

        /// <summary>
        /// Returns role-restricted requests. The paging and sort arguments are passed through only
        /// when the query runs; every denied case returns a new empty list without querying.
        /// </summary>
        public  List<DtoMobileRequest> GetRequestForWarden(RequestFilter filter, CurrentPageInfo pageInfo = null, List<RequestSort> sorts = null)
        {
            using (var accountComponent = new AccountComponent(UnitOfWork, User))
            {
                using (var workflowEmplyeeRoleComponent = new WorkflowEmployeeRoleComponent(UnitOfWork, User))
                {
                    var userCache = accountComponent.GetUserCache();
                    // The bypass check comes before the null-filter replacement, so administrators
                    // can pass a null filter straight through.
                    if (userCache.UserType == (byte)AsaUserType.Administrator ||
                        userCache.AccessDomain == WfAccessDomainEnumeration.All)
                        return GetRequestsWithoutEmployeeRole(filter, pageInfo, sorts);
                    // A non-null filter is needed here because ApplyRoleFilters changes the object
                    // it is given, and GetRequestsWithoutEmployeeRole must receive that same
                    // object.
                    if (filter == null)
                        filter = new RequestFilter();
                    // The lookup uses the actor definition (0 when the user has none), the
                    // employee id list as given, and the current time as both effective-date
                    // bounds. Only the first matching role is used.
                    var workflowEmplyeeRole = workflowEmplyeeRoleComponent.GetEmoloyeeRoles(new WorkflowEmployeeRoleFilter()
                    {
                        ActorDefinitionList = new List<int>(){
                       userCache.ActorDefinitionId.GetValueOrDefault()
                    },
                        EmployeeIdList = new List<int>(){
                        (int)0
                    },
                        FromEffectiveDate = DateTime.Now,
                        ToEffectiveDate = DateTime.Now
                    }).FirstOrDefault();
                    // Nested conditional: first deny on a missing role, no actions, or a detail
                    // level below Read. Then query only if ApplyRoleFilters returns true, which
                    // means the role's scope overlaps the requested one.
                    return workflowEmplyeeRole == null || workflowEmplyeeRole.Actions.IsCollectionNullOrEmpty() ||
                            !workflowEmplyeeRole.DetailLevel.HasValue || workflowEmplyeeRole.DetailLevel.Value < (int)DetailAccessLevel.Read
                            ? new List<DtoMobileRequest>()
                           : ApplyRoleFilters(filter, workflowEmplyeeRole)
                           ? GetRequestsWithoutEmployeeRole(filter, pageInfo, sorts)
                           : new List<DtoMobileRequest>();
                }
            }
        }

        /// <summary>
        /// Same access decision as GetRequestForWarden, but returns a count, and 0 for every denied
        /// case.
        /// </summary>
        public int GetRequestCountForWarden(RequestFilter filter)
        {
            using (var accountComponent = new AccountComponent(UnitOfWork, User))
            {
                using (var workflowEmplyeeRoleComponent = new WorkflowEmployeeRoleComponent(UnitOfWork, User))
                {
                    var userCache = accountComponent.GetUserCache();
                    if (userCache.UserType == (byte)AsaUserType.Administrator ||
                        userCache.AccessDomain == WfAccessDomainEnumeration.All)
                        return GetRequestCountWithoutEmployeeRole(filter);
                    if (filter == null)
                        filter = new RequestFilter();
                    var workflowEmplyeeRole = workflowEmplyeeRoleComponent.GetEmoloyeeRoles(new WorkflowEmployeeRoleFilter()
                    {
                        ActorDefinitionList = new List<int>(){
                       userCache.ActorDefinitionId.GetValueOrDefault()
                    },
                        EmployeeIdList = new List<int>(){
                        (int)0
                    },
                        FromEffectiveDate = DateTime.Now,
                        ToEffectiveDate = DateTime.Now
                    }).FirstOrDefault();
                    // Mirrors the list version so that the counts match the rows the warden can
                    // list under the same filter.
                    return workflowEmplyeeRole == null || workflowEmplyeeRole.Actions.IsCollectionNullOrEmpty() ||
                            !workflowEmplyeeRole.DetailLevel.HasValue || workflowEmplyeeRole.DetailLevel.Value < (int)DetailAccessLevel.Read
                            ? 0
                           : ApplyRoleFilters(filter, workflowEmplyeeRole)
                           ? GetRequestCountWithoutEmployeeRole(filter)
                           : 0;
                }
            }
        }

        /// <summary>
        /// Mutates the filter and returns false when the role allows nothing in the requested
        /// scope. A null filter is replaced only locally, so the callers' changes would be lost.
        /// Both callers therefore pass a non-null filter.
        /// </summary>
        private bool ApplyRoleFilters(RequestFilter filter, DtoWorkflowEmployeeRole dtoWorkflowEmployeeRole)
        {
            if (filter == null)
                filter = new RequestFilter();
            // A section-scoped role restricts department ids. Every other access type restricts
            // employee ids, and only one of the two lists is changed.
            if (dtoWorkflowEmployeeRole.AccessType == (int)WorkflowRoleAccessType.Section)
            {
                if (dtoWorkflowEmployeeRole.Sections.IsCollectionNullOrEmpty())
                    return false;
                var sectionIds = dtoWorkflowEmployeeRole.Sections.Select(x => x.Id);
                // With no requested departments, the role's whole section list becomes the filter.
                if (filter.DepartmentIdList.IsCollectionNullOrEmpty())
                {
                    filter.DepartmentIdList = sectionIds.ToList();
                }
                else
                {
                    // Example: requested departments [3, 5] and role sections [5, 7] give [5].
                    // Requested [3] gives an empty intersection, so false is returned and the
                    // caller returns nothing.
                    var inersectedSections = filter.DepartmentIdList.Intersect(sectionIds);
                    if (inersectedSections.IsCollectionNullOrEmpty())
                        return false; ;
                    filter.DepartmentIdList = inersectedSections.ToList();
                }
            }
            else
            {
                // The employee branch follows the same rules: an empty role list denies, no
                // requested ids takes all, otherwise it intersects.
                if (dtoWorkflowEmployeeRole.Employees.IsCollectionNullOrEmpty())
                    return false;
                var employeeIds = dtoWorkflowEmployeeRole.Employees.Select(x => x.EmployeeId);
                if (filter.EmployeeIdList.IsCollectionNullOrEmpty())
                {
                    filter.EmployeeIdList = employeeIds.ToList();
                }
                else
                {
                    var intersectedEmployees = filter.EmployeeIdList.Intersect(employeeIds);
                    if (intersectedEmployees.IsCollectionNullOrEmpty())
                        return false;
                    filter.EmployeeIdList = intersectedEmployees.ToList();
                }
            }
            // Any action ids the caller set are replaced, not intersected, with the role's
            // actions.
            filter.RequestActionIdList = dtoWorkflowEmployeeRole.Actions.Select(x => x.Id).ToList();
            // The allowed window is the week limit times the role's detail level, in days before
            // now. DetailLevel is known to have a value here because both callers return early
            // when it is missing.
            var dateDiff = DateTime.Now.AddDays(-((int)DateDiferenceLimitationEnum.WeekLimit * dtoWorkflowEmployeeRole.DetailLevel.Value));
            // Only the lower creation-date bound is clamped. An upper bound set by the caller is
            // kept as given.
            var filterCreationDate = filter.CreationDateLimitationLow;
            if (filterCreationDate == null || filterCreationDate < dateDiff)// if the lower bound of the request creation date is before the allowed date, the allowed date is applied
                filter.CreationDateLimitationLow = dateDiff;
            return true;
        }

        /// <summary>
        /// Throws InvalidInput on a null filter. It always overwrites the caller's lower
        /// creation-date bound with one month ago and applies no role filtering.
        /// </summary>
        public List<DtoMobileRequest> GetEmployeeRequests(RequestFilter filter)
        {
            if (filter == null)
                throw new DalnoroBusinessException(OperationResultStatus.InvalidInput);
            filter.CreationDateLimitationLow = DateTime.Now.AddMonths(-1);
            return GetRequestsWithoutEmployeeRole(filter, null, null);
        }

        /// <summary>
        /// Counts through requestBusinessObject without any role or date restriction. A null filter
        /// throws InvalidInput.
        /// </summary>
        public int GetCount(RequestFilter filter)
        {
            if (filter == null)
                throw new DalnoroBusinessException(OperationResultStatus.InvalidInput);
            return requestBusinessObject.GetCount(filter);
        }
        #endregion


    }
}
