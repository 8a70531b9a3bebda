/*
 * Exposes employee-role and section-manager-limit operations as members of the WCF service class.
 * Each method opens its own DalnoroEntities context, builds a WorkflowEmployeeRoleComponent (or,
 * in the last method, a WorkflowLimitManagerComponent) over it with CreateSharedParameters(), and
 * returns whatever that component call yields. No state is shared between calls, so methods can be
 * called in any order. Disposal runs component first, then context, and happens whether the
 * delegated call returns or throws.
 */
using System.ServiceModel;
using Dalnoro.Data;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using System.Collections.Generic;
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.SharedConcepts.WorkflowDto;
using ServiceShared.WcfCustomization;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DtoMobile;
namespace Dalnoro.Service
{
    public partial class WorkFlowService : IWorkFlowService
    {

        /// <summary>
        /// Carries both marker attributes, like most read methods here; the insert, delete and
        /// access-check methods below carry only ApplicationAndUserInformationRequired.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool DeleteEmployeeRole(WorkflowEmployeeRoleFilter filter)
        {
            // A new context per call keeps each operation's tracked entities and any pending
            // changes isolated from every other request.
            using(var context = new DalnoroEntities())
            {
                // The component is nested inside the context's using so it is disposed while the
                // context it was handed is still alive; reversing the nesting would dispose the
                // context first.
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    // The return value is computed before either using block exits, so the result
                    // reaches the caller only after both disposals run.
                    return component.Delete(filter);
                }
            }
        }

