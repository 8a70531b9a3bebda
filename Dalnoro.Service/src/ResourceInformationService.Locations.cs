/*
 * Counts locations that match a filter and deletes a location by id for the resource information
 * service. Each call opens its own data context and a LocationComponent built from that context
 * and GetSharedParameters(), hands the work to the component, and disposes both before returning.
 * No state is kept between calls.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using AutoMapper;
using Dalnoro.Business.Dalnoro;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using ServiceShared;
using ServiceShared.WcfCustomization;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService
    {
        #region EzReasonGetCount
        #endregion

        #region Workflow

        #endregion

        #region DashboardReport - ServOpninion
        #endregion

        #region SurveyServ

        #endregion

        #region Location

        /// <summary>
        /// Tagged as a logged search on locations; the call also needs application and user
        /// information and Persian text in the request.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Search, EntityType = EntityTypeEnumeration.Location)]
        [ApplicationAndUserInformationRequired()]
        [PersianTextRequired()]
        public int LocationGetCount(LocationFilter filter)
        {
            // The nested usings dispose the component before the context it was built on, so the
            // context outlives every use by the component.
            using (var context = new DalnoroEntities())
            using (var dalnoroComponent = new LocationComponent(context, GetSharedParameters()))
                return dalnoroComponent.GetCount(filter);
        }

        /// <summary>
        /// Tagged as a logged delete on locations that needs application and user information.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.Location)]
        [ApplicationAndUserInformationRequired()]
        public bool LocationDelete(int id)
        {
            // The component's Delete result is returned unchanged to the caller.
            using (var context = new DalnoroEntities())
            using (var dalnoroComponent = new LocationComponent(context, GetSharedParameters()))
                return dalnoroComponent.Delete(id);
        }
        #endregion
    }
}
