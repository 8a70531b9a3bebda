/*
 * Serves workflow request data: it works out a workflow start date from the branch configuration,
 * gathers kartable and overtime statistics, counts requests per workflow card type, and searches
 * or pages requests. The constructor builds one RequestBusinessObject and then calls
 * LoadParameters, and every query method sends its work to that object. The statistics methods
 * first get employee or section ID lists from a short-lived helper component, which a finally
 * block disposes. When those ID lists are empty, they return an empty list without querying.
 * WF_StartDate reads the branchConfig field to choose how far back the date goes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DtoMobile.Paging;
using Dalnoro.SharedConcepts.DtoMobile.SortEnum;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using ServiceShared;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    /// <summary>
    /// کامپوننت درخواست
    /// </summary>
    public partial class RequestComponent : BaseComponent
    {
        /// <summary>
        /// تنظیمات بنگاه
        /// </summary>
        private BranchConfig branchConfig = new BranchConfig();

        /// <summary>
        /// شبیه ساز درخواست
        /// </summary>
        private readonly RequestBusinessObject requestBusinessObject;

        /// <summary>
        /// اطلاعات تعیین حضور و غیاب در هر سال
        /// </summary>
        private ParamFileYearly paramFileYearly = new ParamFileYearly();

        /// <summary>
        /// اطلاعات تعیین حضور و غیاب در هر ماه
        /// </summary>
        private ParamFileMonthly paramFileMonthly = new ParamFileMonthly();

        /// <summary>
        /// کامپوننت درخواست
        /// </summary>
        public RequestComponent(DalnoroEntities database, SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {
            // Built once from the base WelvafenEn member. Every method below that delegates uses
            // this single instance rather than creating its own.
            requestBusinessObject = new RequestBusinessObject(this.WelvafenEn);

            // The field initializers have already run by this point, so branchConfig,
            // paramFileYearly and paramFileMonthly hold new default instances when this call
            // starts.
            LoadParameters();
        }

        /// <summary>
        /// تاریخ شروع گردش گردش
        /// </summary>
        public DateTime WF_StartDate
        {
            // Chooses the date by casting WF_DayExpireType to WFDayExpireTypeEnum. Each case
            // replaces vrDate, and the chosen date is converted to a DateTime at the end.
            get
            {
                // This is the value returned unchanged when the expire type matches none of the
                // three cases.
                PersianDateTime vrDate = DateHelper.CurrentPersianDateTime;

                switch ((WFDayExpireTypeEnum) this.branchConfig.WF_DayExpireType)
                {
                    // Calendar mode counts back one and a half times the configured value in
                    // calendar days.
                    case WFDayExpireTypeEnum.Calendar:
                        int vrTotalExpireDays;
                        try
                        {
                            // The product is truncated by the int cast. For example, a value of 10
                            // gives 15 days and a value of 7 gives 10.5, which becomes 10 days.
                            vrTotalExpireDays = (int) (1.5 * (int) this.branchConfig.WF_DayExpireValue);
                        }
                        catch
                        {
                            // If evaluating the configured value throws, the default constant day
                            // count is used instead, so this case never fails because of the
                            // setting.
                            vrTotalExpireDays = (int) WfExpireDayConstant.Default;
                        }

                        PersianDateTime vrCurrentDate = DateHelper.CurrentPersianDateTime;
                        // The count is negated, so the date moves backwards from today.
                        vrDate = DateHelper.AddToPersianDateTime(ref vrCurrentDate, DateInterval.Day, -vrTotalExpireDays);
                        break;

                    case WFDayExpireTypeEnum.WorkingDay:
                        try
                        {
                            // WorkingDay mode takes the entry at index WF_DayExpireValue in the
                            // current month's work-day list. A value equal to or larger than the
                            // list's count throws, and the catch below rewraps that exception.
                            vrDate = DateHelper.GetWorkDaysOfCurrentMonth(DateHelper.CurrentPersianDateTime.Month)
                                [
                                    (int) this.branchConfig.WF_DayExpireValue
                                ].PersianDate;

                            // If the chosen work day is not earlier than the current UTC time, the
                            // date steps back by the default constant number of days.
                            if (DateTime.Compare(DateHelper.ToDateTime(vrDate), DateHelper.CurrentUtcDateTime) >= 0)
                            {
                                vrDate = DateHelper.AddToPersianDateTime(ref vrDate, DateInterval.Day, -(int) WfExpireDayConstant.Default);
                            }
                        }
                        catch (Exception exp)
                        {
                            // Any failure in this case, including an index outside the work-day
                            // list, is rethrown with this message and the original exception as
                            // its inner exception.
                            throw new Exception("تنظیمات زبان سیستم شما دارای اشکال می باشد(Region And Language)", exp);
                        }
                        break;

                    // NotWorkingDay mode starts from the same indexed work day as the WorkingDay
                    // case.
                    case WFDayExpireTypeEnum.NotWorkingDay:
                        try
                        {
                            PersianDateTime vrDayNotConvert = DateHelper
                                .GetWorkDaysOfCurrentMonth(
                                    DateHelper.CurrentPersianDateTime.Month)[(int) this.branchConfig.WF_DayExpireValue].PersianDate;

                            // Subtracts the number of days in the current month. For example, in a
                            // 30-day month the date moves back 30 days from the indexed work day.
                            PersianDateTime vrDayConvert = DateHelper.AddToPersianDateTime
                                (
                                    ref vrDayNotConvert,
                                    DateInterval.Day,
                                    -DateHelper.GetNumberOfDaysInMonth(DateHelper.CurrentPersianDateTime.Month));

                            // The shifted date goes through ConvertToShamsi before it becomes the
                            // result.
                            vrDate = DateHelper.ConvertToShamsi(ref vrDayConvert);
                        }
                        catch (Exception exp)
                        {
                            throw new Exception("تنظیمات زبان سیستم شما دارای اشکال می باشد(Region And Language)", exp);
                        }

                        break;
                }

                return DateHelper.ToDateTime(vrDate);
            }
        }

        /// <summary>
        ///  دریافت لیست اطلاعات گردش کار  مربوط به  درخواست
        /// </summary>
        /// <param name="startDate">تاریخ شروع</param>
        /// <param name="endDate">تاریخ پایان</param>
        /// <param name="periodStartDate">تاریخ شروع دوره</param>
        /// <param name="statisticsType">نوع آمار</param>
        /// <returns>لیست اطلاعات گردش کار  مربوط به  درخواست</returns>
        public List<DtoKartableManagerStatistics> GetKartableStatistics
        (
            DateTime startDate,
            DateTime endDate,
            DateTime periodStartDate,
            RequestStatisticsType statisticsType
        )
        {
            // Created before the try block, so the finally block only disposes an instance that
            // was actually constructed.
            WorkflowEmployeeComponent vrWorkflowEmployeeComponent = new WorkflowEmployeeComponent(this.WelvafenEn, this.SharedParameter);

            try
            {
                // Only management employees are considered. If there are none, the method returns
                // an empty list without calling the business object.
                List<EmployeeCache> vrEmployees = vrWorkflowEmployeeComponent.GetAllManagementEmployees();

                if (vrEmployees.IsCollectionNullOrEmpty())
                {
                    return new List<DtoKartableManagerStatistics>();
                }

                List<int> vrEmployeeIDs = vrEmployees.Select(p => p.EmployeeID).ToList();

                // periodStartDate is passed on only in the WorkflowCard case. The other two cases
                // use just the employee IDs and the date range.
                switch (statisticsType)
                {
                    case RequestStatisticsType.WorkflowTemplate:
                        return this.requestBusinessObject.GetKartableStatistics(vrEmployeeIDs, startDate, endDate);

                    case RequestStatisticsType.WorkflowSection:
                        return this.requestBusinessObject.GetKartableStatisticsBySection(vrEmployeeIDs, startDate, endDate);

                    case RequestStatisticsType.WorkflowCard:
                        return this.requestBusinessObject.GetKartableStatisticsByWorkflowCard(
                            vrEmployeeIDs,
                            startDate,
                            endDate,
                            periodStartDate);
                }
            }
            finally
            {
                // Disposal runs whether a case returns or throws.
                vrWorkflowEmployeeComponent?.Dispose();
            }

            // Reached only when statisticsType matches none of the switch cases. An empty list is
            // returned rather than an exception.
            return new List<DtoKartableManagerStatistics>();
        }

        /// <summary>
        /// دریافت آمار ساعات اضافه زمانی
        /// </summary>
        /// <param name="startDate">تاریخ شروع</param>
        /// <param name="endDate">تاریخ پایان</param>
        /// <param name="requestStatuses">لیست دلایل وضیعت تکمیل درخواست</param>
        /// <param name="ezReasonIds">لیست دلایل اضافه زمانی</param>
        /// <param name="periodStartDate">تاریخ ایجاد درخواست</param>
        public List<DtoOverTimeRequestByEzReason> GetOverTimeRequestByEzReason
        (
            DateTime startDate,
            DateTime endDate,
            List<int> requestStatuses,
            List<int> ezReasonIds,
            DateTime periodStartDate
        )
        {
            // The section helper lives only for this call and is disposed in the finally block.
            WorkflowSectionComponent vrWorkflowSectionComponent = new WorkflowSectionComponent(this.WelvafenEn, this.SharedParameter);

            try
            {
                // The predicate accepts every row, so the IDs of all sections become the section
                // filter for the query.
                List<int> vrSectionIDs = vrWorkflowSectionComponent.GetSectionsList(row => true).Select(p => p.WorkflowSectionID).ToList();

                // With no sections, the query is skipped and an empty list is returned.
                return vrSectionIDs.IsCollectionNullOrEmpty()
                    ? new List<DtoOverTimeRequestByEzReason>()
                    : this.requestBusinessObject.GetOverTimeRequestByEzReason(
                        startDate,
                        endDate,
                        vrSectionIDs,
                        requestStatuses,
                        ezReasonIds,
                        periodStartDate);
            }
            finally
            {
                vrWorkflowSectionComponent?.Dispose();
            }
        }

        /// <summary>
        /// دریافت آمار ساعات اضافه زمانی
        /// </summary>
        /// <param name="startDate">تاریخ شروع</param>
        /// <param name="endDate">تاریخ پایان</param>
        /// <param name="requestStatuses">لیست دلایل وضیعت تکمیل درخواست</param>
        /// <param name="ezReasonIds">لیست دلایل اضافه زمانی</param>
        /// <param name="periodStartDate">تاریخ ایجاد درخواست</param>
        /// <returns>لیست وضیعت درخواست</returns>
        public List<DtoOverTimeRequestRequestStatus> GetOverTimeRequestByRequestStatus
        (
            DateTime startDate,
            DateTime endDate,
            List<int> requestStatuses,
            List<int> ezReasonIds,
            DateTime periodStartDate
        )
        {
            // Uses the same all-sections lookup as GetOverTimeRequestByEzReason. Only the business
            // object call and the result type differ.
            WorkflowSectionComponent vrWorkflowSectionComponent = new WorkflowSectionComponent(this.WelvafenEn, this.SharedParameter);

            try
            {
                // Every section is accepted here as well, so the status grouping covers all
                // sections.
                List<int> vrSectionIDs = vrWorkflowSectionComponent.GetSectionsList(row => true).Select(p => p.WorkflowSectionID).ToList();

                return vrSectionIDs.IsCollectionNullOrEmpty()
                    ? new List<DtoOverTimeRequestRequestStatus>()
                    : this.requestBusinessObject.GetOverTimeRequestByRequestStatus(
                        startDate,
                        endDate,
                        vrSectionIDs,
                        requestStatuses,
                        ezReasonIds,
                        periodStartDate);
            }
            finally
            {
                vrWorkflowSectionComponent?.Dispose();
            }
        }

        /// <summary>
        /// دریافت تعداد درخواست هر کدام از نوع کارت گردش کار
        /// </summary>
        /// <param name="startDate">تاریخ شروع</param>
        /// <param name="endDate">تاریخ پایان</param>
        /// <param name="branchCode">کد بنگاهی</param>
        /// <returns>لیست تعداد درخواست هر کدام از نوع کارت گردش کار</returns>
        public List<DtoRequestCountByWorkflowCardType> GetRequestCountByWorkflowCardType
        (
            DateTime startDate,
            DateTime endDate,
            int branchCode
        )
        {
            // The employee helper is scoped to this call and is released in the finally block.
            WorkflowEmployeeComponent vrWorkflowEmployeeComponent = new WorkflowEmployeeComponent(this.WelvafenEn, this.SharedParameter);

            try
            {
                // Takes the IDs of all active employees through an always-true predicate. The
                // query is then limited to those IDs and to branchCode.
                List<int> vrEmployeeIDs = vrWorkflowEmployeeComponent
                    .FindActiveEmployeeCaches(row => true).Select(p => p.EmployeeID).ToList();

                // When there are no active employees, an empty list is returned without querying.
                return vrEmployeeIDs.IsCollectionNullOrEmpty()
                    ? new List<DtoRequestCountByWorkflowCardType>()
                    : this.requestBusinessObject.GetRequestCountByWorkflowCardType(startDate, endDate, vrEmployeeIDs, branchCode);
            }
            finally
            {
                vrWorkflowEmployeeComponent?.Dispose();
            }
        }

        /// <summary>
        ///  جست و جوی درخواست
        /// </summary>
        /// <param name="searchInfo">اطلاعات جست و جو</param>
        /// <returns>درخواست</returns>
        public List<DtoRequest> SearchRequest(PagingData<RequestFilter, RequestSortEnumeration> searchInfo) =>
            this.requestBusinessObject.SearchRequest(searchInfo);

        /// <summary>
        /// دریافت درخواست با فیلتر مشخص
        /// </summary>
        /// <param name="filter">فیلتر جست و جو</param>
        /// <param name="pageInfo">اطلاعات صفحات</param>
        /// <param name="sorts">مرتب سازی</param>
        /// <returns>درخواست</returns>
        public List<DtoMobileRequest> GetRequest
        (
            RequestFilter filter,
            CurrentPageInfo pageInfo = null,
            List<RequestSort> sorts = null
        )
        {
            // A null filter stops the call with an exception before any sorting or paging is
            // built.
            if (filter == null)
            {
                throw new Exception(OperationResultStatus.Successful.ToString());
            }

            // Starts empty, so a null or empty sorts argument passes no sort entries to the query.
            List<SortInfo<RequestSortEnum>> vrSorts = new List<SortInfo<RequestSortEnum>>();

            if (sorts.IsCollectionNotNullOrEmpty())
            {
                // ReSharper disable once LoopCanBeConvertedToQuery
                foreach (RequestSort vrItem in sorts)
                {
                    // Each RequestSort is copied one-for-one into a SortInfo, keeping the caller's
                    // order and direction.
                    vrSorts.Add(new SortInfo<RequestSortEnum>
                    {
                        Direction = vrItem.SortDirection,
                        SortField = vrItem.SortBy
                    });
                }
            }

            // If pageInfo is null, both the page number and the page size fall back to the
            // OperationSettingConst basic values. Otherwise both are taken from pageInfo.
            PagingInfo<RequestSortEnum> vrPages = new PagingInfo<RequestSortEnum>(
                (vrSorts),
                pageInfo != null ? pageInfo.PageNumber : OperationSettingConst.BasicCurrentPageNumber,
                pageInfo != null ? pageInfo.PageSize : OperationSettingConst.BasicCurrentPageSize);

            // Filtering, sorting and paging are all carried out by the business object.
            return this.requestBusinessObject.GetRequest(filter, vrPages);
        }
    }
}
