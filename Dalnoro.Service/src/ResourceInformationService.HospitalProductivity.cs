/*
 * Serves hospital productivity and sample queries by turning a caller's DTO-typed predicate into
 * an entity-typed one and running it through a business component. Each call opens its own
 * database context and component and disposes both before returning, so nothing is shared between
 * calls. The list query maps the matching entities back to DTOs, while the sample query returns
 * only a count.
 */
namespace Dalnoro.Service
{
    using System.Collections.Generic;
    using global::AutoMapper;
    using Dalnoro.Business.Dalnoro;
    using Dalnoro.Business.Dalnoro.Dto;
    using Dalnoro.Business.Dalnoro.EntityComponents;
    using Dalnoro.Common.Predicate;
    using Dalnoro.Data;
    using Dalnoro.SharedConcepts.Dto;
    using global::ServiceShared.WcfCustomization;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using System.ServiceModel.Activation;
    using MD.PersianDateTime;
    using System;
    using System.Linq;
    using System.ServiceModel;
    using Dalnoro.Service.AutoMapper;

    public partial class ResourceInformationService : IResourceInformationService
    {

        /// <summary>
        /// - Get list of hospital Productivity based on given predicate
        /// </summary>
        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Retrieve, EntityType = EntityTypeEnumeration.HospitalProductivity)]
        [ApplicationAndUserInformationRequiredAttribute]
        [PersianTextRequiredAttribute]
        public List<DtoHospitalProductivity> HospitalProductivityGetList(ServicePredicateBuilder<DtoHospitalProductivity> predicate)
        {
            // A null predicate is rejected before any database work, because Cast would otherwise
            // be called on null.
            if (predicate == null)
            {
                throw HandleServiceException(OperationResultStatus.InputNullArgument);
            }

            // The nested usings dispose the component first and the context after it, so the
            // component never outlives the context it was given.
            using (var dBContext = new DalnoroEntities())
            using (var hospitalProductivityComponent = new HospitalProductivityComponent(dBContext, GetSharedParameters()))
            {
                // Mapping happens inside the usings, so the search results are read while the
                // context is still open.
                return AutoMapperProvider.MapperProvider.Map<List<DtoHospitalProductivity>>(hospitalProductivityComponent.SearchHospitalProductivity(predicate.Cast<HospitalProductivity>()));
            }
        }

        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Retrieve, EntityType = EntityTypeEnumeration.Sample)]
        [ApplicationAndUserInformationRequiredAttribute]
        [PersianTextRequiredAttribute]
        public int SampleGetCount(ServicePredicateBuilder<DtoSample> predicate)
        {
            // The same null check as the list query applies here.
            if (predicate == null)
            {
                throw HandleServiceException(OperationResultStatus.InputNullArgument);
            }

            using (var dBContext = new DalnoroEntities())
            using (var sampleComponent = new SampleComponent(dBContext, GetSharedParameters()))
            {
                // Only the count reaches the caller, so no AutoMapper mapping is needed.
                return sampleComponent.SearchSampleCount(predicate.Cast<Sample>());
            }
        }

    }
}
