/*
 * Fetches an employee's log records for editing and maps them from business objects to service
 * DTOs. It passes a fresh database context and the shared parameters to an employee business
 * component.
 */
using AutoMapper;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.WcfCustomization;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Service.AutoMapper;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService
    {

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Select
            , EntityType = EntityTypeEnumeration.LogEmployee)]
        public List<DtoLogEmployeeInfoForEdit> LogEmployeeForEditInfo(int employeeNumber)
        {
            // The component is built on this same context, so the inner using disposes the
            // component before the context is disposed.
            using (var context = new DalnoroEntities())
            using (EmployeeComponent employeeBusiness = new EmployeeComponent(context, GetSharedParameters()))
            {
                // The list is converted element by element through the shared AutoMapper
                // configuration, and the result is returned directly.
                return AutoMapperProvider.MapperProvider.Map<List<Dalnoro.Business.Dalnoro.Dto.LogEmployeeInfoForEdit>, List<DtoLogEmployeeInfoForEdit>>(employeeBusiness.LogEmployeeGetEditInfo(employeeNumber));
            }
        }

    }
}
