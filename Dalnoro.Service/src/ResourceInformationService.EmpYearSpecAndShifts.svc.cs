/*
 * Exposes service operations for employee cut histories, extended info images and signatures,
 * yearly spec values and shifts. Every operation follows the same path: open a DalnoroEntities
 * context, wrap it in an EmployeeComponent built with GetSharedParameters, convert the incoming
 * DTOs or predicate to business types, call the component, and map the result back to DTOs through
 * AutoMapper's static Mapper.Instance. The nested using blocks dispose the component before the
 * context, so each call gets a fresh context and nothing is kept between calls. Where an operation
 * checks its input, the check runs before the context is created and throws the exception built by
 * HandleServiceException.
 */
using System.Collections.Generic;
using AutoMapper;
using ServiceShared.WcfCustomization;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using System.ServiceModel;
using Dalnoro.Business.Dalnoro.EntityComponents;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        /// <summary>
        /// Returns the cut history entries for one employee number, mapped from the business DTO
        /// list to the service DTO list. There is no input check, so whatever the component gives
        /// for an unknown number is mapped and returned as is.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true,
            ActionType = ActionTypeEnumeration.Read,
            EntityType = EntityTypeEnumeration.EmployeeIsCutHistories)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmployeeIsCutHistory> EmployeeGetEmploymentIsCutHistory(int employeeNumber)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                // The component receives this same context instance, so the context's lifetime
                // covers the component's whole use and ends when both using blocks exit.
                using (var component = new EmployeeComponent(entities, GetSharedParameters()))
                {
                    // Mapping runs inside both using blocks, so the component's list is read while
                    // the context is still open.
                    return Mapper.Instance.Map<List<Business.Dalnoro.Dto.EmployeeIsCutHistory>, List<DtoEmployeeIsCutHistory>>(
                        component.GetEmploymentIsCutHistory(employeeNumber));
                }
            }
        }

        /// <summary>
        /// Lists extended info rows that match a client-built predicate; Cast turns the predicate
        /// over the service DTO into one over the business EmployeeExtendedInfo type before it
        /// reaches the component.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.EmployeeExtendedInfo)]
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoEmployeeExtendedInfo> EmployeeExtendedInfoGetList(ServicePredicateBuilder<DtoEmployeeExtendedInfo> predicate)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (EmployeeComponent component = new EmployeeComponent(entities, GetSharedParameters()))
                {
                    // ToList materializes the component's sequence here because the mapper is
                    // asked for a List to List conversion.
                    List<EmployeeExtendedInfo> result = component.EmployeeExtendedInfoGetList(predicate.Cast<EmployeeExtendedInfo>()).ToList();
                    return Mapper.Instance.Map<List<EmployeeExtendedInfo>, List<DtoEmployeeExtendedInfo>>(result);
                }
            }
        }

        /// <summary>
        /// Counts extended info rows for a predicate and returns the component's integer directly,
        /// with no mapping step.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.EmployeeExtendedInfo)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmployeeExtendedInfoGetCount(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            // A null predicate is reported as an input validation error, unlike the year spec
            // operations, which report a null argument as having no data for the action.
            if (predicate == null) throw HandleServiceException(OperationResultStatus.ErrorInInputValidation);
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (EmployeeComponent component = new EmployeeComponent(entities, GetSharedParameters()))
                {
                    return component.EmployeeExtendedInfoGetCount(predicate.Cast<EmployeeExtendedInfo>());
                }
            }
        }

        /// <summary>
        /// Saves photos and thumbnails for a batch of employees and returns nothing. The parameter
        /// already uses the name entities, so the context is named entities2.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Save, EntityType = EntityTypeEnumeration.EmployeeExtendedInfo)]
        [ApplicationAndUserInformationRequired]
        public void EmployeeExtendedInfoSaveForImageAndThumbnail(List<DtoEmployeeImageAndThumbnail> entities)
        {
            using (DalnoroEntities entities2 = new DalnoroEntities())
            {
                using (EmployeeComponent component = new EmployeeComponent(entities2, GetSharedParameters()))
                {
                    // Images and thumbnails are mapped to the shared business DTO, not the Dalnoro
                    // one, and are saved together in a single component call.
                    component.EmployeeExtendedInfoSaveForImageAndThumbnail(
                        Mapper.Instance.Map<List<DtoEmployeeImageAndThumbnail>, List<Business.Shared.Dto.EmployeeImageAndThumbnail>>(entities)
                        );
                }
            }
        }

        /// <summary>
        /// Saves signature images for a batch of employees. Like the photo save, it returns
        /// nothing, so the caller learns of a problem only through an exception.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Save, EntityType = EntityTypeEnumeration.EmployeeExtendedInfo)]
        [ApplicationAndUserInformationRequired]
        public void EmployeeExtendedInfoSaveForSignatureImg(List<DtoEmployeeSignatureImg> entities)
        {
            using (DalnoroEntities entities2 = new DalnoroEntities())
            {
                using (EmployeeComponent component = new EmployeeComponent(entities2, GetSharedParameters()))
                {
                    // Signature images use the Dalnoro business DTO and a separate save path from
                    // photos.
                    component.EmployeeExtendedInfoSaveForSignatureImg(
                        Mapper.Instance.Map<List<DtoEmployeeSignatureImg>, List<Business.Dalnoro.Dto.EmployeeSignatureImg>>(entities)
                        );
                }
            }
        }

        /// <summary>
        /// Saves a batch of yearly spec values and returns the list that the component hands back
        /// after the save, mapped back to service DTOs.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Update, EntityType = EntityTypeEnumeration.EmpYearSpecs)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmpYearSpec> EmployeeSaveForEmpYearSpec(List<DtoEmpYearSpec> yearSpecsForSave)
        {
            // A null list is rejected with ThereIsNoDataForThisAction before any other work is
            // done.
            if (yearSpecsForSave == null) throw HandleServiceException(OperationResultStatus.ThereIsNoDataForThisAction);
            // Validate runs on every item before the context is opened, so any rule it enforces is
            // checked before the database is touched.
            yearSpecsForSave.ForEach(x => x.Validate());
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (EmployeeComponent component = new EmployeeComponent(entities, GetSharedParameters()))
                {
                    // This is a round trip: the service DTOs are mapped to EmpYearSpec, passed to
                    // the component, and the component's returned list is mapped back. The caller
                    // therefore receives the component's result rather than its own input.
                    return Mapper.Instance.Map<List<EmpYearSpec>, List<DtoEmpYearSpec>>(
                        component.EmployeeSaveForEmpYearSpec(Mapper.Instance.Map<List<DtoEmpYearSpec>, List<EmpYearSpec>>(yearSpecsForSave))
                        );
                }
            }
        }

        /// <summary>
        /// Builds summary rows for the employees the predicate selects, limited to one spec code
        /// and one Persian year. Here the predicate is cast to ViewEmployee.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.EmpYearSpecs)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmpYearSummaryInformation> EmployeeGetListForEmpYearSpecSummaryInformations(ServicePredicateBuilder<DtoEmployee> predicate, int specCode, int yearPersian)
        {
            // A missing predicate stops the call before a context is created.
            if (predicate == null) throw HandleServiceException(OperationResultStatus.ThereIsNoDataForThisAction);
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (EmployeeComponent component = new EmployeeComponent(entities, GetSharedParameters()))
                {
                    List<Business.Dalnoro.Dto.EmpYearSummaryInformation> result = component.GetEmployeeEmpYearSummaryInformationList(predicate.Cast<ViewEmployee>(), specCode, yearPersian);
                    return Mapper.Instance.Map<List<Business.Dalnoro.Dto.EmpYearSummaryInformation>, List<DtoEmpYearSummaryInformation>>(result);
                }
            }
        }

        /// <summary>
        /// Returns every spec value the component finds for one employee number and Persian year.
        /// Neither argument is checked here.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.EmpYearSpecs)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmpYearSpec> EmployeeGetAllEmpYearSpec(int emp_No, int persianYear)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (EmployeeComponent component = new EmployeeComponent(entities, GetSharedParameters()))
                {
                    return Mapper.Instance.Map<List<EmpYearSpec>, List<DtoEmpYearSpec>>(
                        component.GetAllEmpYearSpec(emp_No, persianYear));
                }
            }
        }

        /// <summary>
        /// Writes one value for a given spec code, Persian year and month to every employee the
        /// predicate selects, and returns the component's boolean result. Unlike the read
        /// operations, the predicate is cast to Employee rather than ViewEmployee.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Save, EntityType = EntityTypeEnumeration.EmpYearSpecs)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool EmployeeBulkSaveForEmpYearSpec(ServicePredicateBuilder<DtoEmployee> predicate, int specCode, int persianYear, int persianMonth, int value)
        {
            if (predicate == null) throw HandleServiceException(OperationResultStatus.ThereIsNoDataForThisAction);
            // ValidateIsNotNull is the predicate type's own check, run after the explicit null
            // test and before the database is touched.
            predicate.ValidateIsNotNull();
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (EmployeeComponent component = new EmployeeComponent(entities, GetSharedParameters()))
                {
                    return component.EmployeeBulkSaveForEmpYearSpec(predicate.Cast<Employee>(), specCode, persianYear, persianMonth, value);
                }
            }
        }

        /// <summary>
        /// Copies the spec values of one spec code from an old year and month to a new year and
        /// month for the employees the predicate selects. All four period numbers are passed to the
        /// component unchecked.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Update, EntityType = EntityTypeEnumeration.EmpYearSpecs)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public void EmployeeCopyEmpYearSpecToNewMonth(ServicePredicateBuilder<DtoEmployee> predicate, int specCode, int oldYear, int oldMonth, int newYear, int newMonth)
        {
            if (predicate == null) throw HandleServiceException(OperationResultStatus.ThereIsNoDataForThisAction);
            predicate.ValidateIsNotNull();
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (EmployeeComponent component = new EmployeeComponent(entities, GetSharedParameters()))
                {
                    component.EmployeeCopyEmpYearSpecToNewMonth(predicate.Cast<ViewEmployee>(), specCode, oldYear, oldMonth, newYear, newMonth);
                }
            }
        }

        /// <summary>
        /// Returns the shift entries of the listed employees between two dates in the component's
        /// standard format.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.EmpShifts)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmpShiftStandardFormat> EmpShiftGetList(List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate, bool checkSecurity = true)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (EmployeeComponent component = new EmployeeComponent(entities, GetSharedParameters()))
                {
                    // Both bounds are converted with ToPersianShortDate before the call because
                    // the component takes Persian date values, not DateTime.
                    var result = component.GetEmpShiftList(employeeNumbers, startDate.ToPersianShortDate(), endDate.ToPersianShortDate(), true);
                    return Mapper.Instance.Map<List<Business.Dalnoro.Dto.EmpShiftStandardFormat>, List<DtoEmpShiftStandardFormat>>(result);
                }
            }
        }

        /// <summary>
        /// Saves a batch of shift entries and returns the component's resulting list, mapped back
        /// to service DTOs in the same round-trip pattern as the yearly spec save.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Update, EntityType = EntityTypeEnumeration.EmpShifts)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmpShiftStandardFormat> EmpShiftSave(List<DtoEmpShiftStandardFormat> allEmpShiftEntries)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (EmployeeComponent component = new EmployeeComponent(entities, GetSharedParameters()))
                {
                    var result = component.EmpShiftSave(Mapper.Instance.Map<List<DtoEmpShiftStandardFormat>, List<Business.Dalnoro.Dto.EmpShiftStandardFormat>>(allEmpShiftEntries));
                    return Mapper.Instance.Map<List<Business.Dalnoro.Dto.EmpShiftStandardFormat>, List<DtoEmpShiftStandardFormat>>(result);
                }
            }
        }

        /// <summary>
        /// Copies shifts to the employees the predicate selects, according to the copy filter, and
        /// returns summary information for the employees in the component's result list.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Update, EntityType = EntityTypeEnumeration.EmpShifts)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmployeeSummaryInformation> EmpShiftCopyForAnother(ServicePredicateBuilder<DtoEmployee> predicate, DtoEmpShiftCopyFilter copyFilter)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (EmployeeComponent component = new EmployeeComponent(entities, GetSharedParameters()))
                {
                    // The filter is mapped to its business DTO and the predicate is cast to
                    // ViewEmployee, and both are passed together in a single component call.
                    var result = component.EmpShiftCopyForAnother(predicate.Cast<ViewEmployee>(), Mapper.Instance.Map<DtoEmpShiftCopyFilter, Business.Dalnoro.Dto.EmpShiftCopyFilter>(copyFilter));
                    return Mapper.Instance.Map<List<EmployeeSummaryInformation>, List<DtoEmployeeSummaryInformation>>(result);
                }
            }
        }
    }
}
