/*
 * Saves mobile requests and reads their approval flow, parallel approvals and available actions,
 * with most methods delegating straight to the shared requestBusinessObject. Update runs in a
 * fixed order: validation against the card type, a time-span check for most request types, an age
 * window scaled by the card type, then resolving the requester's section and any conferment before
 * the business object does the save. Several steps open child components with this component as
 * their context. The action lookups pass the current user's system-users configuration id from the
 * user cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.WorkflowDto;
using System.Linq.Expressions;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public partial class RequestComponent : BaseComponent
    {
        /// <summary>
        /// Returns the business object's result, and every failed check throws
        /// DalnoroSystemException instead of returning.
        /// </summary>
        public int Update(DtoMobileRequestForSave mobileRequestForSave)
        {
            string validationMessage = string.Empty;
            // The card type is used twice: by validation, and through its DayCountScale, which
            // sets how old a request may be.
            var computerCardType =
                new WfCardTypeComponent(this).GetDtoMobileWfCardType(mobileRequestForSave.RequestTypeId);

            var operationResultStatusValidation = ValidateMobileRequest(mobileRequestForSave, computerCardType, ref validationMessage);

            // Validation reports through a status and the ref message, and any status other than
            // Successful becomes an exception carrying that message.
            if (operationResultStatusValidation != OperationResultStatus.Successful)
                throw new DalnoroSystemException(operationResultStatusValidation, validationMessage);
            if (mobileRequestForSave.RequestTypeId == (int)RequestType.Promotion)
            {
                mobileRequestForSave.MustNeedHrBoss = (short)(int)RequestType.Promotion;
            }

            // Request type ids listed here skip ValidateCardTimeSpan, and the id is compared as a
            // string against each entry.
            var requestStatuses = "0,305,1100,301,302,303,304".Split(',');
            if (!requestStatuses.Contains(mobileRequestForSave.RequestTypeId.ToString()))
            {
                ValidateCardTimeSpan(mobileRequestForSave.SectionId, mobileRequestForSave.RequestDate, mobileRequestForSave.RequestTypeId, mobileRequestForSave.ToDate);
            }


            const int duplicationDayCountStandardValue = 10;
            // With DayCountScale 3 the window is 30 days, so a request dated after midnight 30
            // days before today passes and older ones throw RequestIsOld.
            int duplicationDayCountProperValue = duplicationDayCountStandardValue * computerCardType.DayCountScale;
            var standardAvailableDay = DateTime.Now.AddDays(-duplicationDayCountProperValue).Date;

            if (mobileRequestForSave.RequestDate > standardAvailableDay)
            {
                using (var employeeComponent = new EmployeeComponent(this))
                using (var sectionComponent = new SectionComponent(this))
                using (var accountComponent = new AccountComponent(this))
                {
                    var employeeCache =
                        employeeComponent.FindCachedEmployees(x => x.Emp_No == mobileRequestForSave.Emp_No).FirstOrDefault();
                    // The section is read in the employee's HR master scope, so the employee
                    // lookup must find a match.
                    var currentSection = sectionComponent.GetDtoMobileSectionById(mobileRequestForSave.SectionId,employeeCache.HrMasterId);
                    if (currentSection.ParentSectionId.HasValue)
                    {
                        // When the parent section has a conferment for this workflow, its section
                        // id is recorded on the section passed to the save.
                        var workflowConfermentComponent = new WorkflowConfermentComponent(this);
                        var conferment = workflowConfermentComponent.GetDtoMobileConferment(
                            currentSection.ParentSectionId.Value, (int)mobileRequestForSave.WorkflowId, employeeCache.HrMasterId);
                        if (conferment != null)
                        {
                            currentSection.ConfermentSectionId = conferment.SectionId;
                        }
                    }
                    // A missing or non-positive parent section makes the save fail with Failed,
                    // even after a conferment was found.
                    if (currentSection.ParentSectionId.HasValue && currentSection.ParentSectionId.Value > 0)
                    {
                        var currentUser = accountComponent.GetUserCache();
                        return
                            requestBusinessObject.Update(mobileRequestForSave, currentSection,
                                currentUser.SystemUsersConfigId.GetValueOrDefault());
                    }
                    throw new DalnoroSystemException(OperationResultStatus.Failed);
                }
            }
            throw new DalnoroSystemException(OperationResultStatus.RequestIsOld);
        }

        public List<DtoMobileFlow> GetFlow(int requestId)
        {
            return requestBusinessObject.GetFlow(requestId);
        }

        public List<DtoMoveUpAndParallelForPrint> GetMoveUpAndParallelForPrint(int requestId, int countTop = 3)
        {
            // countTop is passed through to limit the sorted flow rows, and parallel approvals are
            // appended after them.
            var flowList = requestBusinessObject.GetSortedListForRequestPrint(requestId, countTop);
            var parallel = requestBusinessObject.GetParallelApproveState(requestId);
            if (parallel.IsCollectionNullOrEmpty())
            {
                return flowList;
            }
            foreach (var item in parallel) // This item state only and only = Not Yet
            {
                flowList.Add(new DtoMoveUpAndParallelForPrint()
                {
                    Order = item.Order?.ToInt() ?? 0,
                    RoleEnumId = item.RoleEnumId,
                    State = (int)ApproveState.NotYet
                });
            }
            return flowList;
        }

        public List<DtoParallelApproveState> GetParallelApproveState(int requestId)
        {
            return requestBusinessObject.GetParallelApproveState(requestId);
        }

        public int Delete(int requestId)
        {
            // Delegates the delete by id and returns the business object's result.
            return requestBusinessObject.DeleteRequestById(requestId);
        }

        /// <summary>
        /// Actions are scoped by the current user's system-users configuration id, and the account
        /// component is disposed after the lookup.
        /// </summary>
        public List<DtoAccess> GetRequestActionsByEmpNoAndRole(int empNo, RoleEnumeration role)
        {
            using (var component = new AccountComponent(this))
            {
                var userCache = component.GetUserCache();
                return
                    requestBusinessObject.GetRequestActionsByEmpNoAndRole(empNo, role, userCache.GetSystemUsersConfigId());
            }
        }
        /// <summary>
        /// Works like the role-filtered lookup above, without the role filter.
        /// </summary>
        public List<DtoAccess> GetRequestActionsByEmpNo(int empNo)
        {
            using (var component = new AccountComponent(this))
            {
                var userCache = component.GetUserCache();
                return
                    requestBusinessObject.GetRequestActionsByEmpNo(empNo,  userCache.GetSystemUsersConfigId());
            }
        }
    }
}
