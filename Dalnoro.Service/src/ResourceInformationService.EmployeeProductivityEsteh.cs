/*
 * Exposes the employee operations for the ProductivityAndKasrEsth, EstehSaveMain,
 * IsUniqueProductivity, Jobran and EndDate groups as service methods. Each call opens its own
 * DalnoroEntities context and builds an EmployeeComponent on it with GetSharedParameters(). It
 * then hands the work to the matching component method and disposes both objects before returning.
 * Client DTO lists are mapped to business DTO lists through AutoMapperProvider before a save, and
 * business lists are mapped back to DTOs after a read. Predicates written against DtoEmployee are
 * converted with Cast<ViewEmployee>() so the component can filter the employee view. No context or
 * component outlives a call, so no entity state is shared between calls.
 */
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Service;
using ServiceShared.WcfCustomization;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Service.AutoMapper;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        #region  EmployeeProductivityAndKasrEsth


        /// <summary>
        /// Saves the edited ProductivityAndKasrEsth rows. Save methods are tagged ActionType Save
        /// and read methods ActionType Report, both with EntityType Employee.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Save, EntityType = EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool EmployeeSaveForProductivityAndKasrEsth(List<DtoEmployeeProductivityAndKasrEsth> itemsForSave)
        {
            // Only a null list is rejected here, before any context is opened. An empty list still
            // goes through mapping to the component. HandleServiceException returns the exception
            // object, and this line throws it.
            if (itemsForSave == null)
                throw HandleServiceException(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.NullReference);

            // The using blocks dispose the component first and then the context when the method
            // leaves. This happens on return and also when the component or the mapper throws.
            using (var lDalnoroEntities = new DalnoroEntities())
            {
                // The component is built on this same context instance, so its reads and writes
                // all go through this context.
                using (var lEmployeeComponent = new EmployeeComponent(lDalnoroEntities, GetSharedParameters()))
                {
                    // The client list is mapped to a business list of the same shape, and the
                    // component's bool result is returned unchanged.
                    return lEmployeeComponent.EmployeeSaveForProductivityAndKasrEsth(AutoMapperProvider.MapperProvider.Map<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeProductivityAndKasrEsth>, List<Dalnoro.Business.Dalnoro.Dto.EmployeeProductivityAndKasrEsth>>(itemsForSave));
                }
            }
        }

        /// <summary>
        /// Bulk save for ProductivityAndKasrEsth. It applies name/value updates to the employees
        /// picked by a predicate, not to a list of edited rows.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Save, EntityType = EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool EmployeeBulkSaveForProductivityAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            // Unlike the list-based saves, this method has no null guard, so the predicate and
            // update list go on as received.
            using (var lDalnoroEntities = new DalnoroEntities())
            {
                using (var lEmployeeComponent = new EmployeeComponent(lDalnoroEntities, GetSharedParameters()))
                {
                    // The predicate is converted from DtoEmployee to ViewEmployee. The field/value
                    // pairs are passed on unmapped, so their names and value types must already be
                    // what the component expects.
                    return lEmployeeComponent.EmployeeBulkSaveForProductivityAndKasrEsth(predicate.Cast<Dalnoro.Data.ViewEmployee>(), fieldAndValueForUpdate);
                }
            }
        }

        #endregion


        #region  EmployeeEsthehSaveMain


        /// <summary>
        /// Returns the employee rows for EstehSaveMain that match the predicate, tagged as a Report
        /// action.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Report, EntityType = EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmployeeEstehSave> EmployeeGetListForEstehSaveMain(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            // Even a read opens a new context per call, so results reflect the database at the
            // time of this call.
            using (var lDalnoroEntities = new DalnoroEntities())
            {
                using (var lEmployeeComponent = new EmployeeComponent(lDalnoroEntities, GetSharedParameters()))
                {
                    // The business type here is EmployeeEstehSaveForBulkSave. It is the same type
                    // that EmployeeSaveForEstehSaveMain maps to, so a client can send back the
                    // DTOs it got here.
                    return AutoMapperProvider.MapperProvider.Map<List<Dalnoro.Business.Dalnoro.Dto.EmployeeEstehSaveForBulkSave>, List<Dalnoro.SharedConcepts.Dto.DtoEmployeeEstehSave>>(lEmployeeComponent.EmployeeGetListForEstehSaveMain(predicate.Cast<Dalnoro.Data.ViewEmployee>()));
                }
            }
        }

        /// <summary>
        /// Returns the count of employees matching the predicate for EstehSaveMain, taking the same
        /// predicate type as the list method.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Report, EntityType = EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmployeeGetCountForEstehSaveMain(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var lDalnoroEntities = new DalnoroEntities())
            {
                using (var lEmployeeComponent = new EmployeeComponent(lDalnoroEntities, GetSharedParameters()))
                {
                    // The int comes straight from the component, and the predicate goes through
                    // the same Cast as in the list method.
                    return lEmployeeComponent.EmployeeGetCountForEstehSaveMain(predicate.Cast<Dalnoro.Data.ViewEmployee>());
                }
            }
        }

        /// <summary>
        /// Saves edited EstehSaveMain rows, mapping DtoEmployeeEstehSave items to
        /// EmployeeEstehSaveForBulkSave.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Save, EntityType = EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool EmployeeSaveForEstehSaveMain(List<DtoEmployeeEstehSave> itemsForSave)
        {
            // A null list throws a NullReference service exception. An empty list is not checked
            // here.
            if (itemsForSave == null)
                throw HandleServiceException(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.NullReference);

            using (var lDalnoroEntities = new DalnoroEntities())
            {
                using (var lEmployeeComponent = new EmployeeComponent(lDalnoroEntities, GetSharedParameters()))
                {
                    // This is the reverse of the mapping in EmployeeGetListForEstehSaveMain.
                    // Fields not mapped in either direction will not reach the component.
                    return lEmployeeComponent.EmployeeSaveForEstehSaveMain(AutoMapperProvider.MapperProvider.Map<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeEstehSave>, List<Dalnoro.Business.Dalnoro.Dto.EmployeeEstehSaveForBulkSave>>(itemsForSave));
                }
            }
        }

        /// <summary>
        /// This bulk save differs from the others in this file. It passes the component one
        /// integer, esteSaveValue, instead of a list of field/value pairs.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Save, EntityType = EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool EmployeeBulkSaveForEstehSaveMain(ServicePredicateBuilder<DtoEmployee> predicate, int esteSaveValue)
        {
            using (var lDalnoroEntities = new DalnoroEntities())
            {
                using (var lEmployeeComponent = new EmployeeComponent(lDalnoroEntities, GetSharedParameters()))
                {
                    // esteSaveValue is passed through with no range check.
                    return lEmployeeComponent.EmployeeBulkSaveForEstehSaveMain(predicate.Cast<Dalnoro.Data.ViewEmployee>(), esteSaveValue);
                }
            }
        }

        #endregion


        #region  EmployeeIsUniqueProductivity


        /// <summary>
        /// Returns IsUniqueProductivity rows for the employees matching the predicate.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Report, EntityType = EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmployeeIsUniqueProductivity> EmployeeGetListForIsUniqueProductivity(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var lDalnoroEntities = new DalnoroEntities())
            {
                using (var lEmployeeComponent = new EmployeeComponent(lDalnoroEntities, GetSharedParameters()))
                {
                    // Maps business EmployeeIsUniqueProductivity items to
                    // DtoEmployeeIsUniqueProductivity for the client.
                    return AutoMapperProvider.MapperProvider.Map<List<Dalnoro.Business.Dalnoro.Dto.EmployeeIsUniqueProductivity>, List<Dalnoro.SharedConcepts.Dto.DtoEmployeeIsUniqueProductivity>>(lEmployeeComponent.EmployeeGetListForIsUniqueProductivity(predicate.Cast<Dalnoro.Data.ViewEmployee>()));
                }
            }
        }

        /// <summary>
        /// The count for IsUniqueProductivity is named with a BulkSave suffix, unlike the other
        /// count methods. The name must stay as it is because it is part of the service interface.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Report, EntityType = EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmployeeGetCountForIsUniqueProductivityBulkSave(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var lDalnoroEntities = new DalnoroEntities())
            {
                using (var lEmployeeComponent = new EmployeeComponent(lDalnoroEntities, GetSharedParameters()))
                {
                    // The count comes straight from the component for the converted ViewEmployee
                    // predicate.
                    return lEmployeeComponent.EmployeeGetCountForIsUniqueProductivityBulkSave(predicate.Cast<Dalnoro.Data.ViewEmployee>());
                }
            }
        }

        /// <summary>
        /// Saves edited IsUniqueProductivity rows after mapping them to the business type.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Save, EntityType = EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool EmployeeSaveForIsUniqueProductivity(List<DtoEmployeeIsUniqueProductivity> itemsForSave)
        {
            // Same guard as the other list saves: null throws and empty passes through.
            if (itemsForSave == null)
                throw HandleServiceException(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.NullReference);

            using (var lDalnoroEntities = new DalnoroEntities())
            {
                using (var lEmployeeComponent = new EmployeeComponent(lDalnoroEntities, GetSharedParameters()))
                {
                    // The bool result is whatever the component's save returns. Nothing here
                    // changes it.
                    return lEmployeeComponent.EmployeeSaveForIsUniqueProductivity(AutoMapperProvider.MapperProvider.Map<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeIsUniqueProductivity>, List<Dalnoro.Business.Dalnoro.Dto.EmployeeIsUniqueProductivity>>(itemsForSave));
                }
            }
        }

        /// <summary>
        /// Bulk save for IsUniqueProductivity, driven by a predicate and name/value pairs.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Save, EntityType = EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool EmployeeBulkSaveForIsUniqueProductivity(ServicePredicateBuilder<DtoEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            using (var lDalnoroEntities = new DalnoroEntities())
            {
                using (var lEmployeeComponent = new EmployeeComponent(lDalnoroEntities, GetSharedParameters()))
                {
                    // The predicate is converted and the update pairs are forwarded as received.
                    return lEmployeeComponent.EmployeeBulkSaveForIsUniqueProductivity(predicate.Cast<Dalnoro.Data.ViewEmployee>(), fieldAndValueForUpdate);
                }
            }
        }

        #endregion


        #region  EmployeeJobran


        /// <summary>
        /// Returns Jobran rows for the employees matching the predicate.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Report, EntityType = EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmployeeJobran> EmployeeGetListForJobran(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var lDalnoroEntities = new DalnoroEntities())
            {
                using (var lEmployeeComponent = new EmployeeComponent(lDalnoroEntities, GetSharedParameters()))
                {
                    // Maps business EmployeeJobran items to DtoEmployeeJobran.
                    return AutoMapperProvider.MapperProvider.Map<List<Dalnoro.Business.Dalnoro.Dto.EmployeeJobran>, List<Dalnoro.SharedConcepts.Dto.DtoEmployeeJobran>>(lEmployeeComponent.EmployeeGetListForJobran(predicate.Cast<Dalnoro.Data.ViewEmployee>()));
                }
            }
        }

        /// <summary>
        /// Returns the count of employees matching the predicate for Jobran.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Report, EntityType = EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmployeeGetCountForJobran(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var lDalnoroEntities = new DalnoroEntities())
            {
                using (var lEmployeeComponent = new EmployeeComponent(lDalnoroEntities, GetSharedParameters()))
                {
                    // The component computes the count over the ViewEmployee predicate.
                    return lEmployeeComponent.EmployeeGetCountForJobran(predicate.Cast<Dalnoro.Data.ViewEmployee>());
                }
            }
        }

        /// <summary>
        /// Saves edited Jobran rows. It follows the same null-guard, map and forward steps as the
        /// other list saves.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Save, EntityType = EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool EmployeeSaveForJobran(List<DtoEmployeeJobran> itemsForSave)
        {
            // Rejects a null list before a context is created, so no database resources are opened
            // for a call that cannot proceed.
            if (itemsForSave == null)
                throw HandleServiceException(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.NullReference);

            using (var lDalnoroEntities = new DalnoroEntities())
            {
                using (var lEmployeeComponent = new EmployeeComponent(lDalnoroEntities, GetSharedParameters()))
                {
                    // Maps DtoEmployeeJobran items to the business EmployeeJobran type before
                    // saving.
                    return lEmployeeComponent.EmployeeSaveForJobran(AutoMapperProvider.MapperProvider.Map<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeJobran>, List<Dalnoro.Business.Dalnoro.Dto.EmployeeJobran>>(itemsForSave));
                }
            }
        }

        /// <summary>
        /// Bulk save for Jobran, applying name/value updates to every employee the component
        /// selects with the predicate.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Save, EntityType = EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool EmployeeBulkSaveForJobran(ServicePredicateBuilder<DtoEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            using (var lDalnoroEntities = new DalnoroEntities())
            {
                using (var lEmployeeComponent = new EmployeeComponent(lDalnoroEntities, GetSharedParameters()))
                {
                    // The converted predicate and the unmodified update pairs go to the component,
                    // and its bool result is returned.
                    return lEmployeeComponent.EmployeeBulkSaveForJobran(predicate.Cast<Dalnoro.Data.ViewEmployee>(), fieldAndValueForUpdate);
                }
            }
        }

        #endregion


        #region  EmployeeEndDate


        /// <summary>
        /// The EndDate group has only this read method: there is no count, save or bulk save for it
        /// here.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Report, EntityType = EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmployeeEndDate> EmployeeGetListForEndDate(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var lDalnoroEntities = new DalnoroEntities())
            {
                using (var lEmployeeComponent = new EmployeeComponent(lDalnoroEntities, GetSharedParameters()))
                {
                    // Maps business EmployeeEndDate items to DtoEmployeeEndDate. The component's
                    // list is the only data source, with no further filtering here.
                    return AutoMapperProvider.MapperProvider.Map<List<Dalnoro.Business.Dalnoro.Dto.EmployeeEndDate>, List<Dalnoro.SharedConcepts.Dto.DtoEmployeeEndDate>>(lEmployeeComponent.EmployeeGetListForEndDate(predicate.Cast<Dalnoro.Data.ViewEmployee>()));
                }
            }
        }

        #endregion


    }
}
