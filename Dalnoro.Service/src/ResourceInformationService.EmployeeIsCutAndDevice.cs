/*
 * Serves employee operations for summary lists, the "is cut" and reemployment screens, device
 * assignment and employee file and email details. Every method opens its own DalnoroEntities
 * context, wraps it in an EmployeeComponent built with GetSharedParameters(), delegates the work,
 * and lets both using blocks dispose them when the call returns or throws. Incoming
 * ServicePredicateBuilder filters over Dto types are converted with Cast<T>() to the business or
 * view type the component expects. Results and inputs cross between Dto and business types through
 * AutoMapper's static Mapper, except the file method, which copies fields by hand.
 */
using System.Collections.Generic;
using AutoMapper;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.WcfCustomization;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        /// <summary>
        /// Lists summary rows matching the predicate, which is cast to EmployeeSummaryInformation
        /// and passed along with null for the component's two trailing arguments; the business list
        /// is then mapped to DtoEmployeeSummaryInformation.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.View, EntityType = EntityTypeEnumeration.Employee)]
        [PersianTextRequired]
        public List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilter(
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
        {
            // The check comes before the using blocks, so a null predicate is turned into a
            // service exception with status NullParameterValue without a database context ever
            // being created.
            if (predicate == null)
            {
                throw HandleServiceException(OperationResultStatus.NullParameterValue);
            }

            // The inner using ends first, so the component is disposed before the context it was
            // built on.
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    List<EmployeeSummaryInformation> resultBusiness = employeeComponent.EmployeeGetListItemSummaryInformationWithPredicate(predicate.Cast<EmployeeSummaryInformation>(), null, null);
                    // Mapping happens inside both using blocks, so it runs while the context and
                    // component are still alive.
                    return Mapper.Map<List<EmployeeSummaryInformation>, List<DtoEmployeeSummaryInformation>>(resultBusiness);

                }
            }
        }

        /// <summary>
        /// Lists employees for the is-cut screen: the DtoEmployee predicate is cast to
        /// ViewEmployee, and the component's Business.Dalnoro.Dto.EmployeeIsCut list is mapped to
        /// DtoEmployeeIsCut. Unlike the summary and save methods, no explicit null check is made on
        /// the predicate here.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.View, EntityType = EntityTypeEnumeration.Employee)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeIsCut> EmployeeGetListForIsCut(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // The business type is written with its namespace because Business.Dalnoro.Dto
                    // is not among the using directives; inside namespace Dalnoro.Service,
                    // Business resolves to Dalnoro.Business.
                    return Mapper.Map<List<Business.Dalnoro.Dto.EmployeeIsCut>, List<DtoEmployeeIsCut>>(employeeComponent.EmployeeGetListForIsCut(predicate.Cast<ViewEmployee>()));
                }
            }
        }

        /// <summary>
        /// Counts employees for the is-cut screen, casting the predicate to ViewEmployee just as
        /// EmployeeGetListForIsCut does, so the same caller filter reaches both the count and the
        /// list in the same form.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.View, EntityType = EntityTypeEnumeration.Employee)]
        [PersianTextRequired]
        public int EmployeeGetCountForIsCut(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    return employeeComponent.EmployeeGetCountForIsCut(predicate.Cast<ViewEmployee>());
                }
            }
        }

        /// <summary>
        /// Saves one is-cut record: a null entity is rejected, otherwise it is mapped from
        /// DtoEmployeeIsCut to the business EmployeeIsCut and the component's bool result is
        /// returned unchanged. It is logged as AddOrEdit, not View.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.AddOrEdit, EntityType = EntityTypeEnumeration.Employee)]
        [PersianTextRequired]
        public bool EmployeeSaveForIsCut(DtoEmployeeIsCut entity)
        {
            if (entity == null)
            {
                throw HandleServiceException(OperationResultStatus.NullParameterValue);
            }

            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    return employeeComponent.EmployeeSaveForIsCut(Mapper.Map<DtoEmployeeIsCut, Business.Dalnoro.Dto.EmployeeIsCut>(entity));
                }
            }
        }


        /// <summary>
        /// Lists employees for the reemployment screen, casting the DtoEmployee predicate to
        /// ViewEmployee and mapping the business EmployeeReemployment list to
        /// DtoEmployeeReemployment.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.View, EntityType = EntityTypeEnumeration.Employee)]
        public List<DtoEmployeeReemployment> EmployeeGetListForReemployment(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    return Mapper.Map<List<Business.Dalnoro.Dto.EmployeeReemployment>, List<DtoEmployeeReemployment>>(employeeComponent.EmployeeGetListForReemployment(predicate.Cast<ViewEmployee>()));
                }
            }
        }

        /// <summary>
        /// Returns the reemployment count from the component, using the same ViewEmployee cast as
        /// the matching list method.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.View, EntityType = EntityTypeEnumeration.Employee)]
        public int EmployeeGetCountForReemployment(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    return employeeComponent.EmployeeGetCountForReemployment(predicate.Cast<ViewEmployee>());
                }
            }
        }


        /// <summary>
        /// Saves one reemployment record after rejecting null, mapping DtoEmployeeReemployment to
        /// the business type first. Of the methods here, it carries no PersianTextRequired
        /// attribute.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.AddOrEdit, EntityType = EntityTypeEnumeration.Employee)]
        public bool EmployeeSaveForReemployment(DtoEmployeeReemployment entity)
        {
            if (entity == null)
            {
                throw HandleServiceException(OperationResultStatus.NullParameterValue);
            }

            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    return employeeComponent.EmployeeSaveForReemployment(Mapper.Map<DtoEmployeeReemployment, Business.Dalnoro.Dto.EmployeeReemployment>(entity));
                }
            }
        }

        /// <summary>
        /// Lists employees for device template work. The three enumeration arguments go to the
        /// component unchanged alongside the cast predicate. The component returns
        /// EmployeeSummaryInformation rows, which are mapped to DtoEmployeeDevice, so the mapper
        /// configuration must define that source and target pair.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.View, EntityType = EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmployeeDevice> EmployeeGetListForDeviceForTemplate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, ProducerEnumeration producer, EnrollTypeEnumeration enrollType, EnrollStandardEnumeration enrollStandard)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    return Mapper.Map<List<EmployeeSummaryInformation>, List<DtoEmployeeDevice>>(employeeComponent.EmployeeGetListForDeviceForTemplate(predicate.Cast<EmployeeSummaryInformation>(), producer, enrollType, enrollStandard));
                }
            }
        }

        /// <summary>
        /// Counts the same set as EmployeeGetListForDeviceForTemplate; the caller must pass the
        /// same predicate and the same producer, enrollType and enrollStandard for the count to
        /// match the list.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.View, EntityType = EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmployeeGetCountForDeviceForTemplate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, ProducerEnumeration producer, EnrollTypeEnumeration enrollType, EnrollStandardEnumeration enrollStandard)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    return employeeComponent.EmployeeGetCountForDeviceForTemplate(predicate.Cast<EmployeeSummaryInformation>(), producer, enrollType, enrollStandard);
                }
            }
        }

        /// <summary>
        /// Lists employees for device assignment without the enrollment filters, mapping
        /// EmployeeSummaryInformation rows to DtoEmployeeDevice as the template variant does.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.View, EntityType = EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmployeeDevice> EmployeeGetListForDevice(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    return Mapper.Map<List<EmployeeSummaryInformation>, List<DtoEmployeeDevice>>(employeeComponent.EmployeeGetListForDevice(predicate.Cast<EmployeeSummaryInformation>()));
                }
            }
        }

        /// <summary>
        /// Counts employees for device assignment with the same EmployeeSummaryInformation cast as
        /// EmployeeGetListForDevice.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.View, EntityType = EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmployeeGetCountForDevice(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    return employeeComponent.EmployeeGetCountForDevice(predicate.Cast<EmployeeSummaryInformation>());
                }
            }
        }

        /// <summary>
        /// Saves a batch of device assignments. Only a null list is rejected here; an empty list,
        /// or a list holding null items, is mapped and handed to the component as it is.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.AddOrEdit, EntityType = EntityTypeEnumeration.Employee)]
        public bool EmployeeSaveForDevice(List<DtoEmployeeDevice> itemsForSave)
        {
            if (itemsForSave == null)
            {
                throw HandleServiceException(OperationResultStatus.NullParameterValue);
            }

            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // The whole list is mapped in one call to
                    // List<Business.Dalnoro.Dto.EmployeeDevice>, and the component receives every
                    // item in a single save.
                    return employeeComponent.EmployeeSaveForDevice(Mapper.Map<List<DtoEmployeeDevice>, List<Business.Dalnoro.Dto.EmployeeDevice>>(itemsForSave));
                }
            }
        }

        /// <summary>
        /// Applies one set of field updates to every employee matched by the predicate. The
        /// field-name and value pairs are passed through without mapping or checks, so their names
        /// and value types must suit what the component expects. No null check is made on either
        /// argument here.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.AddOrEdit, EntityType = EntityTypeEnumeration.Employee)]
        [PersianTextRequired]
        public bool EmployeeBulkSaveForDevice(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    return employeeComponent.EmployeeBulkSaveForDevice(predicate.Cast<EmployeeSummaryInformation>(), fieldAndValueForUpdate);
                }
            }
        }


        /// <summary>
        /// Returns an employee's file list and email details for an employee number. The DoLogging
        /// attribute records it with EntityType CourseTerm, while the other methods use Employee.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.View, EntityType = EntityTypeEnumeration.CourseTerm)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoEmployeeFileList EmployeeFileGetFilesAndEmailInfo(int employeeNumber)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // The result is read at once on the next lines, so a null return from the
                    // component would raise a NullReferenceException before any Dto is returned.
                    Business.Dalnoro.Dto.EmployeeFileList resultBusiness = employeeComponent.EmployeeFileGetFilesAndEmailInfo(employeeNumber);
                    // The DtoEmployeeFileList is filled by hand with three properties instead of
                    // through Mapper, so a property added to either type is not carried over
                    // unless it is assigned here.
                    DtoEmployeeFileList resultService = new DtoEmployeeFileList();
                    resultService.FileInformationDetailIsComplete = resultBusiness.FileInformationDetailIsComplete;
                    resultService.LastEmailFileInformationDetailCreateTime = resultBusiness.LastEmailFileInformationDetailCreateTime;
                    resultService.FileInformationDetailToEmailList = resultBusiness.FileInformationDetailToEmailList;

                    return resultService;
                }
            }
        }
    }
}