        /// <summary>
        /// Returns a List, so results are already built when the context is disposed and the caller
        /// needs no open connection.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWFEmployeeRole> GetWithManagerNameEmployeeRole(WorkflowEmployeeRoleFilter filter)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.GetWithManagerName(filter);
                }
            }
        }

        /// <summary>
        /// Takes an employee number plus a role value rather than a filter object and passes both
        /// unchanged to the component.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool DeleteWithOtherRelatedObjectsEmployeeRole(int empNo, RoleEnumeration roleId)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.DeleteWithOtherRelatedObjects(empNo, roleId);
                }
            }
        }

        /// <summary>
        /// Forwards the employee, role and action triple to the component and returns its boolean
        /// verdict as is.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool IsAccessEmployeeRole(int empNo, RoleEnumeration role, ActionEnum action)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.IsAccess(empNo, role, action);
                }
            }
        }

        /// <summary>
        /// Filter type shared with GetFreeAndUnFreeEmpRoleEmployee, though this call passes no
        /// separate role argument.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkflowEmployeeInfoWithRole> GetListOfEmployeesEmployeeRole(FreeAndUnfreeEmployeeRoleFilter filter)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.GetListOfEmployees(filter);
                }
            }
        }

        /// <summary>
        /// Only the employee number is forwarded; any grouping or counting is done inside the
        /// component.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWFEmployeeRole> GetWithManagerCountEmployeeRole(int empNo)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.GetWithManagerCount(empNo);
                }
            }
        }

        /// <summary>
        /// The role is supplied separately from the filter, and both are passed through without
        /// checks here.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoWorkflowEmployeeInfoWithRole> GetFreeAndUnFreeEmpRoleEmployee(FreeAndUnfreeEmployeeRoleFilter filter, RoleEnumeration role)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.GetFreeAndUnFreeEmpRoleEmployee(filter, role);
                }
            }
        }

        /// <summary>
        /// Each DtoGeneralKeyPairValue in the list is handed to the component; an empty or null
        /// list goes through unchanged.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool InsertEmpRoleEmployee(List<DtoGeneralKeyPairValue> keyPairValues)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.InsertEmpRoleEmployee(keyPairValues);
                }
            }
        }

        /// <summary>
        /// Service names differ between this method and the one below, while both call an
        /// overloaded DeleteEmpRoleEmployee on the component, chosen by argument type: here (int,
        /// RoleEnumeration).
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool DeleteEmpRoleEmployeeWithEmpNoAndRoleId(int empNo, RoleEnumeration roleId)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.DeleteEmpRoleEmployee(empNo, roleId);
                }
            }
        }

        /// <summary>
        /// Calls the DeleteEmpRoleEmployee overload that takes the key-pair list.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool DeleteEmpRoleEmployeeWithEmployeeRoleIdAndEmpNo(List<DtoGeneralKeyPairValue> keyPairValues)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.DeleteEmpRoleEmployee(keyPairValues);
                }
            }
        }

        /// <summary>
        /// The employee number here is a long, unlike the int used by the other methods; a null
        /// role, the default, is passed to the component unchanged.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSection> AuthorizedSectionForEmployeeEmpRoleSection(long empNo, RoleEnumeration? role = null)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.AuthorizedSectionForEmployee(empNo, role);
                }
            }
        }

        /// <summary>
        /// Uses the section-side filter type, FreeAndUnfreeSectionRoleFilter, and returns
        /// DtoSection items instead of employee DTOs.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoSection> GetFreeAndUnFreeEmpRoleSection(FreeAndUnfreeSectionRoleFilter filter, RoleEnumeration role)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.GetFreeAndUnFreeEmpRoleSection(filter, role);
                }
            }
        }

        /// <summary>
        /// Section counterpart of InsertEmpRoleEmployee, with the same list-of-key-pairs input.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool InsertEmpRoleSection(List<DtoGeneralKeyPairValue> keyPairValues)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.InsertEmpRoleSection(keyPairValues);
                }
            }
        }

        /// <summary>
        /// Calls the (int, RoleEnumeration) overload of DeleteEmpRoleSection.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool DeleteEmpRoleSectionWithEmpNoAndRoleId(int empNo, RoleEnumeration roleId)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.DeleteEmpRoleSection(empNo, roleId);
                }
            }
        }

        /// <summary>
        /// Calls the key-pair-list overload of DeleteEmpRoleSection.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool DeleteEmpRoleSectionWithEmployeeRoleIdAndSecNo(List<DtoGeneralKeyPairValue> keyPairValues)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.DeleteEmpRoleSection(keyPairValues);
                }
            }
        }

        /// <summary>
        /// isShowAll defaults to true, so a caller that omits it in C# gets the same call as
        /// GetActionInfo(employeeRoleId, true).
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkflowAction> GetActionInfoEmpRoleAction(int employeeRoleId, bool isShowAll = true)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.GetActionInfo(employeeRoleId, isShowAll);
                }
            }
        }

        /// <summary>
        /// Argument order differs between this method's signature and the component call: actionId
        /// is first in both, then employeeRoleId.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool InsertEmpRoleAction(int actionId, int employeeRoleId)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.InsertEmpRoleAction(actionId, employeeRoleId);
                }
            }
        }

        /// <summary>
        /// Calls the DeleteEmpRoleAction overload taking an employee number and role.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool DeleteEmpRoleActionWithEmpNoAndRoleId(int empNo, RoleEnumeration roleId)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.DeleteEmpRoleAction(empNo, roleId);
                }
            }
        }

        /// <summary>
        /// Calls the single-argument DeleteEmpRoleAction overload, keyed only by the employee-role
        /// id.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool DeleteEmpRoleActionWithEmployeeRoleId(int employeeRoleId)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.DeleteEmpRoleAction(employeeRoleId);
                }
            }
        }

        /// <summary>
        /// The only method in this group that builds a different component, yet it keeps the same
        /// context-per-call and disposal order.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkflowLimitManager> GetLimitOfSectionManager(int secNo, int managerEmpNo)
        {
            using(var context = new DalnoroEntities())
            {
                // The service name differs from the component method it calls,
                // GetWorkflowCardTypeLimitForSectionAndManager, which receives secNo and
                // managerEmpNo in the same order.
                using(var component = new WorkflowLimitManagerComponent(context, CreateSharedParameters()))
                {
                    return component.GetWorkflowCardTypeLimitForSectionAndManager(secNo, managerEmpNo);
                }
            }
        }
    }
}
