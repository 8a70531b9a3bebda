/*
 * Exposes calendar, work-parameter and request operations of the workflow service, and every
 * method carries the ApplicationAndUserInformationRequired attribute. Each call opens its own
 * DalnoroEntities context and builds a business component over it with CreateSharedParameters().
 * It hands the work to that component and disposes both when it returns, so calls share no state.
 * The calendar methods turn the incoming dates, or Persian year, month and day values, into a
 * range for CalendarComponent.GetWithInterval. The request methods pass filters, paging and sorts
 * through to RequestComponent. Insert reports failures inside a DtoResult instead of letting
 * exceptions leave the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Data;
using MD.PersianDateTime;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using AutoMapper;
using ServiceShared.ServiceLayerShared;
using ServiceShared.WcfCustomization;

namespace Dalnoro.Service
{
    public partial class WorkFlowService : IWorkFlowService
    {
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeWorkParameter> EmployeeGetWorkParameters(List<int> employeeNumbers, DateTime startDate, DateTime endDate)
        {
            // The component gets the same context it is disposed alongside, and the returned list
            // is built before both using blocks close.
            using (var entity = new DalnoroEntities())
            using (var component = new CalculationEngineComponent(entity, CreateSharedParameters()))
                return component.EmployeeGetWorkParametersByDateAndEmployeeNumbers(employeeNumbers,
                    startDate.ToDateTime(), endDate.ToDateTime());
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoCalendarStandardFormat> CalendarGetWithInterval(List<int> branchCodes, DateTime startDate, DateTime endDate)
        {
            // ToList() runs the GetWithInterval result while the context is still open. AutoMapper
            // then converts the CalendarStandardFormat list into DTOs, one for each calendar row
            // returned.
            using (var entity = new DalnoroEntities())
            using (var component = new CalendarComponent(entity, CreateSharedParameters()))
                return Mapper.Map<List<CalendarStandardFormat>, List<DtoCalendarStandardFormat>>(
                    component.GetWithInterval(branchCodes, startDate.ToDateTime(), endDate.ToDateTime()).ToList());
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoCalendarStandardFormat> CalendarGetWithPersianYearAndMonth(List<int> branchCodes, int persianYear, int persianMonth)
        {
            using (var entity = new DalnoroEntities())
            using (var component = new CalendarComponent(entity, CreateSharedParameters()))
            {
                // The range covers the whole Persian month, from day 1 to the day DateHelper
                // reports as the month's last. Both bounds are produced through the out parameter
                // of ValidatePersianDateValues from the given year, month and day.
                PersianDateTime persianStartDate;
                PersianDateTime persianEndDate;
                GeneralFunctions.ValidatePersianDateValues(out persianStartDate, persianYear, persianMonth, 1);
                GeneralFunctions.ValidatePersianDateValues(out persianEndDate, persianYear, persianMonth,
                    DateHelper.GetPersianLastDayOfMonth(persianYear, persianMonth));

                return Mapper.Map<List<CalendarStandardFormat>, List<DtoCalendarStandardFormat>>(
                    component.GetWithInterval(branchCodes, persianStartDate, persianEndDate).ToList());
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoCalendarStandardFormat> CalendarGetWithPersianYear(List<int> branchCodes, int persianYear)
        {
            using (var entity = new DalnoroEntities())
            using (var component = new CalendarComponent(entity, CreateSharedParameters()))
            {
                // The range runs from the value constructed from the year alone to LastDayOfYear()
                // of that value. These are passed as PersianDateTime bounds, just as in the month
                // variant.
                PersianDateTime persianStartDate = new PersianDateTime(persianYear);
                PersianDateTime persianEndDate = new PersianDateTime(persianYear).LastDayOfYear();

                return Mapper.Map<List<CalendarStandardFormat>, List<DtoCalendarStandardFormat>>(
                    component.GetWithInterval(branchCodes, persianStartDate, persianEndDate).ToList());
            }
        }

        [ApplicationAndUserInformationRequired]
        public DayStatusCalenEnumeration CalendarGetDayStatus(List<int> branchCodes, int persianYear, int persianMonth, int persianDay)
        {
            using (var entity = new DalnoroEntities())
            using (var component = new CalendarComponent(entity, CreateSharedParameters()))
            {
                // Undefined is what the caller gets when the given branches have no calendar row
                // for the requested date.
                var result = DayStatusCalenEnumeration.Undefined;
                PersianDateTime searchDate;
                GeneralFunctions.ValidatePersianDateValues(out searchDate, persianYear, persianMonth, persianDay);
                // Start and end are the same date, so the query asks for a single day. If several
                // rows come back, for example one per branch code, only the first row's DayStatus
                // is used.
                var day = component.GetWithInterval(branchCodes, searchDate, searchDate).FirstOrDefault();
                if (day != null)
                    result = day.DayStatus;

                return result;
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoKartableManagerStatistics> GetKartableStatistics(DateTime startDate, DateTime endDate, DateTime periodStartDate, RequestStatisticsType statisticsType)
        {
            // Pure pass-through. The statistics are grouped by branch code inside
            // RequestComponent, and periodStartDate and statisticsType are forwarded unchanged.
            using (var entity = new DalnoroEntities())
            using (var component = new RequestComponent(entity, CreateSharedParameters()))
                return component.GetRequestCountForManagerKartableGroupedByBranchCode(startDate, endDate,
                    periodStartDate, statisticsType);
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoOverTimeRequestByEzReason> GetOverTimeRequestByEzReason(DateTime startDate, DateTime endDate, List<int> requestStatuses, List<int> ezReasonIds, DateTime periodStartDate)
        {
            // Forwards the date range, status list and reason-id list as given, with no conversion
            // or validation in this layer.
            using (var entity = new DalnoroEntities())
            using (var component = new RequestComponent(entity, CreateSharedParameters()))
                return component.GetOverTimeRequestByEzReason(startDate, endDate, requestStatuses,
                    ezReasonIds, periodStartDate);
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoOverTimeRequestRequestStatus> GetOverTimeRequestByRequestStatus(DateTime startDate, DateTime endDate, List<int> requestStatuses, List<int> ezReasonIds, DateTime periodStartDate)
        {
            // Takes the same inputs as GetOverTimeRequestByEzReason but calls the component method
            // that returns results per request status.
            using (var entity = new DalnoroEntities())
            using (var component = new RequestComponent(entity, CreateSharedParameters()))
                return component.GetOverTimeRequestByRequestStatus(startDate, endDate, requestStatuses,
                    ezReasonIds, periodStartDate);
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoRequestCountByWorkflowCardType> GetRequestCountByWorkflowCardType(DateTime startDate, DateTime endDate, int branchCode)
        {
            // Unlike the other statistics calls, this one is limited to a single branch code.
            using (var entity = new DalnoroEntities())
            using (var component = new RequestComponent(entity, CreateSharedParameters()))
                return component.GetRequestCountByWorkflowCardType(startDate, endDate, branchCode);
        }

        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoRequest> GetRequest(RequestFilter filter, CurrentPageInfo pageInfo, List<RequestSort> sorts)
        {
            using (var entity = new DalnoroEntities())
            using (var component = new RequestComponent(entity, CreateSharedParameters()))
            {
                // GetRequest wraps the filter and page info in a PagingData object, while
                // GetRequests and GetRequestsForWarden forward the raw arguments to the component.
                var pagingData = new PagingData<RequestFilter, RequestSortEnumeration>();
                pagingData.SetFilter(filter);
                pagingData.SetPageInfo(pageInfo);
                // sortObj is the same object as pagingData, so sort storage set here travels with
                // the filter and page info already set.
                var sortObj = pagingData;
                // Sort storage is created only when sorts are supplied. A null or empty list
                // leaves pagingData with just the filter and page info.
                if (sorts.IsCollectionNotNullOrEmpty())
                {
                    sortObj.SetSortByStorage(RequestSort.CreateQuery());
                    // Each RequestSort becomes a SortInfo that keeps its SortType and SortOrder,
                    // in list order. They are appended to the Sorts collection of the storage
                    // returned by RequestSort.CreateQuery().
                    sortObj.GetSortByStorage().Sorts.AddRange(sorts.Select(s => new SortInfo<RequestSortEnumeration>(s.SortType, s.SortOrder)));
                }            
                return component.GetRequest(sortObj);
            }
        }

        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoMobileRequest> GetRequests(RequestFilter filter, CurrentPageInfo pageInfo, List<RequestSort> sorts)
        {
            using (var entity = new DalnoroEntities())
            using (var component = new RequestComponent(entity, CreateSharedParameters()))
                return component.GetRequests(filter, pageInfo, sorts);
        }

        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoMobileRequest> GetRequestsForWarden(RequestFilter filter, CurrentPageInfo pageInfo, List<RequestSort> sorts)
        {
            // Takes the same arguments as GetRequests but routes to the component's
            // warden-specific query.
            using (var entity = new DalnoroEntities())
            using (var component = new RequestComponent(entity, CreateSharedParameters()))
                return component.GetRequestsForWarden(filter, pageInfo, sorts);
        }

        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public int GetRequestCount(RequestFilter filter)
        {
            // Returns only the count for the filter, taking no page or sort arguments.
            using (var entity = new DalnoroEntities())
            using (var component = new RequestComponent(entity, CreateSharedParameters()))
                return component.GetRequestCount(filter);
        }

        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public int GetRequestCountForWarden(RequestFilter filter)
        {
            // Counting counterpart of GetRequestsForWarden, using the same filter type.
            using (var entity = new DalnoroEntities())
            using (var component = new RequestComponent(entity, CreateSharedParameters()))
                return component.GetRequestCountForWarden(filter);
        }

        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public DtoResult Insert(DtoMobileRequestForSave dmr)
        {
            using (var entity = new DalnoroEntities())
            using (var component = new RequestComponent(entity, CreateSharedParameters()))
            {
                var result = new DtoResult();

                try
                {
                    // The value returned by component.Insert is stored as the successful result.
                    // If Insert throws, this call and the next line are skipped.
                    result.SetResultSuccessfully(component.Insert(dmr));
                    // The flag depends only on whether the numeric value of
                    // HeaderResourceEnum.InsertResultSuccess is nonzero, not on anything returned
                    // by the insert.
                    result.SetHasDefaultMessage((int) HeaderResourceEnum.InsertResultSuccess != 0);
                }
                catch (Exception exception)
                {
                    // A validation exception gets two things: its first translated error code as
                    // the default message resource, when its error list is not empty, and its full
                    // error messages as custom messages. Any other exception contributes only its
                    // messages.
                    var inputParameterException = exception as InputParameterValidationException;
                    if (inputParameterException != null)
                    {
                        if (inputParameterException.GetTranslationData().Errors.IsCollectionNotNullOrEmpty())
                            result.SetDefaultMessageResourceEnum((int) inputParameterException.GetTranslationData().Errors.First());
                        result.SetCustomMessages(inputParameterException.GetAllErrorMessages());
                    }
                    else
                        result.SetCustomMessages(exception.GetAllErrorMessages());
                }

                // The exception is not rethrown, so callers must inspect the DtoResult rather than
                // rely on a fault.
                return result;
            }
        }

        [ApplicationAndUserInformationRequired]
        public DtoRequestInfo GetDataById(int requestId)
        {
            // Returns whatever the component produces for the id. Any handling of an unknown
            // requestId is left to RequestComponent.GetDataById.
            using (var entity = new DalnoroEntities())
            using (var component = new RequestComponent(entity, CreateSharedParameters()))
                return component.GetDataById(requestId);
        }
    }
}
