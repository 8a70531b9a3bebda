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
        /// The attributes on each operation are applied per method, so a new operation does not
        /// pick them up from the class and has to list the ones it needs.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoWorkflowEmployeeRole> GetAllEmployeeRole(WorkflowEmployeeRoleFilter filter)
        {
            // Each operation opens its own DalnoroEntities and disposes it before returning, so no
            // change tracking or transaction carries over between calls. A client that adds an
            // employee role and then its sections and actions makes separate units of work, and a
            // later failure does not undo an earlier call.
            using(var context = new DalnoroEntities())
            {
                // The component is given the context rather than creating its own. The nested
                // usings dispose the component first, while the context it uses is still open, and
                // the context last.
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    // The result is returned from inside both usings, so it must already be loaded
                    // before disposal. The List return type holds the rows in memory, so the
                    // caller never enumerates a query against a disposed context.
                    return component.GetAllEmployeeRole(filter);
                }
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool UpdateEmployeeRole(DtoWorkflowEmployeeRole employeeRole)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.UpdateEmployeeRole(employeeRole);
                }
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool DeleteEmployeeRole(WorkflowEmployeeRoleFilter filter)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.DeleteEmployeeRole(filter);
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWFEmployeeRole> GetWithManagerNameEmployeeRole(WorkflowEmployeeRoleFilter filter)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.GetWithManagerNameEmployeeRole(filter);
                }
            }
        }

        /// <summary>
        /// Both overloads of deletion by employee and role exist. This one is passed only empNo and
        /// roleId, so which related rows go with it is decided by the component.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool DeleteWithOtherRelatedObjectsEmployeeRole(int empNo, RoleEnumeration roleId)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.DeleteWithOtherRelatedObjectsEmployeeRole(empNo, roleId);
                }
            }
        }

        /// <summary>
        /// Unlike most operations here, this access check carries only
        /// ApplicationAndUserInformationRequired. Adding PersianTextRequired would change the
        /// conditions under which it runs.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool IsAccessEmployeeRole(int empNo, RoleEnumeration role, ActionEnum action)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.IsAccessEmployeeRole(empNo, role, action);
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkflowEmployeeInfoWithRole> GetListOfEmployeesEmployeeRole(FreeAndUnfreeEmployeeRoleFilter filter)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.GetListOfEmployeesEmployeeRole(filter);
                }
            }
        }

        /// <summary>
        /// The DTO returned is the one built by the component. Callers should read values assigned
        /// on insert from this result rather than from the object they sent.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoWorkflowEmployeeRole AddEmployeeRole(DtoWorkflowEmployeeRole employeeRole)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.AddEmployeeRole(employeeRole);
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWFEmployeeRole> GetWithManagerCountEmployeeRole(int empNo)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.GetWithManagerCountEmployeeRole(empNo);
                }
            }
        }

        /// <summary>
        /// The role is passed separately from the filter, and the component is given both as they
        /// are.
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
        /// The key pair list is passed through as received. Empty, null or duplicate pairs reach
        /// the component without any check at this layer.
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

        [ApplicationAndUserInformationRequired]
        public bool DeleteEmpRoleEmployeeWithEmpNoAndRoleId(int empNo, RoleEnumeration roleId)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.DeleteEmpRoleEmployeeWithEmpNoAndRoleId(empNo, roleId);
                }
            }
        }

        /// <summary>
        /// The list is forwarded without a check, as in InsertEmpRoleEmployee, so validating each
        /// pair is left to the component.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool DeleteEmpRoleEmployeeWithEmployeeRoleIdAndEmpNo(List<DtoGeneralKeyPairValue> keyPairValues)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.DeleteEmpRoleEmployeeWithEmployeeRoleIdAndEmpNo(keyPairValues);
                }
            }
        }

        /// <summary>
        /// When role is null, the component receives null. Default values on service operations are
        /// not carried into the WCF contract, so a generated client has to send role explicitly and
        /// may send null.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSection> AuthorizedSectionForEmployeeEmpRoleSection(long empNo, RoleEnumeration? role = null)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.AuthorizedSectionForEmployeeEmpRoleSection(empNo, role);
                }
            }
        }

        /// <summary>
        /// The section counterpart of GetFreeAndUnFreeEmpRoleEmployee takes the same split of
        /// filter and role.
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

        [ApplicationAndUserInformationRequired]
        public bool DeleteEmpRoleSectionWithEmpNoAndRoleId(int empNo, RoleEnumeration roleId)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.DeleteEmpRoleSectionWithEmpNoAndRoleId(empNo, roleId);
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        public bool DeleteEmpRoleSectionWithEmployeeRoleIdAndSecNo(List<DtoGeneralKeyPairValue> keyPairValues)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.DeleteEmpRoleSectionWithEmployeeRoleIdAndSecNo(keyPairValues);
                }
            }
        }

        /// <summary>
        /// isShowAll defaults to true only for in-process callers. A remote client supplies the
        /// value itself.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkflowAction> GetActionInfoEmpRoleAction(int employeeRoleId, bool isShowAll = true)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.GetActionInfoEmpRoleAction(employeeRoleId, isShowAll);
                }
            }
        }

        /// <summary>
        /// The method takes only the two ids. Whether adding the same action and employee role
        /// twice is rejected or duplicated depends on the component.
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

        [ApplicationAndUserInformationRequired]
        public bool DeleteEmpRoleActionWithEmpNoAndRoleId(int empNo, RoleEnumeration roleId)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.DeleteEmpRoleActionWithEmpNoAndRoleId(empNo, roleId);
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        public bool DeleteEmpRoleActionWithEmployeeRoleId(int employeeRoleId)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.DeleteEmpRoleActionWithEmployeeRoleId(employeeRoleId);
                }
            }
        }

        /// <summary>
        /// This is the only operation that uses WorkflowLimitManagerComponent instead of
        /// WorkflowEmployeeRoleComponent. It follows the same rule of one context and one component
        /// per call.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkflowLimitManager> GetLimitOfSectionManager(int secNo, int managerEmpNo)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowLimitManagerComponent(context, CreateSharedParameters()))
                {
                    return component.GetLimitOfSectionManager(secNo, managerEmpNo);
                }
            }
        }
    }
}
