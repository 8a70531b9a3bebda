/*
 * Exposes employee operations as service calls: an edit, two employee-number lookups, and three
 * parallel groups of list, count and save calls for overs limitation, fix kar and peldavia data.
 * Each operation opens its own DalnoroEntities context, builds an EmployeeComponent on it with the
 * result of GetSharedParameters, hands the work to the component, and disposes both before
 * returning, so calls share no database state. DTO predicates are turned by Cast into predicates
 * over view or entity types before they reach the component. DTO lists are mapped to entity lists
 * and back through AutoMapperProvider.MapperProvider. Every method carries DoLogging with the
 * Employee entity type and a Read or Edit action that matches whether it only reads or also
 * writes.
 */
using System.ServiceModel;
using System.Collections.Generic;

using AutoMapper;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.WcfCustomization;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Service.AutoMapper;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        #region کارکنان

        #region کارکنان-اصلاح
        /// <summary>
        /// Stores an employee in one of two ways, chosen by logId: with a value, the DTO becomes a
        /// ViewLogEmployee sent to SaveLog; without one, it becomes an Employee sent to Save. For
        /// example, logId 5 produces a log object tagged with 5, and Save is never called.
        /// </summary>
        [PersianTextRequiredAttribute]
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Employee, ActionType = ActionTypeEnumeration.Edit)]
        [ApplicationAndUserInformationRequired]
        public void EmployeeEdit(DtoEmployee entity, int? logId)
        {
            // A null entity is reported through HandleServiceException with a Fail status before
            // any context is opened.
            if (entity == null)
            {
                throw HandleServiceException(OperationResultStatus.Fail);
            }

            // This runs before either branch maps the entity, so both the log object and the
            // Employee are mapped from the DTO after its captcha and token information is removed.
            entity.RemoveCaptchaAndTokenInformation();

            // The context and the component are created for this call only and disposed in reverse
            // order when the blocks end, including when Save or SaveLog throws.
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dalnoroEntities, GetSharedParameters()))
                {
                    // Any value, zero included, takes the log path; only a null logId reaches the
                    // regular save.
                    if (logId.HasValue)
                    {
                        var viewLogEmployee = AutoMapperProvider.MapperProvider.Map<DtoEmployee, ViewLogEmployee>(entity);
                        // The caller's log id is set on the mapped object before it is handed to
                        // SaveLog.
                        viewLogEmployee.SetLogInformation(logId.Value);
                        employeeComponent.SaveLog(viewLogEmployee);
                    }
                    else
                    {
                        // The entity's approved information is read and passed back into the
                        // override step on the same DTO before mapping. Only the regular save does
                        // this; the log branch maps the entity without it.
                        entity.OverrideApprovedInformationPropertyValues(entity.GetApprovedInformation());
                        employeeComponent.Save(AutoMapperProvider.MapperProvider.Map<DtoEmployee, Employee>(entity));
                    }
                }
            }
        }

        #endregion

        #region کارکنان-پیداکردن با شماره پرسنلی
        /// <summary>
        /// Returns the component's integer list for employees matching the predicate. The DTO
        /// predicate is cast to one over ViewEmployee, so the component filters that view.
        /// </summary>
        [PersianTextRequiredAttribute]
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Employee, ActionType = ActionTypeEnumeration.Read)]
        [ApplicationAndUserInformationRequired]
        public List<int> EmployeeGetListForEmployeeNumber(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            // A null predicate is refused with a Fail status before any context is opened.
            if (predicate == null)
            {
                throw HandleServiceException(OperationResultStatus.Fail);
            }

            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dalnoroEntities, GetSharedParameters()))
                {
                    return employeeComponent.EmployeeGetListForEmployeeNumber(predicate.Cast<ViewEmployee>());
                }
            }
        }

        #endregion

        #region کارکنان-پیدا کردن با شماره پرسنلی و آنچه
        /// <summary>
        /// Same flow as the lookup above, but the predicate is written against
        /// DtoEmployeeSummaryInformation and cast to EmployeeSummaryInformation. Filters therefore
        /// run over summary fields, not ViewEmployee.
        /// </summary>
        [PersianTextRequiredAttribute]
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Employee, ActionType = ActionTypeEnumeration.Read)]
        [ApplicationAndUserInformationRequired]
        public List<int> EmployeeGetListEmployeeNumberWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
        {
            if (predicate == null)
            {
                throw HandleServiceException(OperationResultStatus.Fail);
            }

            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dalnoroEntities, GetSharedParameters()))
                {
                    return employeeComponent.EmployeeGetListEmployeeNumberWithSummaryPredicate(predicate.Cast<EmployeeSummaryInformation>());
                }
            }
        }

        #endregion

        #region کارکنان- محدودیت اضافه کاری

        /// <summary>
        /// Reads overs-limitation rows for the employees the predicate selects and maps the
        /// component's EmployeeOversLimitation list to DTOs. The mapping runs inside the using
        /// blocks while the context is still open; moved after them, it would run against a
        /// disposed context.
        /// </summary>
        [PersianTextRequiredAttribute]
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Employee, ActionType = ActionTypeEnumeration.Read)]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeOversLimitation> EmployeeGetListForOversLimitation(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dalnoroEntities, GetSharedParameters()))
                {
                    return AutoMapperProvider.MapperProvider.Map<List<EmployeeOversLimitation>, List<DtoEmployeeOversLimitation>>(employeeComponent.EmployeeGetListForOversLimitation(predicate.Cast<ViewEmployee>()));
                }
            }
        }

        /// <summary>
        /// Uses the same ViewEmployee cast as the list call and returns the component's count
        /// unchanged, so the total and the list are filtered alike.
        /// </summary>
        [PersianTextRequiredAttribute]
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Employee, ActionType = ActionTypeEnumeration.Read)]
        [ApplicationAndUserInformationRequired]
        public int EmployeeGetCountForOversLimitation(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dalnoroEntities, GetSharedParameters()))
                {
                    return employeeComponent.EmployeeGetCountForOversLimitation(predicate.Cast<ViewEmployee>());
                }
            }
        }

        /// <summary>
        /// Maps each DTO to EmployeeOversLimitation and returns the component's flag as is. An
        /// empty list is mapped and passed on like any other; only null is refused.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Employee, ActionType = ActionTypeEnumeration.Edit)]
        [ApplicationAndUserInformationRequired]
        public bool EmployeeSaveForOversLimitation(List<DtoEmployeeOversLimitation> itemsForSave)
        {
            if (itemsForSave == null)
            {
                throw HandleServiceException(OperationResultStatus.Fail);
            }

            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dalnoroEntities, GetSharedParameters()))
                {
                    return employeeComponent.EmployeeSaveForOversLimitation(AutoMapperProvider.MapperProvider.Map<List<DtoEmployeeOversLimitation>, List<EmployeeOversLimitation>>(itemsForSave));
                }
            }
        }

        /// <summary>
        /// Sends one set of field and value pairs to the component for the employees the predicate
        /// selects. No DTOs are mapped here: the predicate is cast to ViewEmployee and the pairs
        /// pass through as given.
        /// </summary>
        [PersianTextRequiredAttribute]
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Employee, ActionType = ActionTypeEnumeration.Edit)]
        [ApplicationAndUserInformationRequired]
        public bool EmployeeBulkSaveForOversLimitation(ServicePredicateBuilder<DtoEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dalnoroEntities, GetSharedParameters()))
                {
                    return employeeComponent.EmployeeBulkSaveForOversLimitation(predicate.Cast<ViewEmployee>(), fieldAndValueForUpdate);
                }
            }
        }

        #endregion

        #region کارکنان - فیش کار
        /// <summary>
        /// Reads fix kar rows for the selected employees and maps the EmployeeFixKar list to DTOs
        /// before the context is disposed.
        /// </summary>
        [PersianTextRequiredAttribute]
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Employee, ActionType = ActionTypeEnumeration.Read)]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeFixKar> EmployeeGetListForFixKar(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dalnoroEntities, GetSharedParameters()))
                {
                    return AutoMapperProvider.MapperProvider.Map<List<EmployeeFixKar>, List<DtoEmployeeFixKar>>(employeeComponent.EmployeeGetListForFixKar(predicate.Cast<ViewEmployee>()));
                }
            }
        }

        /// <summary>
        /// Counts with the same ViewEmployee predicate as EmployeeGetListForFixKar and returns the
        /// component's number as is.
        /// </summary>
        [PersianTextRequiredAttribute]
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Employee, ActionType = ActionTypeEnumeration.Read)]
        [ApplicationAndUserInformationRequired]
        public int EmployeeGetCountForFixKar(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dalnoroEntities, GetSharedParameters()))
                {
                    return employeeComponent.EmployeeGetCountForFixKar(predicate.Cast<ViewEmployee>());
                }
            }
        }

        /// <summary>
        /// Maps the DTOs to EmployeeFixKar items in list order and returns the component's save
        /// flag.
        /// </summary>
        [PersianTextRequiredAttribute]
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Employee, ActionType = ActionTypeEnumeration.Edit)]
        [ApplicationAndUserInformationRequired]
        public bool EmployeeSaveForFixKar(List<DtoEmployeeFixKar> itemsForSave)
        {
            // Null is refused before mapping, since the mapped list is what the component
            // receives.
            if (itemsForSave == null)
            {
                throw HandleServiceException(OperationResultStatus.Fail);
            }

            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dalnoroEntities, GetSharedParameters()))
                {
                    return employeeComponent.EmployeeSaveForFixKar(AutoMapperProvider.MapperProvider.Map<List<DtoEmployeeFixKar>, List<EmployeeFixKar>>(itemsForSave));
                }
            }
        }

        /// <summary>
        /// A predicate-driven update: the selected employees receive the given field and value
        /// pairs, passed through unmapped.
        /// </summary>
        [PersianTextRequiredAttribute]
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Employee, ActionType = ActionTypeEnumeration.Edit)]
        [ApplicationAndUserInformationRequired]
        public bool EmployeeBulkSaveForFixKar(ServicePredicateBuilder<DtoEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dalnoroEntities, GetSharedParameters()))
                {
                    return employeeComponent.EmployeeBulkSaveForFixKar(predicate.Cast<ViewEmployee>(), fieldAndValueForUpdate);
                }
            }
        }

        #endregion

        #region کارکنان - نوبت بندی اداری
        /// <summary>
        /// Reads peldavia rows for the selected employees and maps the EmployeePeldavia list to
        /// DTOs while the context is still open.
        /// </summary>
        [PersianTextRequiredAttribute]
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Employee, ActionType = ActionTypeEnumeration.Read)]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeePeldavia> EmployeeGetListForPeldavia(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dalnoroEntities, GetSharedParameters()))
                {
                    return AutoMapperProvider.MapperProvider.Map<List<EmployeePeldavia>, List<DtoEmployeePeldavia>>(employeeComponent.EmployeeGetListForPeldavia(predicate.Cast<ViewEmployee>()));
                }
            }
        }

        /// <summary>
        /// Looks up history for one employee by number rather than by predicate. The
        /// EmployeePeldaviaHistory list is mapped to DTOs inside the using blocks.
        /// </summary>
        [PersianTextRequiredAttribute]
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Employee, ActionType = ActionTypeEnumeration.Read)]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeePeldaviaHistory> EmployeeGetPeldaviaHistory(int employeeNumber)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dalnoroEntities, GetSharedParameters()))
                {
                    return AutoMapperProvider.MapperProvider.Map<List<EmployeePeldaviaHistory>, List<DtoEmployeePeldaviaHistory>>(employeeComponent.EmployeeGetPeldaviaHistory(employeeNumber));
                }
            }
        }

        /// <summary>
        /// Returns the component's count for the same cast predicate that
        /// EmployeeGetListForPeldavia uses.
        /// </summary>
        [PersianTextRequiredAttribute]
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Employee, ActionType = ActionTypeEnumeration.Read)]
        [ApplicationAndUserInformationRequired]
        public int EmployeeGetCountForPeldavia(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dalnoroEntities, GetSharedParameters()))
                {
                    return employeeComponent.EmployeeGetCountForPeldavia(predicate.Cast<ViewEmployee>());
                }
            }
        }

        /// <summary>
        /// Maps the DTOs to EmployeePeldavia items and returns whatever flag the component reports
        /// for the save.
        /// </summary>
        [PersianTextRequiredAttribute]
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.Employee, ActionType = ActionTypeEnumeration.Edit)]
        [ApplicationAndUserInformationRequired]
        public bool EmployeeSaveForPeldavia(List<DtoEmployeePeldavia> itemsForSave)
        {
            // A null list is reported through HandleServiceException, so the mapper and the
            // component never see it.
            if (itemsForSave == null)
            {
                throw HandleServiceException(OperationResultStatus.Fail);
            }

            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dalnoroEntities, GetSharedParameters()))
                {
                    return employeeComponent.EmployeeSaveForPeldavia(AutoMapperProvider.MapperProvider.Map<List<DtoEmployeePeldavia>, List<EmployeePeldavia>>(itemsForSave));
                }
            }
        }
        #endregion
        #endregion
    }
}
