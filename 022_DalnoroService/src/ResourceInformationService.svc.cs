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
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        /// <summary>
        /// Each call opens its own entity context and component and disposes both on return, so
        /// nothing is shared between calls.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.Section)]
        public int SectionGetNextId()
        {
            using (var context = new DalnoroEntities())
            using (var component = new UtilityComponent(context, GetSharedParameters()))
            {
                // The next free number is worked out from the Sec_No column of the Sections table.
                // Two callers asking at once can be handed the same number, so callers should
                // confirm with SectionCheckIdExistent or expect a clash on save.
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
                // Reports whether Sec_No already holds this id in Sections, using the same table
                // and column names as SectionGetNextId; both must change together.
                return component.CheckIdExistent<int>("Sections", "Sec_No", id);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.Section)]
        public List<DtoSectionEmployeeCount> SectionGetEmployeeCount(
            ServicePredicateBuilder<DtoSection> predicateSection,
            ServicePredicateBuilder<DtoEmployee> predicateEmployee)
        {
            // Both predicates are needed: one narrows the sections, the other narrows which
            // employees are counted in each section. A missing one is answered with a
            // missing-predicate fault rather than an empty list.
            if (predicateSection == null || predicateEmployee == null)
                throw HandleServiceException(OperationResultStatus.MissingPredicateData);

            using (var context = new DalnoroEntities())
            using (var component = new SectionComponent(context, GetSharedParameters()))
                return Mapper.Map<List<Framework.BusinessBase.Dalnoro.Dto.SectionEmployeeCount>, List<DtoSectionEmployeeCount>>(
                    component.GetSectionEmployeeCount(
                        predicateSection.Cast<Data.Section>(),
                        predicateEmployee.Cast<Data.ViewEmployee>()));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.Section)]
        public DtoSectionSummaryInformation SectionGetListForEmployeeSectionHistory(int employeeNumber, DateTime date)
        {
            using (var context = new DalnoroEntities())
            using (var component = new SectionComponent(context, GetSharedParameters()))
                return Mapper.Map<Section, DtoSectionSummaryInformation>(component.GetSectionForEmployeeSectionHistoryByEmpNoAndExtDate(employeeNumber, date.ToPersianDateTypeDate()));
        }

        #region SpecialGroup Services Implementation

        [ApplicationAndUserInformationRequiredAttribute]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.SpecialGroup)]
        public List<DtoSpecialGroup> SpecialGroupGetList(ServicePredicateBuilder<DtoSpecialGroup> predicate)
        {
            // A null predicate is rejected with a missing-predicate fault; a predicate with no
            // conditions is passed on as given.
            if (predicate == null)
                throw HandleServiceException(OperationResultStatus.MissingPredicateData);

            using (var context = new DalnoroEntities())
            using (var component = new SpecialGroupComponent(context, GetSharedParameters()))
                return
                    Mapper.Map<List<SpecialGroup>, List<DtoSpecialGroup>>(
                        component.GetSpecialGroupList(predicate.Cast<SpecialGroup>()));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.SpecialGroup)]
        public List<DtoSpecialGroupValue> SpecialGroupValueGetList(ServicePredicateBuilder<DtoSpecialGroupValue> predicate)
        {
            if (predicate == null)
                throw HandleServiceException(OperationResultStatus.MissingPredicateData);

            using (var context = new DalnoroEntities())
            using (var component = new SpecialGroupComponent(context, GetSharedParameters()))
                return
                    Mapper.Map<List<SpecialGroupValue>, List<DtoSpecialGroupValue>>(
                        component.GetSpecialGroupValueList(predicate.Cast<SpecialGroupValue>()));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.SpecialGroup)]
        public int SpecialGroupValueGetCount(ServicePredicateBuilder<DtoSpecialGroupValue> predicate)
        {
            if (predicate == null)
                throw HandleServiceException(OperationResultStatus.MissingPredicateData);

            using (var context = new DalnoroEntities())
            using (var component = new SpecialGroupComponent(context, GetSharedParameters()))
                return
                    component.GetSpecialGroupValueCount(predicate.Cast<SpecialGroupValue>());
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.SpecialGroup)]
        public DtoSpecialGroup SpecialGroupsEdit(DtoSpecialGroup entity)
        {
            // A null entity is a missing-entity fault, distinct from the missing-predicate fault
            // used by the list calls.
            if (entity == null)
                throw HandleServiceException(OperationResultStatus.MissingEntityData);

            // Fields are validated before any context or component is created, so invalid input
            // never reaches the database.
            entity.ValidateFieldsOnEdit();

            using (var context = new DalnoroEntities())
            using (var component = new SpecialGroupComponent(context, GetSharedParameters()))
                return
                    Mapper.Map<SpecialGroup, DtoSpecialGroup>(component.SpecialGroupEdit(Mapper.Map<DtoSpecialGroup, SpecialGroup>(entity)));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.SpecialGroup)]
        public List<DtoSpecialGroup> SpecialGroupsEditForList(List<DtoSpecialGroup> entities)
        {
            // A null list is a fault, but an empty list passes validation and is handed to the
            // component as is.
            if (entities == null)
                throw HandleServiceException(OperationResultStatus.MissingEntityData);

            // Every item is validated before the context is opened, so one bad item rejects the
            // whole list and nothing is written.
            foreach (var entity in entities)
                entity.ValidateFieldsOnEdit();

            using (var context = new DalnoroEntities())
            using (var component = new SpecialGroupComponent(context, GetSharedParameters()))
                return
                    Mapper.Map<List<SpecialGroup>, List<DtoSpecialGroup>>(
                            component.SpecialGroupEditForList(
                                Mapper.Map<List<DtoSpecialGroup>, List<SpecialGroup>>(entities)));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Save, EntityType = EntityTypeEnumeration.SpecialGroup)]
        public DtoSpecialGroupValue SpecialGroupValueSave(DtoSpecialGroupValue entity)
        {
            if (entity == null)
                throw HandleServiceException(OperationResultStatus.MissingEntityData);

            // The same edit-time validation runs for both add and edit.
            entity.ValidateFieldsOnEdit();

            using (var context = new DalnoroEntities())
            using (var component = new SpecialGroupComponent(context, GetSharedParameters()))
                return
                    Mapper.Map<SpecialGroupValue, DtoSpecialGroupValue>(
                        entity.SpecialGroupValueId == 0
                            ? component.SpecialGroupValueAdd(Mapper.Map<DtoSpecialGroupValue, SpecialGroupValue>(entity))
                            : component.SpecialGroupValueEdit(Mapper.Map<DtoSpecialGroupValue, SpecialGroupValue>(entity)));
        }

        /// <summary>
        /// No PersianTextRequired here, since only an integer serial is passed in.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.SpecialGroup)]
        public void SpecialGroupDeleteValue(int serial)
        {
            using (var context = new DalnoroEntities())
            using (var component = new SpecialGroupComponent(context, GetSharedParameters()))
                component.SpecialGroupValueDelete(serial);
        }
        /// <summary>
        /// The source and destination are value ids; how the source's references are moved onto the
        /// destination is left to the component.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.SpecialGroup)]
        public void SpecialGroupMergeValue(int sourceSpecialGroupValueId, int destinationSpecialGroupValueId)
        {
            using (var context = new DalnoroEntities())
            using (var component = new SpecialGroupComponent(context, GetSharedParameters()))

                component.SpecialGroupValueMerge(sourceSpecialGroupValueId, destinationSpecialGroupValueId);
        }

        #endregion

        /// <summary>
        /// This is logged under the Overtime entity type, as is the summary list below.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.Overtime)]
        public List<DtoEmpType> EmpTypeGetList(ServicePredicateBuilder<DtoEmpType> predicate)
        {

            if (predicate == null)
                throw HandleServiceException(OperationResultStatus.MissingPredicateData);

            using (var context = new DalnoroEntities())
            using (var component = new EmpTypeComponent(context, GetSharedParameters()))
                return Mapper.Map<List<EmpType>, List<DtoEmpType>>(component.SearchEmpType(predicate.Cast<EmpType>()));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.Overtime)]
        public List<DtoEmpTypeSummaryInformation> EmpTypeSummaryInformationGetList(ServicePredicateBuilder<DtoEmpType> predicate)
        {
            if (predicate == null)
                throw HandleServiceException(OperationResultStatus.MissingPredicateData);

            // The summary list only includes employee types whose SpecialGroupValue path is not
            // null; this adds to the caller's predicate object itself, so a reused predicate
            // carries the extra path into later calls.
            predicate.NotNullPaths.Add(EmpTypeFieldsEnumeration.SpecialGroupValue.ToString());
            using (var context = new DalnoroEntities())
            using (var component = new EmpTypeComponent(context, GetSharedParameters()))
                return Mapper.Map<List<EmpType>, List<DtoEmpTypeSummaryInformation>>(component.SearchEmpType(predicate.Cast<EmpType>()));
        }
    }
}
