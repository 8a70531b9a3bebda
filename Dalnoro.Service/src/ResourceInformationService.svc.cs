/*
 * Exposes service operations for sections and employee types. Each operation opens a new
 * DalnoroEntities context and a business component over it, hands the work to that component, and
 * disposes both when it returns. The employee-type lookup also maps between DTO and entity types
 * through AutoMapper.
 */
using System;
using System.Collections.Generic;
using AutoMapper;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using ServiceShared.WcfCustomization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService
    {
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.Section)]
        public int SectionGetNextId()
        {
            using (var context = new DalnoroEntities())
            using (var component = new UtilityComponent(context, GetSharedParameters()))
            {
                // Table and key column are passed as strings, so a renamed table or column shows
                // up only at run time.
                return component.GetNextId<int>("Sections", "Sec_No");
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.Section)]
        public bool SectionCheckIdExistent(int id)
        {
            using (var context = new DalnoroEntities())
            using (var component = new UtilityComponent(context, GetSharedParameters()))
            {
                // Uses the same table and column names as SectionGetNextId, so the two must be
                // changed together.
                return component.CheckIdExistent<int>("Sections", "Sec_No", id);
            }
        }

        #region SpecialGroup Services Implementation

        #endregion

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.Overtime)]
        public List<DtoEmpType> EmpTypeGetList(ServicePredicateBuilder<DtoEmpType> predicate)
        {

            // A null predicate is rejected before any context or component is created.
            if (predicate == null)
                throw HandleServiceException(OperationResultStatus.MissingPredicateData);

            // The predicate is cast to the entity type for the search. The entity results are then
            // mapped to DTOs while the context is still open.
            using (var context = new DalnoroEntities())
            using (var component = new EmpTypeComponent(context, GetSharedParameters()))
                return Mapper.Map<List<EmpType>, List<DtoEmpType>>(component.SearchEmpType(predicate.Cast<EmpType>()));
        }

    }
}
