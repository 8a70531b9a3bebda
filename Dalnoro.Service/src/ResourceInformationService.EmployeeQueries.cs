/*
 * Answers employee read requests from the service layer by running the caller's predicate through
 * an EmployeeComponent and mapping the resulting entities or summary rows into DTOs. Every method
 * opens its own DalnoroEntities context and builds a component on it with GetSharedParameters(),
 * and both are disposed when the method returns. Client predicates written against DTO types are
 * cast to the matching entity or view type before the search runs. The special-employee pair loads
 * one summary list, adds entry dates for a whole Persian year, and then returns either the rows or
 * how many there are.
 */
namespace Dalnoro.Service
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Dalnoro.Common;
    using Common.Predicate;
    using Dalnoro.Data;
    using Dalnoro.SharedConcepts.Dto;
    using ServiceShared;
    using global::ServiceShared.WcfCustomization;
    using SharedConcepts;
    using Dalnoro.Business.Dalnoro.EntityComponents;
    using MD.PersianDateTime;
    using Dalnoro.Business.Dalnoro.Dto;
    using Dalnoro.Service.AutoMapper;
    using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;


    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieved, EntityType = DalnoroDefinitions.EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmployee> EmployeeGetList(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var dataContext = new DalnoroEntities())
            using (var searchComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
            {
                // Each ViewEmployee row returned by the search becomes one DtoEmployee, so the
                // output keeps the search's count and order.
                var output = AutoMapperProvider.MapperProvider.Map<List<ViewEmployee>, List<DtoEmployee>>(searchComponent.SearchList(predicate.Cast<ViewEmployee>()));

                // The original groups for all listed ids are fetched in one call rather than one
                // call per employee.
                var employeeOrginalGroups = searchComponent.FindEmployeesOriginalGroups(output.Select(x =>x.Id).ToList());
                foreach (var dtoEmployee in output)
                {
                    // The first group row whose EmployeeId matches wins if there are several. This
                    // is a linear scan per employee, so the work grows with employees times group
                    // rows.
                    var item = employeeOrginalGroups.FirstOrDefault(x => x.EmployeeId == dtoEmployee.Id);
                    // Employees with no group row keep whatever OrginalGroup the mapper produced.
                    if (item != null)
                    {
                        dtoEmployee.OrginalGroup = item.GroupName;
                    }
                }

                return output;
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieved, EntityType = DalnoroDefinitions.EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmployeeGetCount(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            // A null predicate is turned into a CriticalError service exception before any context
            // is opened.
            if (predicate == null)
                throw HandleServiceException(DalnoroDefinitions.OperationResultStatus.CriticalError);
            using (var dataContext = new DalnoroEntities())
            using (var searchComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
            {
                return searchComponent.SearchCount(predicate.Cast<ViewEmployee>());
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieved, EntityType = DalnoroDefinitions.EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoEmployee EmployeeGetWithoutSecurity(long cardSerialNumber)
        {
            using (var dataContext = new DalnoroEntities())
            using (var searchComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
            {
                // This lookup builds its own predicate on the Employee entity instead of casting a
                // caller predicate, so it ignores any client filters. It matches only on
                // UserDeviceCardId.
                var predicate = new ServicePredicateBuilder<Employee>();
                predicate.And(c => c.UserDeviceCardId == cardSerialNumber);
                // Only the first matching employee is mapped, and any further matches on the same
                // card id are ignored.
                return AutoMapperProvider.MapperProvider.Map<Employee, DtoEmployee>(searchComponent.SearchList(predicate).FirstOrDefault());
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieved, EntityType = DalnoroDefinitions.EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmployeeGetCountWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
        {
            if (predicate == null)
                throw HandleServiceException(DalnoroDefinitions.OperationResultStatus.CriticalError);
            using (var dataContext = new DalnoroEntities())
            using (var searchComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
            {
                // The DTO summary predicate is cast to EmployeeSummaryInformation and counted
                // through the summary-specific search, not SearchCount.
                return searchComponent.SearchCountWithEmployeeSummaryPredicate(predicate.Cast<EmployeeSummaryInformation>());
            }
        }

     
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieved, EntityType = DalnoroDefinitions.EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformation(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            if (predicate == null)
                throw HandleServiceException(DalnoroDefinitions.OperationResultStatus.CriticalError);
            using (var dataContext = new DalnoroEntities())
            using (var searchComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
            {
                // The predicate is cast to ViewEmployee even though the result rows are
                // EmployeeSummaryInformation. The component does the grouping by original and
                // extra groups, and this method only maps the rows.
                var output = searchComponent.SearchEmployeeSummeryByOriginalAndExtraGrouping(predicate.Cast<ViewEmployee>());
                var result = AutoMapperProvider.MapperProvider.Map<List<EmployeeSummaryInformation>, List<DtoEmployeeSummaryInformation>>(output);
                return result;
            }
        }

        #region Special Employee

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieved, EntityType = DalnoroDefinitions.EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSpecialEmployeeSummeryInformation> SpecialEmployeeGetListSummaryInformation(ServicePredicateBuilder<DtoEmployee> predicate, int persianYear, bool JustNoWorkCalendar = false)
        {
            if (predicate == null)
                throw HandleServiceException(DalnoroDefinitions.OperationResultStatus.CriticalError);
            using (var dataContext = new DalnoroEntities())

            using (var searchComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
            {
                var output = new List<DtoSpecialEmployeeSummeryInformation>();

                // The summary rows are mapped straight into the special-employee DTO, which can
                // then carry EmployeeEntryDate.
                var employees = AutoMapperProvider.MapperProvider.Map<List<EmployeeSummaryInformation>, List<DtoSpecialEmployeeSummeryInformation>>(searchComponent.SearchEmployeeSummeryByOriginalAndExtraGrouping(predicate.Cast<ViewEmployee>()));
                // An empty or null search result returns a new empty list, so callers never
                // receive null here.
                if (employees.IsCollectionNullOrEmpty())
                    return output;

                var planYearStart = new PersianDateTime();
                // The plan year runs from the first day of persianYear, month 1 day 1, to the last
                // day of that same year. That range bounds the entry-date lookup.
                planYearStart.SetSinglePersianDate(persianYear, 1, 1);
                // This returns a dictionary keyed by employee id, holding the entry date found
                // within the plan year.
                var ShiftFormats = searchComponent.FindEmployeesEntryDate(employees.Select(x => x.Id).ToList(), planYearStart, planYearStart.GetLastDayOfYear());
                
                employees.ForEach(x =>
                {
                    // The ContainsKey check stops a KeyNotFoundException for employees with no
                    // entry in the year, and those employees keep their mapped value.
                    if (ShiftFormats.ContainsKey(x.Id))
                        x.EmployeeEntryDate = ShiftFormats[x.Id];

                });
                // When the predicate carries no ordering or paging list, every mapped employee is
                // returned unpaged with entry dates filled in, and the no-work-calendar filter is
                // still applied when it was requested.
                if(predicate.OrderByList == null)
                    return JustNoWorkCalendar ? employees.Where(x => x.WorkCalendarId == null).ToList() : employees;

                // Paging values come from the predicate's OrderByList. The list was already
                // searched with that predicate, and here they page only the in-memory filtered
                // list.
                var pageIndex = predicate.OrderByList.PageIndex;
                var itemPerPage = predicate.OrderByList.ItemsPerPage;
                //اگر کسانی که کارنامه برای پروسه shift ندارد را نشان نده نیررا متد بعدی را اجرا کن
                return JustNoWorkCalendar ? employees.Where(x => x.WorkCalendarId == null).Skip(pageIndex * itemPerPage).Take(itemPerPage).ToList() : employees;
            }
        }


        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieved, EntityType = DalnoroDefinitions.EntityTypeEnumeration.Employee)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int SpecialEmployeeGetListSummaryInformationCount(ServicePredicateBuilder<DtoEmployee> predicate, int persianYear, bool JustNoWorkCalendar = false)
        {
            if (predicate == null)
                throw HandleServiceException(DalnoroDefinitions.OperationResultStatus.CriticalError);
            using (var dataContext = new DalnoroEntities())

            using (var searchComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
            {

                // The same summary search and mapping as the list method are run again, so the
                // count reflects the same rows.
                var employees = AutoMapperProvider.MapperProvider.Map<List<EmployeeSummaryInformation>, List<DtoSpecialEmployeeSummeryInformation>>(searchComponent.SearchEmployeeSummeryByOriginalAndExtraGrouping(predicate.Cast<ViewEmployee>()));
                if (employees.IsCollectionNullOrEmpty())
                    return 0;

                var planYearStart = new PersianDateTime();
                planYearStart.SetSinglePersianDate(persianYear, 1, 1);
                // The entry dates are loaded and assigned exactly as in the list method. The count
                // itself only uses WorkCalendarId.
                var ShiftFormatList = searchComponent.FindEmployeesEntryDate(employees.Select(x => x.Id).ToList(), planYearStart, planYearStart.GetLastDayOfYear());
               
                employees.ForEach(x =>
                {
                    if (ShiftFormatList.ContainsKey(x.Id))
                        x.EmployeeEntryDate = ShiftFormatList[x.Id];

                });
                
                // No paging is applied here. With JustNoWorkCalendar set, only rows with a null
                // WorkCalendarId are counted; otherwise every mapped row is counted.
                return JustNoWorkCalendar ? employees.Where(x => x.WorkCalendarId == null).Count() : employees.Count;

            }
        }
        #endregion Special Employee

    }
}
