/*
 * Serves employee queries and employee creation for the resource information service. Each method
 * opens its own entity context and wraps it in an EmployeeComponent (plus a ShiftComponent for
 * shift sums) built from GetSharedParameters(). Results are mapped to DTOs through the shared
 * AutoMapper provider. The four work-data queries differ only in the DataOrganizerConfiguration
 * they build, and all of them go through BuildEmployeeWorkInfoList. The shift-sum query repeats
 * the same predicate-to-numbers-to-organizer steps inline. Contexts, components and organizers are
 * disposed before each call returns, so no state carries over between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.WcfCustomization;
using Dalnoro.Service.AutoMapper;
using SharedDto = Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Query, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
        {
            // A null predicate is rejected with InvalidParameters before any context is opened;
            // Cast below would otherwise be called on null.
            if (predicate == null)
            {
                throw HandleServiceException(OperationResultStatus.InvalidParameters);
            }
            using (var context = new Data.DalnoroEntities())
            using (var componentEmployee = new EmployeeComponent(context, GetSharedParameters()))
            {
                // Cast retargets the DTO-typed predicate to the EmployeeSummaryInformation entity
                // so the component can filter at the data level. The returned entity list is then
                // mapped element by element to summary DTOs.
                return
                    AutoMapperProvider.MapperProvider.Map<List<Data.EmployeeSummaryInformation>, List<DtoEmployeeSummaryInformation>>(componentEmployee.GetListSummaryInformation
                        (predicate.Cast<Data.EmployeeSummaryInformation>()));
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Query, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        public DtoEmployeeNextAndPrevious EmployeeGetNextAndPrevious(int currentEmployeeNumber, EmployeeSortEnumeration sortField)
        {
            using (var context = new Data.DalnoroEntities())
            using (var componentEmployee = new EmployeeComponent(context, GetSharedParameters()))
            {
                // The filter type is fixed to All here; the WithFilter variant below is the same
                // call with the caller's filter.
                return AutoMapperProvider.MapperProvider.Map<SharedDto.EmployeeNextAndPrevious, DtoEmployeeNextAndPrevious>(componentEmployee.GetNextAndPreviousEmployeeFromAll(currentEmployeeNumber, sortField, EmployeeNextAndPreviousFilterType.All));
            }
        }


        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Query, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        public DtoEmployeeNextAndPrevious EmployeeGetNextAndPreviousWithFilter(int currentEmployeeNumber, EmployeeSortEnumeration sortField, EmployeeNextAndPreviousFilterType filterType)
        {
            using (var context = new Data.DalnoroEntities())
            using (var componentEmployee = new EmployeeComponent(context, GetSharedParameters()))
            {
                return AutoMapperProvider.MapperProvider.Map<SharedDto.EmployeeNextAndPrevious, DtoEmployeeNextAndPrevious>(componentEmployee.GetNextAndPreviousEmployeeFromAll(currentEmployeeNumber, sortField, filterType));
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Query, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        public List<DtoWorkDataEmployeeWorkInfo> EmployeeGetWorkProgram(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate)
        {
            // Uses the organizer's single-argument configuration, whereas the other work queries
            // spell out every flag.
            return BuildEmployeeWorkInfoList(predicate, startDate, endDate, new DataOrganizerConfiguration(true));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Query, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        public List<DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedData(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate)
        {
            // Every calculation flag is on, the load type is EmployeeFirstLoad and shift-only mode
            // is off.
            var configuration = new DataOrganizerConfiguration(extractEventsAndAllReports: true,calculateWorkSpecifications: true,calculateLeaveSpecification:true,
                calculateOverTime:true, calculateWork:true, loadType:LoadTypeEnumeration.EmployeeFirstLoad,calculateShiftOnly:false);
            return BuildEmployeeWorkInfoList(predicate, startDate, endDate, configuration);
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Query, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        public List<DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate)
        {
            // Identical to EmployeeGetDayRelatedData except that overtime calculation is switched
            // off.
            var configuration = new DataOrganizerConfiguration(extractEventsAndAllReports: true, calculateWorkSpecifications: true, calculateLeaveSpecification: true,
                calculateOverTime: false, calculateWork: true, loadType: LoadTypeEnumeration.EmployeeFirstLoad, calculateShiftOnly: false);

            return BuildEmployeeWorkInfoList(predicate, startDate, endDate, configuration);
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Query, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedDataWithConfig(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate,
            DtoDataOrganizerConfiguration config)
        {
            // The calculation flags are copied from the caller's DTO, but the load type is always
            // EmployeeFirstLoad whatever the caller sends. A null config throws
            // NullReferenceException here, because nothing checks it first.
            var configuration = new DataOrganizerConfiguration(extractEventsAndAllReports: config.ExtractEventsAndAllReports, calculateWorkSpecifications: config.CalculateWorkSpecifications,
                calculateLeaveSpecification: config.CalculateLeaveSpecification,calculateOverTime:config.CalculateOverTime, calculateWork:config.CalculateWork, loadType:LoadTypeEnumeration.EmployeeFirstLoad, calculateShiftOnly:config.CalculateShiftOnly);

            return BuildEmployeeWorkInfoList(predicate, startDate, endDate, configuration);
        }

        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Query, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [PersianTextRequired]
        public DtoSumOfShiftType EmployeeGetShiftTypeSumWithConfig(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate,
            DtoDataOrganizerConfiguration config)
        {
            var configuration = new DataOrganizerConfiguration(extractEventsAndAllReports: config.ExtractEventsAndAllReports, calculateWorkSpecifications: config.CalculateWorkSpecifications,
                calculateLeaveSpecification: config.CalculateLeaveSpecification, calculateOverTime: config.CalculateOverTime, calculateWork: config.CalculateWork, loadType: LoadTypeEnumeration.EmployeeFirstLoad, calculateShiftOnly: config.CalculateShiftOnly);

            using (var context = new Data.DalnoroEntities())
            using (var componentShift = new ShiftComponent(context, GetSharedParameters()))
            using (var componentEmployee = new EmployeeComponent(context, GetSharedParameters()))
            {
                // The employee filter is cast to the ViewEmployee entity and resolved to a list of
                // employee numbers. That list drives both the organizer and the ordering step
                // below.
                var employeeNumbers =
                    componentEmployee.GetEmployeeNumbersWithServicePredicateBuilder(predicate.Cast<Data.ViewEmployee>());

                // .Date drops the time of day, so the organizer works on whole days. For example,
                // a start of 14:30 becomes midnight of the same day.
                using (var organizer = new DataOrganizer(employeeNumbers, ((DateTime)startDate).Date, ((DateTime)endDate).Date, GetSharedParameters(), configuration))
                {
                    // OrganizeData has to run before GetResult, which reads what it produced.
                    organizer.OrganizeData();

                    var result = organizer.GetResult();

                    // Join walks employeeNumbers in order, so results come out in the order the
                    // numbers were resolved. For example, numbers [7, 3] give employee 7's row
                    // first, then employee 3's. Results whose number is not in the list are
                    // dropped, and a number listed twice repeats its row.
                    var list = employeeNumbers.Join(result, i => i, w => w.EmployeeNumber,
                        (i, w) => w).ToList();

                    // Totals are taken over the joined entity list, so only employees matched by
                    // the predicate are counted.
                    var sumStatistics = componentShift.GetShiftSumStatistics(list);

                    return AutoMapperProvider.MapperProvider.Map<SumOfShiftType, DtoSumOfShiftType>(sumStatistics);

                }

            }
        }


        /// <summary>
        /// Shared pipeline for the work-data queries. It resolves employee numbers from the
        /// predicate, runs the organizer over the whole-day range with the given configuration,
        /// maps the results to DTOs, and orders them by the resolved numbers. The context and
        /// component stay open until the organizer has finished, because both share the same using
        /// scope.
        /// </summary>
        private List<DtoWorkDataEmployeeWorkInfo> BuildEmployeeWorkInfoList(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate, DataOrganizerConfiguration configuration)
        {
            using (var context = new Data.DalnoroEntities())
            using (var componentEmployee = new EmployeeComponent(context, GetSharedParameters()))
            {
                var employeeNumbers =
                    componentEmployee.GetEmployeeNumbersWithServicePredicateBuilder(predicate.Cast<Data.ViewEmployee>());

                using (var organizer = new DataOrganizer(employeeNumbers,
                    ((DateTime)startDate).Date, ((DateTime)endDate).Date, GetSharedParameters(), configuration))
                {
                    organizer.OrganizeData();
                    // Mapping happens before the join, so the join below matches on the DTO's
                    // EmployeeNumber rather than on the entity's.
                    var list =
                       AutoMapperProvider.MapperProvider.Map<List<WorkDataEmployeeWorkInfo>, List<DtoWorkDataEmployeeWorkInfo>>(organizer.GetResult().ToList());

                    // Same ordering join as in the shift-sum query: rows follow the order of
                    // employeeNumbers, and unmatched rows are dropped.
                    var list2 = employeeNumbers.Join(list, i => i, w => w.EmployeeNumber,
                        (i, w) => w).ToList();


                    return list2;
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public void EmployeeAdd(DtoEmployee entity)
        {
            // Null is rejected before Validate is called, which would otherwise throw
            // NullReferenceException.
            if (entity == null)
            {
                throw HandleServiceException(OperationResultStatus.InvalidParameters);
            }
            // Validation runs on the DTO before any context is opened, so invalid input never
            // reaches the data layer.
            entity.Validate();
            using (var context = new Data.DalnoroEntities())
            using (var componentEmployee = new EmployeeComponent(context, GetSharedParameters()))
            {
                // CompositePersonTafsiliId is set from CompositePersonId on the DTO before
                // mapping, so the mapped Employee entity carries the same value in both fields.
                entity.CompositePersonTafsiliId = entity.CompositePersonId;
                componentEmployee.Add(AutoMapperProvider.MapperProvider.Map<DtoEmployee,Data.Employee>(entity));
            }
        }
    }
}
