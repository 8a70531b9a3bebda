/*
 * Each public method is a service operation that opens its own dalnoro and self entity contexts,
 * builds one business component over both plus GetSharedParameters(), makes a single call on it
 * and disposes it in a finally block before the contexts close. Template operations validate and
 * cast a predicate or map DTOs through dalnoroDataMapper, while organizer operations turn a
 * nullable DateTime into a nullable PersianDateTime first. Every call builds its own contexts and
 * component, so none of them outlives the call.
 */
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Self.ZaltaVelEntityComponent;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.ServiceShared;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.SelfDefinitions;
using Dalnoro.SharedConcepts.SelfDto;
using MD.PersianDateTime;
using ServiceShared.WcfCustomization;
using System.Collections.Generic;
using System.ServiceModel;

namespace Dalnoro.Service
{
    public partial class ZaltaVelSelfService : ISelfService
    {
        #region EmployeeTemplate
        /// <summary>
        /// Lists employees matching the predicate for a device described by producer, enroll type
        /// and enroll standard, mapped from business objects to DTOs.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoSelfEmployeeDevice> EmployeeTemplateGetListForDevice(ServicePredicateBuilder<DtoSelfEmployee> predicate,
            ProducerEnumeration producer, EnrollTypeEnumeration enrollType, EnrollStandardEnumeration enrollStandard)
        {
            // Validation runs before the DtoSelfEmployee predicate is cast to a Data.SelfEmployee
            // predicate, and before either context is created.
            predicate.ValidatePredicate();
            // The dalnoro context is opened before the self context. The using blocks therefore
            // dispose the self context first and the dalnoro context last.
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            {
                // The component holds both contexts, so it has to be disposed while they are still
                // open; the finally block below does that before the using blocks end.
                var zaltaVelSelfEmployeeDeviceComponent = new ZaltaVelSelfEmployeeComponent
                    (selfContext, dalnoroContext, GetSharedParameters());
                try
                {
                    // The component returns Business.Self.Dto.SelfEmployeeDevice objects, and the
                    // mapper turns the whole list into DTOs inside the try, so the mapping
                    // finishes before the component is disposed.
                    return dalnoroDataMapper.Map<List<Business.Self.Dto.SelfEmployeeDevice>, List<DtoSelfEmployeeDevice>>
                        (zaltaVelSelfEmployeeDeviceComponent.GetEmployeeListForDevice(predicate.Cast<Data.SelfEmployee>(), producer, enrollType, enrollStandard));
                }
                finally
                {
                    // Runs whether the query or the mapping succeeds or throws, and always before
                    // the self and dalnoro contexts are disposed.
                    zaltaVelSelfEmployeeDeviceComponent.Dispose();
                }
            }
        }

