/*
 * Serves service calls about employee templates, device IPs and attendance data by opening
 * database contexts for each call and passing the work to business components. Each method creates
 * a DalnoroEntities context, and where needed a SelfEntities context, builds a component from them
 * plus GetSharedParameters(), and returns the component's result. The using blocks dispose the
 * component and contexts when the call ends, so nothing is kept between calls. Incoming DTOs and
 * predicates are mapped or cast to entity types first, and nullable DateTime arguments are turned
 * into nullable PersianDateTime values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using AutoMapper;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.SelfDto;
using ServiceShared.WcfCustomization;
using MD.PersianDateTime;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;

namespace Dalnoro.Service
{
    public partial class SelfService : ISelfService
    {
        #region Device
        /// <summary>
        /// Counts templates for the employees the predicate selects, narrowed by producer, enroll
        /// type and enroll standard.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmployeeTemplateGetCountForDevice(ServicePredicateBuilder<DtoSelfEmployee> predicate, ProducerEnumeration producer, EnrollTypeEnumeration enrollType, EnrollStandardEnumeration enrollStandard)
        {
            // The predicate is validated before any context is created, so this check runs without
            // opening a database connection.
            predicate.ValidatePredicate();

            using (var entity = new DalnoroEntities())
            using (var selfEntity = new SelfEntities())
            using (var component = new SelfEmployeeComponent(selfEntity, entity,GetSharedParameters()))
            {
                // Cast retargets the DTO-typed predicate to SelfEmployee, the entity type the
                // component queries against.
                return component.GetEmployeeTemplateCount(predicate.Cast<SelfEmployee>(), producer, enrollType, enrollStandard);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public void EmployeeTemplateSave(List<DtoSelfEmployeeTemplate> entitiesForSave)
        {
            using (var entity = new DalnoroEntities())
            using (var selfEntity = new SelfEntities())
            using (var component = new SelfEmployeeComponent(selfEntity, entity, GetSharedParameters()))
            {
                // AutoMapper converts the whole list in one call, and the component saves the
                // mapped entities with access to both contexts.
                component.Save(Mapper.Map<List<DtoSelfEmployeeTemplate>, List<SelfEmployeeTemplate>>(entitiesForSave));
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoEmployeeNextAndPrevious EmployeeGetNextAndPrevious(int currentEmployeeNumber, EmployeeSortEnumeration sortField)
        {
            // Only the Dalnoro context is needed here because EmployeeComponent is built from a
            // single context.
            using (var entity = new DalnoroEntities())
            using (var component = new EmployeeComponent(entity, GetSharedParameters()))
            {
                // Finds the employees just before and after currentEmployeeNumber in the order set
                // by sortField, with the None filter type, then maps the result to its DTO.
                return
                    Mapper.Map<EmployeeNextAndPrevious,
                        DtoEmployeeNextAndPrevious>(component.GetEmployeeNumberByEmployeeSortField(
                            currentEmployeeNumber, sortField, EmployeeNextAndPreviousFilterType.None));
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoTemplateSummery> EmployeeTemplateSummeryDetail(List<int> employeeNumbers)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            using (var selfEntities = new SelfEntities())
            using (var component = new EmployeeComponent(dalnoroEntities, GetSharedParameters()))
            {
                // Builds summaries only for the given employee numbers, using the
                // HaveTemplateInSelf filter; the result already has the DTO type, so no mapping is
                // needed.
                return component.GetEmployeeTemplateSummery(employeeNumbers,
                    DtoTemplateSummeryFilterEnumeration.HaveTemplateInSelf);
            }
        }

        [ApplicationAndUserInformationRequired]
        public bool DeviceIpExistInAttendance(string ip)
        {
            // Builds a single criterion that selects devices whose DeviceIp equals the given ip.
            var predicate=new ServicePredicateBuilder<Device>().And(new Criteria<Device>()
                .And<string>(d => d.DeviceIp, OperatorEnum.Equal, ip));

            using (var entity = new DalnoroEntities())
            using (var component = new DeviceComponent(entity, GetSharedParameters()))
            {
                // Any count above zero gives true, so several devices sharing the IP still count
                // as a match.
                return component.Count(predicate)>0;
            }
        }
        #endregion

        #region DataOrganizer
        [ApplicationAndUserInformationRequired]
        public List<DtoCheckSelfDataFile> DataOrganizerBatchCheckForShift(List<DtoCheckSelfDataFile> entities)
        {
            using (var entity = new DalnoroEntities())
            using (var selfEntity = new SelfEntities())
            using (var component = new SelfDataOrganizerComponent(selfEntity,entity ,GetSharedParameters()))
            {
                // The submitted data-file entries are checked against shift data, and the
                // component returns the resulting list.
                return component.CheckDataFilesForShift(entities);
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoCheckSelfDataFile> DataOrganizerCheckHozourByDataFileCount(List<DtoCheckSelfDataFile> entities)
        {
            using (var entity = new DalnoroEntities())
            using (var selfEntity = new SelfEntities())
            using (var component = new SelfDataOrganizerComponent(selfEntity, entity, GetSharedParameters()))
            {
                // The same list shape is checked against attendance data by data-file count
                // instead of by shift.
                return component.DataOrganizerCheckHozourByDataFileCount(entities);
            }
        }

        [ApplicationAndUserInformationRequired]
        public int DataOrganizerHozourTimeAtDate(int employeeNumber, DateTime? date)
        {
            using (var entity = new DalnoroEntities())
            using (var selfEntity = new SelfEntities())
            using (var component = new SelfDataOrganizerComponent(selfEntity, entity, GetSharedParameters()))
            {
                // A null date passes through as null; otherwise it is converted with
                // PersianDateTime.Parse. The explicit nullable cast gives both branches of the
                // conditional the same type.
                return component.DataOrganizerHozourTimeAtDate(employeeNumber,
                    date == null ? (PersianDateTime?) null : PersianDateTime.Parse(date.Value));
            }
        }

        [ApplicationAndUserInformationRequired]
        public int DataOrganizerGetShiftAtDateTime(int employeeNumber, DateTime? date)
        {
            using (var entity = new DalnoroEntities())
            using (var selfEntity = new SelfEntities())
            using (var component = new SelfDataOrganizerComponent(selfEntity, entity, GetSharedParameters()))
            {
                // Converts the date the same way, then asks for the shift number the employee has
                // at that moment.
                return component.DataOrganizerGetShiftAtDateTime(employeeNumber,
                    date == null ? (PersianDateTime?) null : PersianDateTime.Parse(date.Value));
            }
        }

        [ApplicationAndUserInformationRequired]
        public DtoSelfDataOrganizerEmployeeShiftInfoInSpecificDateTime
            DataOrganizerGetPersonnelShiftAtSpecificDateAndTime(int employeeNumber,
                DateTime? date)
        {
            using (var entity = new DalnoroEntities())

            using (var selfEntity = new SelfEntities())
            using (var component = new SelfDataOrganizerComponent(selfEntity, entity, GetSharedParameters()))
            {
                // Besides the converted date, this passes PersianDateTime.Now, so the result also
                // depends on the server's current time, unlike the other date lookups here.
                return component.DataOrganizerGetPersonnelShiftAtSpecificDateAndTime(employeeNumber,
                    date == null ? (PersianDateTime?) null : PersianDateTime.Parse(date.Value), PersianDateTime.Now);

            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoSelfShiftAndMorInDateInfoResult> DataOrganizerGetPersonnelShiftAndDailyPermitAtDateTime(int empNo, List<DtoSelfCheckShiftAndMorInDate> checkShiftAndMorInDates)
        {
            using (var entity = new DalnoroEntities())
            using (var selfEntity = new SelfEntities())
            using (var component = new SelfDataOrganizerComponent(selfEntity, entity, GetSharedParameters()))
            {
                // The employee number and the list of dates to check are passed on unchanged, with
                // no date conversion at this layer.
                return component.DataOrganizerGetPersonnelShiftAndDailyPermitAtDateTime(empNo, checkShiftAndMorInDates);
            }
        }

        [ApplicationAndUserInformationRequired]
        public bool DataOrganizerIsPersonelPresent(int employeeNumber, DateTime? date)
        {
            using (var entity = new DalnoroEntities())
            using (var selfEntity = new SelfEntities())
            using (var component = new SelfDataOrganizerComponent(selfEntity, entity, GetSharedParameters()))
            {
                // A null date passes through as null, as in the other lookups, and the component
                // decides whether the employee counts as present.
                return component.DataOrganizerIsPersonelPresent(employeeNumber,
                     date == null ? (PersianDateTime?)null : PersianDateTime.Parse(date.Value));
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<int> DataOrganizerGetPresentPersonel(DateTime? date)
        {
            using (var entity = new DalnoroEntities())
            using (var selfEntity = new SelfEntities())
            using (var component = new SelfDataOrganizerComponent(selfEntity, entity, GetSharedParameters()))
            {
                // Uses the same null-or-parse conversion with no employee filter, and returns the
                // numbers of all employees the component finds present.
                return component.DataOrganizerGetPresentPersonel(
                     date == null ? (PersianDateTime?)null : PersianDateTime.Parse(date.Value));
            }
        }

        #endregion
    }
}
