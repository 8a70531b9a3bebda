/*
 * Exposes review reading, insertion and update as service operations, each building its own data
 * context and WorkflowReviewComponent for a single call and disposing both before returning the
 * component's result.
 */
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Service;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using ServiceShared.WcfCustomization;
using ServiceShared.ServiceLayerShared;
using System.Collections.Generic;
using System.Linq;
using DtoMobileResult = Dalnoro.SharedConcepts.DtoMobile.Result;
using Dalnoro.SharedConcepts.WorkflowDefinitions;

namespace Dalnoro.Service
{
    public partial class WorkFlowService : IWorkFlowService
    {
        [ApplicationAndUserInformationRequired]
        public List<DtoMobileReview> GetReview(int requestId)
        {
            // The nested usings dispose the component before the context it was built on, so that
            // context outlives every use inside the block.
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (WorkflowReviewComponent reviewComponent = new WorkflowReviewComponent(dataContext, CreateSharedParameters()))
            {
                return reviewComponent.GetManagerReviewsByRequestId(requestId, true);
            }
        }

         /// <summary>
         /// Both write operations carry the Persian-text attribute, whereas GetReview carries only
         /// the user-information one.
         /// </summary>
         [PersianTextRequired]
         [ApplicationAndUserInformationRequired]
        public int InsertReview(DtoMobileReviewForSave dmr)
         {
             using (DalnoroEntities dataContext = new DalnoroEntities())
             using (WorkflowReviewComponent reviewComponent = new WorkflowReviewComponent(dataContext, CreateSharedParameters()))
             {
                 // A new review is tied to its request through RequestID, and the component's
                 // integer result is returned unchanged.
                 return reviewComponent.Insert(dmr.RequestID, dmr.Description, dmr.IsShowPersonal);
             }
         }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int UpdateReview(DtoMobileReviewForSave dmr)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (WorkflowReviewComponent reviewComponent = new WorkflowReviewComponent(dataContext, CreateSharedParameters()))
            {
                // Unlike Insert, Update locates the review by its own Id, so RequestID on the same
                // DTO is not passed.
                return reviewComponent.Update(dmr.Id, dmr.Description, dmr.IsShowPersonal);
            }
        }
    }
}