        /// <summary>
        /// Takes the same four arguments as EmployeeTemplateGetListForDevice but calls
        /// GetEmployeeCountForDevice, and returns the int unchanged with no mapping step.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int EmployeeTemplateGetCountForDevice(ServicePredicateBuilder<DtoSelfEmployee> predicate,
            ProducerEnumeration producer, EnrollTypeEnumeration enrollType, EnrollStandardEnumeration enrollStandard)
        {
            // The same validation as the list method, done before the cast and before any context
            // is opened.
            predicate.ValidatePredicate();
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            {
                // Only one component exists per call; it is created after both contexts and
                // disposed before them.
                var zaltaVelSelfEmployeeDeviceComponent = new ZaltaVelSelfEmployeeComponent
                    (selfContext, dalnoroContext, GetSharedParameters());
                try
                {
                    return zaltaVelSelfEmployeeDeviceComponent.GetEmployeeCountForDevice(predicate.Cast<Data.SelfEmployee>(), producer, enrollType, enrollStandard);
                }
                finally
                {
                    zaltaVelSelfEmployeeDeviceComponent.Dispose();
                }
            }

        }

        /// <summary>
        /// Maps each DtoSelfEmployeeTemplate to a Data.SelfEmployeeTemplate and passes the whole
        /// list in one SetEmployeeTemplateList call; unlike the device queries, there is no
        /// predicate to validate.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public void EmployeeTemplateSave(List<DtoSelfEmployeeTemplate> entitiesForSave)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            {
                var zaltaVelSelfEmployeeComponent = new ZaltaVelSelfEmployeeComponent
                    (selfContext, dalnoroContext, GetSharedParameters());
                try
                {
                    // No save is called on either context here, so any persisting happens inside
                    // SetEmployeeTemplateList before the component and contexts are disposed.
                    zaltaVelSelfEmployeeComponent.SetEmployeeTemplateList(dalnoroDataMapper.Map<List<DtoSelfEmployeeTemplate>, List<Data.SelfEmployeeTemplate>>(entitiesForSave));
                }
                finally
                {
                    zaltaVelSelfEmployeeComponent.Dispose();
                }
            }
        }

        /// <summary>
        /// Passes the employee numbers straight to the component and returns its summaries without
        /// mapping; unlike the three methods above it has no PersianTextRequired attribute.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<DtoTemplateSummery> EmployeeTemplateSummeryDetail(List<int> employeeNumbers)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            {
                var zaltaVelSelfEmployeeComponent = new ZaltaVelSelfEmployeeComponent
                    (selfContext, dalnoroContext, GetSharedParameters());
                try
                {
                    // The component already returns List<DtoTemplateSummery>, so no mapper call is
                    // needed.
                    return zaltaVelSelfEmployeeComponent.EmployeeTemplateSummeryDetail(employeeNumbers);
                }
                finally
                {
                    zaltaVelSelfEmployeeComponent.Dispose();
                }
            }
        }

        #endregion EmployeeTemplate

        #region Device       
        /// <summary>
        /// Uses the device component rather than the employee component, but builds it from the
        /// same two contexts and shared parameters.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool DeviceIpExistInAttendance(string ip)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            {
                var zaltaVelSelfDeviceComponent = new ZaltaVelSelfDeviceComponent
                    (selfContext, dalnoroContext, GetSharedParameters());
                try
                {
                    // The ip string is passed unchanged, with no trimming or format check in this
                    // method.
                    return zaltaVelSelfDeviceComponent.IPExistsInAttendance(ip);
                }
                finally
                {
                    zaltaVelSelfDeviceComponent.Dispose();
                }
            }
        }
        #endregion Device

        #region Organizer
        /// <summary>
        /// Sends a batch of DtoCheckSelfDataFile items to BatchCheckForShift and returns the list
        /// the component gives back, of the same DTO type.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<DtoCheckSelfDataFile> DataOrganizerBatchCheckForShift(List<DtoCheckSelfDataFile> entities)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            {
                var zaltaVelSelfOrganizerComponent = new ZaltaVelSelfOrganizerComponent
                    (selfContext, dalnoroContext, GetSharedParameters());
                try
                {
                    return zaltaVelSelfOrganizerComponent.BatchCheckForShift(entities);
                }
                finally
                {
                    zaltaVelSelfOrganizerComponent.Dispose();
                }
            }
        }

        /// <summary>
        /// Same shape as the shift batch check, but delegates to
        /// BatchCheckForHozourByDataFileCount.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<DtoCheckSelfDataFile> DataOrganizerCheckHozourByDataFileCount(List<DtoCheckSelfDataFile> entities)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            {
                var zaltaVelSelfOrganizerComponent = new ZaltaVelSelfOrganizerComponent
                    (selfContext, dalnoroContext, GetSharedParameters());
                try
                {
                    return zaltaVelSelfOrganizerComponent.BatchCheckForHozourByDataFileCount(entities);
                }
                finally
                {
                    zaltaVelSelfOrganizerComponent.Dispose();
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        public int DataOrganizerHozourTimeAtDate(int employeeNumber, System.DateTime? date)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Returns the int the organizer component gives for the employee's shift at the given
        /// moment, after converting the date.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public int DataOrganizerGetShiftAtDateTime(int employeeNumber, System.DateTime? date)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            {
                var zaltaVelSelfOrganizerComponent = new ZaltaVelSelfOrganizerComponent
                    (selfContext, dalnoroContext, GetSharedParameters());
                try
                {
                    // A null date stays null and a value is wrapped in a PersianDateTime; the
                    // (PersianDateTime?) cast gives both branches of the conditional one type. For
                    // example, date = null calls GetShiftAtDateTime(employeeNumber, null).
                    return zaltaVelSelfOrganizerComponent.GetShiftAtDateTime(employeeNumber, date != null ? new PersianDateTime(date.Value) : (PersianDateTime?)null);
                }
                finally
                {
                    zaltaVelSelfOrganizerComponent.Dispose();
                }
            }
        }

        /// <summary>
        /// Like DataOrganizerGetShiftAtDateTime, but returns a shift-info DTO and also needs the
        /// caller's culture.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public DtoSelfDataOrganizerEmployeeShiftInfoInSpecificDateTime DataOrganizerGetPersonnelShiftAtSpecificDateAndTime(int employeeNumber, System.DateTime? date)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            {
                var zaltaVelSelfOrganizerComponent = new ZaltaVelSelfOrganizerComponent
                    (selfContext, dalnoroContext, GetSharedParameters());
                try
                {
                    // The current user's culture is taken from DalnoroUserPrincipal and passed to the
                    // component alongside the converted date.
                    return zaltaVelSelfOrganizerComponent.GetPersonnelShiftAtSpecificDateAndTime(employeeNumber, date != null ? new PersianDateTime(date.Value) : (PersianDateTime?)null, DalnoroUserPrincipal.Current.UserCultureInfo);
                }
                finally
                {
                    zaltaVelSelfOrganizerComponent.Dispose();
                }
            }
        }

        /// <summary>
        /// Unlike its sibling organizer methods, this one takes no DateTime; the list of shift and
        /// permit checks is passed unconverted together with empNo.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<Dalnoro.SharedConcepts.SelfDto.DtoSelfShiftAndMorInDateInfoResult> DataOrganizerGetPersonnelShiftAndDailyPermitAtDateTime(int empNo, List<SharedConcepts.SelfDto.DtoSelfCheckShiftAndMorInDate> checkShiftAndMorInDates)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            {
                var zaltaVelSelfOrganizerComponent = new ZaltaVelSelfOrganizerComponent
                    (selfContext, dalnoroContext, GetSharedParameters());
                try
                {
                    // The result list comes straight from the component, so how many results match
                    // the input checks is decided there.
                    return zaltaVelSelfOrganizerComponent.GetPersonnelShiftAndDailyPermitAtDateTime(empNo, checkShiftAndMorInDates);
                }
                finally
                {
                    zaltaVelSelfOrganizerComponent.Dispose();
                }
            }
        }

        /// <summary>
        /// Answers whether one employee is present at the given date, converting the date the same
        /// way as the other organizer methods.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool DataOrganizerIsPersonelPresent(int employeeNumber, System.DateTime? date)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            {
                var zaltaVelSelfOrganizerComponent = new ZaltaVelSelfOrganizerComponent
                    (selfContext, dalnoroContext, GetSharedParameters());
                try
                {
                    // A null date reaches IsPersonelPresent as null; a value is wrapped as new
                    // PersianDateTime(date.Value).
                    return zaltaVelSelfOrganizerComponent.IsPersonelPresent(employeeNumber, date != null ? new PersianDateTime(date.Value) : (PersianDateTime?)null);
                }
                finally
                {
                    zaltaVelSelfOrganizerComponent.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns employee numbers rather than a per-employee answer, so only the date is needed.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<int> DataOrganizerGetPresentPersonel(System.DateTime? date)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            {
                var zaltaVelSelfOrganizerComponent = new ZaltaVelSelfOrganizerComponent
                    (selfContext, dalnoroContext, GetSharedParameters());
                try
                {
                    // The date conversion is the same as in the methods above, and a null date is
                    // passed through as null.
                    return zaltaVelSelfOrganizerComponent.GetPresentPersonel(date != null ? new PersianDateTime(date.Value) : (PersianDateTime?)null);
                }
                finally
                {
                    zaltaVelSelfOrganizerComponent.Dispose();
                }
            }
        }

        /// <summary>
        /// Like DataOrganizerIsPersonelPresent, but also passes term and returns a
        /// PersonelByShiftResult instead of a bool.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public PersonelByShiftResult DataOrganizerIsPersonelAllowdByShift(int employeeNumber, System.DateTime? date, int term)
        {
            using (var dalnoroContext = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            {
                var zaltaVelSelfOrganizerComponent = new ZaltaVelSelfOrganizerComponent
                    (selfContext, dalnoroContext, GetSharedParameters());
                try
                {
                    // term is passed through unchanged and only the date is converted before the
                    // call.
                    return zaltaVelSelfOrganizerComponent.IsPersonelAllowdByShift(employeeNumber, date != null ? new PersianDateTime(date.Value) : (PersianDateTime?)null, term);
                }
                finally
                {
                    // Disposal here follows the same order as every operation in this class: the
                    // component first, then the self context, then the dalnoro context.
                    zaltaVelSelfOrganizerComponent.Dispose();
                }
            }
        }
        #endregion Organizer

    }
}
