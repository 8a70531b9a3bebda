/*
 * Exposes workflow actions, vehicle types and request attachments as service operations. Each
 * operation opens its own DalnoroEntities context, builds a business component from that context
 * and CreateSharedParameters(), delegates the work to it, and disposes the context on return. No
 * state is shared between calls, and the operations can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

using AutoMapper;


using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;

using ServiceShared;
using ServiceShared.WcfCustomization;

using WorkflowDto = Dalnoro.SharedConcepts.WorkflowDto;

using WorkflowDefinitions = Dalnoro.SharedConcepts.WorkflowDefinitions;
using GeneralDefinitions = Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Service
{
    public partial class WorkFlowService : IWorkFlowService
    {
        #region WorkflowAction

        /// <summary>
        /// Both arguments are optional, and null values are passed through unchanged to
        /// GetActiveIsPermissionAction.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkflowAction> GetActiveAction
        (
            long? empNo = null,
            WorkflowDefinitions.RoleEnumeration? role = null
        )
        {
            // The context lives only for this call, so no tracked entities carry over from one
            // service request to the next.
            using (var dataBase = new DalnoroEntities())
            {
                // The component's using block sits inside the context's block, so the component is
                // disposed before the context it was given.
                using (var workflowActionMgr =
                    new WorkflowActionComponent
                    (
                        dataBase,
                        CreateSharedParameters()
                    ))
                {
                    return workflowActionMgr.GetActiveIsPermissionAction(empNo, role);
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkflowAction> GetActiveActionsForAdmin()
        {
            using (var dataBase = new DalnoroEntities())
            {
                using (var workflowActionMgr =
                    new WorkflowActionComponent
                    (
                        dataBase,
                        CreateSharedParameters()
                    ))
                {
                    // Unlike GetActiveAction, this operation takes no employee or role filter, so
                    // which actions are returned is decided entirely by
                    // SearchWorkflowActionForAdmin.
                    return workflowActionMgr.SearchWorkflowActionForAdmin();
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoVehicleType> VehicleTypeGetList()
        {
            using (var dataBase = new DalnoroEntities())
            {
                var workflowMgr =
                    new WorkflowVehicleTypeComponent
                    (
                        dataBase,
                        CreateSharedParameters()
                    );

                // The result is returned from inside the context's using block, so GetAll has to
                // produce its items before the context is disposed.
                return workflowMgr.GetAll();
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool VehicleTypeUpdate(DtoVehicleType vehicleType)
        {
            using (var dataBase = new DalnoroEntities())
            {
                var workflowMgr =
                    new WorkflowVehicleTypeComponent
                    (
                        dataBase,
                        CreateSharedParameters()
                    );

                // The boolean comes straight from the component, and this method adds no checks of
                // its own on vehicleType.
                return workflowMgr.Update(vehicleType);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoVehicleType VehicleTypeAdd(DtoVehicleType vehicleType)
        {
            using (var dataBase = new DalnoroEntities())
            {
                var workflowMgr =
                    new WorkflowVehicleTypeComponent
                    (
                        dataBase,
                        CreateSharedParameters()
                    );

                // Returns the DTO produced by Add rather than the argument itself, so callers
                // should use the returned object.
                return workflowMgr.Add(vehicleType);
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoAttachment> GetAttachmentData(int requestId)
        {
            using (var dataBase = new DalnoroEntities())
            {
                var mgr =
                    new WorkflowAttachmentComponent
                    (
                        dataBase,
                        CreateSharedParameters()
                    );

                // ToList enumerates the attachments here while the context is still open; a lazily
                // evaluated sequence would otherwise be read only after the context had been
                // disposed.
                return mgr.GetData(requestId).ToList();
            }
        }



        #endregion
    }
}
