/*
 * Exposes workflow service operations for attachments, substitutes, conferments and locations as
 * thin wrappers over business components. Each method opens its own DalnoroEntities context and
 * builds the matching component from that context and CreateSharedParameters(). It then delegates
 * the call and returns the component's result unchanged. No state is kept between calls, so
 * operations can be invoked in any order. Every operation carries
 * ApplicationAndUserInformationRequired, and the search and count operations also carry
 * PersianTextRequired.
 */
using System;
using System.Collections.Generic;
using ServiceShared.WcfCustomization;
using ServiceShared.ServiceLayerShared;
using System.ServiceModel;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DtoMobile.Param;
using Dalnoro.Data;
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
namespace Dalnoro.Service
{
    public partial class WorkFlowService : IWorkFlowService
    {
        #region Attachment
        #region Properties

        [ApplicationAndUserInformationRequired]
        public int GetAttachmentCountByRequestId(int requestId)
        {
            // The context lives only for this call and is disposed when the block exits, so the
            // count must be produced inside it.
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                // The component works through the same context instance, so its query runs against
                // the context opened just above.
                WorkflowAttachmentComponent component = new WorkflowAttachmentComponent(entities, CreateSharedParameters());
                return component.GetCountByRequestId(requestId);
            }
        }

        #endregion

        #region Methods

        [ApplicationAndUserInformationRequired]
        public int DeleteAttachment(int attachmentId)
        {
            // A separate context per delete keeps the delete isolated from any other service call.
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                WorkflowAttachmentComponent component = new WorkflowAttachmentComponent(entities, CreateSharedParameters());
                // The integer from the component is passed straight back to the caller without
                // interpretation.
                return component.Delete(attachmentId);
            }
        }

        [ApplicationAndUserInformationRequired]
        public int DeleteAttachmentByRequestId(int requestId)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                WorkflowAttachmentComponent component = new WorkflowAttachmentComponent(entities, CreateSharedParameters());
                // All attachments of the given request are handled by one component call rather
                // than being deleted one by one here.
                return component.DeleteByRequestId(requestId);
            }
        }

        #endregion
        #endregion

        #region Location
        #region Get

        #endregion

        #region CUD
        #region Insert
        #endregion

        #region Edit and Delete

        #endregion
        #endregion
        #endregion

        #region EmpLoc (EmployeeLocation)

        #region CUD

        #region Insert
        #endregion
        #endregion

        #endregion

        #region substitute

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoSubstitute> SearchSubstitutes(SubstituteFilter filter, List<SortInfo<SubstituteSortEnumeration>> sorts, CurrentPageInfo pagingData)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                // Unlike the attachment component, this component is itself in a using block, so
                // it is disposed before the context that it depends on.
                using (var component = new WorkflowSubstituteComponent(entities, CreateSharedParameters()))
                {
                    // CreatePagingData bundles the filter, the sort list and the page info into
                    // one argument typed by SubstituteFilter and SubstituteSortEnumeration.
                    return component.Search(CreatePagingData<SubstituteFilter, SubstituteSortEnumeration>(filter, sorts, pagingData));
                }
            }
        }

        #endregion

        #region ConferMent

        [ApplicationAndUserInformationRequired]
        public DtoMobileConferment GetConferment(double managerEmpNo, int actionId, int secNo)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (var component = new WorkflowConfermentComponent(entities, CreateSharedParameters()))
                {
                    // The three keys are forwarded as given, including the manager number typed as
                    // double.
                    return component.GetConferment(managerEmpNo,actionId,secNo);
                }
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoConferment> SearchConferment(ConfermentFilter filter)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (var component = new WorkflowConfermentComponent(entities, CreateSharedParameters()))
                {
                    // Unlike the substitute search, the filter is passed directly, with no sorting
                    // or paging wrapper.
                    return component.Search(filter);
                }
            }
        }

        #endregion

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int LocationGetCount(LocationFilter filter)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (LocationComponent component = new LocationComponent(entities, CreateSharedParameters()))
                {
                    // Only a count is returned here, computed from the same kind of filter a
                    // location search would use.
                    return component.GetCount(filter);
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        public bool LocationDelete(int id)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (LocationComponent component = new LocationComponent(entities, CreateSharedParameters()))
                {
                    // The boolean comes from the component unchanged.
                    return component.Delete(id);
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        public void InsertEmpLoc(List<DtoEmpLoc> employeeLocations)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (LocationComponent component = new LocationComponent(entities, CreateSharedParameters()))
                {
                    // The whole list goes to the component in a single call on one context, and
                    // nothing is returned to the caller.
                    component.InsertEmpLoc(employeeLocations);
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoEmpLoc> GetLocationAuthorizedEmployee(List<int> ids)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (LocationComponent component = new LocationComponent(entities, CreateSharedParameters()))
                {
                    // The list of ids is forwarded as is, and the employee locations that the
                    // component finds are returned.
                    return component.GetLocationAuthorizedEmployee(ids);
                }
            }
        }
    }

}
