using MD.PersianDateTime;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Components;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using ServiceShared.WcfCustomization;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;


namespace Dalnoro.Service
{
    /// <summary>
    /// The operations of ISharedService, written against the New*Component layer of another version
    /// (NewSharedCalendarComponent, NewSharedOtherEntityComponent..., GetShareDbContext, AttachEntity) that
    /// stands nowhere; this piece stays out, and the contract joins the class with it.
    /// </summary>
    public partial class SharedService : ISharedService
    {
        #region Grade

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoGrade> GradeGetList(GradeFilter filter, List<SortInfo<GradeSortEnumeration>> sort, CurrentPageInfo currentPage)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedOtherEntityComponent(dbContext, this);
            // List and count build their paging data the same way, so a client can pass identical
            // arguments to both and get a count that matches the list.
            return component.GradeGetList(GetPagingData(filter, sort, currentPage));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int GradeGetCount(GradeFilter filter, List<SortInfo<GradeSortEnumeration>> sort, CurrentPageInfo currentPage)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedOtherEntityComponent(dbContext, this);
            // The sort and page arguments are accepted only to keep the same signature as the list
            // call. The count is built from the same paging data.
            return component.GradeGetCount(GetPagingData(filter, sort, currentPage));
        }

        [ApplicationAndUserInformationRequired]
        public DtoGrade GradeAdd(DtoGrade entity)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedOtherEntityComponent(dbContext, this);
            // The incoming DTO is attached before the component sees it, so the component works
            // with an attached entity rather than the raw WCF object.
            return component.GradeAddFromWcf(AttachEntity(entity));
        }

        [ApplicationAndUserInformationRequired]
        public DtoGrade GradeEdit(DtoGrade entity)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedOtherEntityComponent(dbContext, this);
            return component.GradeEditFromWcf(AttachEntity(entity));
        }

        [ApplicationAndUserInformationRequired]
        public void GradeDelete(int gradeNumber)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedOtherEntityComponent(dbContext, this);
            component.GradeDelete(gradeNumber);
        }

        /// <summary>
        /// سرویس برگرداندن شماره جدید جهت ایجاد درجه جدید 
        /// </summary>
        /// <returns>شماره درجه جدید</returns>
        public int GradeGetNextId()
        {
            // Unlike the other operations, this one disposes both the context and the component as
            // soon as the value is returned.
            using (var context = GetShareDbContext())
            using (var component = new UtilityComponent(context, this))
                return component.GetNextId<int>("Grades", "Grade_No");
        }

        /// <summary>
        /// بررسی وجود شماره درجه در دیتابیس
        /// </summary>
        /// <param name="id">شماره درجه</param>
        public bool GradeCheckIdExistent(int id)
        {
            // The context and the component are disposed when the check returns.
            using (var context = GetShareDbContext())
            using (var component = new UtilityComponent(context, this))
                return component.CheckIdExistent<int>("Grades", "Grade_No", id);
        }

        #endregion

        #region Report Subtitle

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoReportSubtitle> ReportSubtitleGetList(ReportSubtitleFilter filter, List<SortInfo<ReportSubtitleSortEnumeration>> sort, CurrentPageInfo currentPage)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedReportSubtitleComponent(dbContext, this);
            return component.ReportSubtitleGetList(GetPagingData(filter, sort, currentPage));
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int ReportSubtitleGetCount(ReportSubtitleFilter filter, List<SortInfo<ReportSubtitleSortEnumeration>> sort, CurrentPageInfo currentPage)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedReportSubtitleComponent(dbContext, this);
            return component.ReportSubtitleGetCount(GetPagingData(filter, sort, currentPage));
        }

        [ApplicationAndUserInformationRequired]
        public DtoReportSubtitle ReportSubtitleAdd(DtoReportSubtitle entity)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedReportSubtitleComponent(dbContext, this);
            return component.ReportSubtitleAddFromWcf(AttachEntity(entity));
        }

        [ApplicationAndUserInformationRequired]
        public DtoReportSubtitle ReportSubtitleEdit(DtoReportSubtitle entity)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedReportSubtitleComponent(dbContext, this);
            return component.ReportSubtitleEditFromWcf(AttachEntity(entity));
        }

        [ApplicationAndUserInformationRequired]
        public void ReportSubtitleDelete(int reportCode)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedReportSubtitleComponent(dbContext, this);
            component.ReportSubtitleDelete(reportCode);
        }

        #endregion

        #region Position 

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoPosition> PositionGetList(PositionFilter filter, List<SortInfo<PositionSortEnumeration>> sort, CurrentPageInfo currentPage)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedOtherEntityComponent(dbContext, this);
            return component.PositionGetList(GetPagingData(filter, sort, currentPage));
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int PositionGetCount(PositionFilter filter, List<SortInfo<PositionSortEnumeration>> sort, CurrentPageInfo currentPage)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedOtherEntityComponent(dbContext, this);
            return component.PositionGetCount(GetPagingData(filter, sort, currentPage));
        }

        [ApplicationAndUserInformationRequired]
        public DtoPosition PositionAdd(DtoPosition entity)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedOtherEntityComponent(dbContext, this);
            return component.PositionAddFromWcf(AttachEntity(entity));
        }

        [ApplicationAndUserInformationRequired]
        public DtoPosition PositionEdit(DtoPosition entity)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedOtherEntityComponent(dbContext, this);
            return component.PositionEditFromWcf(AttachEntity(entity));
        }

        [ApplicationAndUserInformationRequired]
        public void PositionDelete(int gradeNumber)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedOtherEntityComponent(dbContext, this);
            component.PositionDelete(gradeNumber);
        }

        /// <summary>
        /// سرویس برگرداندن شماره جدید جهت ایجاد سمت جدید 
        /// </summary>
        /// <returns>شماره سمت جدید</returns>
        public int PositionGetNextId()
        {
            using (var context = GetShareDbContext())
            using (var component = new UtilityComponent(context, this))
                return component.GetNextId<int>("Position", "Pos_No");
        }

        /// <summary>
        /// بررسی وجود شماره سمت در دیتابیس
        /// </summary>
        /// <param name="id">شماره سمت</param>
        public bool PositionCheckIdExistent(int id)
        {
            using (var context = GetShareDbContext())
            using (var component = new UtilityComponent(context, this))
                return component.CheckIdExistent<int>("Position", "Pos_No", id);
        }

        #endregion

        #region EmpType

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmpType> EmpTypeGetList(EmpTypeFilter filter, List<SortInfo<EmpTypeSortEnumeration>> sort, CurrentPageInfo currentPage)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedEmpTypeComponent(dbContext, this);
            return component.EmpTypeGetList(GetPagingData(filter, sort, currentPage));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmpTypeGetCount(EmpTypeFilter filter, List<SortInfo<EmpTypeSortEnumeration>> sort, CurrentPageInfo currentPage)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedEmpTypeComponent(dbContext, this);
            return component.EmpTypeGetCount(GetPagingData(filter, sort, currentPage));
        }

        [PersianTextRequired]
        public List<DtoEmpTypeSummaryInformation> EmpTypeSummaryInformationGetList(EmpTypeFilter filter, List<SortInfo<EmpTypeSortEnumeration>> sort, CurrentPageInfo currentPage)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedEmpTypeComponent(dbContext, this);
            return component.EmpTypeSummaryInformationGetList(GetPagingData(filter, sort, currentPage));
        }

        [ApplicationAndUserInformationRequired]
        public DtoEmpType EmpTypeAdd(DtoEmpType entity)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedEmpTypeComponent(dbContext, this);
            return component.EmpTypeAddFromWcf(AttachEntity(entity));
        }

        [ApplicationAndUserInformationRequired]
        public DtoEmpType EmpTypeEdit(DtoEmpType entity)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedEmpTypeComponent(dbContext, this);
            return component.EmpTypeEditFromWcf(AttachEntity(entity));
        }

        [ApplicationAndUserInformationRequired]
        public void EmpTypeDelete(int gradeNumber)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedEmpTypeComponent(dbContext, this);
            component.EmpTypeDelete(gradeNumber);
        }

        /// <summary>
        /// سرویس برگرداندن شماره جدید جهت ایجاد نوع استخدام جدید 
        /// </summary>
        /// <returns>شماره نوع استخدام جدید</returns>
        public int EmpTypeGetNextId()
        {
            using (var context = GetShareDbContext())
            using (var component = new UtilityComponent(context, this))
                return component.GetNextId<int>("EmpTypes", "EmpType_No");
        }

        /// <summary>
        /// بررسی وجود شماره نوع استخدام در دیتابیس
        /// </summary>
        /// <param name="id">شماره نوع استخدام</param>
        public bool EmpTypeCheckIdExistent(int id)
        {
            using (var context = GetShareDbContext())
            using (var component = new UtilityComponent(context, this))
                return component.CheckIdExistent<int>("EmpTypes", "EmpType_No", id);
        }

        #endregion

        #region Param

        public byte[] ParamFileGetHoldingLogo()
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedParamFileComponent(dbContext, this);
            return component.GetHoldingLogo();
        }

        /// <summary>
        /// به روز کردن لوگوی هلدینگ
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public void ParamFileUpdateHoldingLogo(byte[] logo)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedParamFileComponent(dbContext, this);

            // The logo is stored as a system configuration row. Its key is the HoldingLogo code
            // and the raw image bytes are kept in StringParam.
            var holdingLogo = new NewSystemConfigHoldingLogo();
            // The parameter code picks which configuration row is written, so changing the enum
            // value would point the update at a different setting.
            holdingLogo.ParamCode = (int)EnumSystemConfig.HoldingLogo;
            holdingLogo.StringParam = logo;
            component.UpdateHoldingLogo(holdingLogo);
        }

        public DtoDalnoroConfig ParamFileGetSystemConfig()
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedParamFileComponent(dbContext, this);
            return component.GetSystemConfig();
        }

        public void ParamFileUpdateSystemConfig(DtoDalnoroConfig entity)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedParamFileComponent(dbContext, this);
            component.UpdateSystemConfig(AttachEntity(entity));
        }

        #endregion

        #region Calendar

        [ApplicationAndUserInformationRequired]
        public List<DtoCalendarStandardFormat> CalendarGetWithInterval(List<int> branchCodes, DateTime startDate, DateTime endDate)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedCalendarComponent(dbContext, this);
            // Incoming Gregorian DateTime values are converted to Persian dates because the
            // calendar component works only with PersianDateTime.
            return component.CalendarGetWithInterval(branchCodes, new PersianDateTime(startDate), new PersianDateTime(endDate));
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoCalendarStandardFormat> CalendarGetWithPersianYearAndMonth(List<int> branchCodes, int persianYear, int persianMonth)
        {
            // The month starts on day 1. An out-of-range year or month is rejected by the
            // PersianDateTime constructor before any database work is done.
            PersianDateTime startDate = new PersianDateTime(persianYear, persianMonth, 1);
            // The last day comes from the month length for that year, so the range always covers
            // the whole month, whether the month has 29, 30 or 31 days. For example, a 30-day
            // month gives the range 1 to 30.
            PersianDateTime endDate = new PersianDateTime(persianYear, persianMonth, PersianDateTimeHelper.GetAmountOfPersianMonthDay(persianYear, persianMonth));
            var dbContext = GetShareDbContext();
            var component = new NewSharedCalendarComponent(dbContext, this);
            return component.CalendarGetWithInterval(branchCodes, startDate, endDate);
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoCalendarStandardFormat> CalendarGetWithPersianYear(List<int> branchCodes, int persianYear)
        {
            // Year bounds come from the shared parsing helper, so the range follows that helper's
            // rule for the first and last day of the Persian year.
            PersianDateTime startDate = StringParsing.GetFirstDateOfPersianYear(persianYear);
            PersianDateTime endDate = StringParsing.GetLastDateOfPersianYear(persianYear);
            var dbContext = GetShareDbContext();
            var component = new NewSharedCalendarComponent(dbContext, this);
            return component.CalendarGetWithInterval(branchCodes, startDate, endDate);
        }

        [ApplicationAndUserInformationRequired]
        public DayStatusCalenEnumeration CalendarGetDayStatus(List<int> branchCodes, int persianYear, int persianMonth, int persianDay)
        {
            // A day with no calendar row for the given branches is reported as an ordinary working
            // weekday rather than as an error or an empty status.
            DayStatusCalenEnumeration dayStatus = DayStatusCalenEnumeration.WeekDayWorkTime;
            var calendarDate = new PersianDateTime(persianYear, persianMonth, persianDay);
            var dbContext = GetShareDbContext();
            var component = new NewSharedCalendarComponent(dbContext, this);
            // The interval starts and ends on the same date, so the query covers a single day.
            // When several branch codes each have a row for that day, only the first returned row
            // decides the status.
            var currentDayCalendar = component.CalendarGetWithInterval(branchCodes, calendarDate, calendarDate).FirstOrDefault();
            if (currentDayCalendar != null)
                dayStatus = currentDayCalendar.DayStatus;

            return dayStatus;
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoCalendarStandardFormat> CalendarEdit(List<DtoCalendarStandardFormat> allCalendarEntries)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedCalendarComponent(dbContext, this);
            // The whole list of entries is attached and sent in one update. The component returns
            // the resulting entries.
            return component.UpdateCalendar(AttachEntity(allCalendarEntries));
        }

        [ApplicationAndUserInformationRequired]
        public void CalendarChangeStatusOfSpecificDay(List<long> updateableItems, DateTime date, DayStatusEmployeeWorkProgramEnumeration dayStatus, UpdateCalenTypeEnumeration updateType)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedCalendarComponent(dbContext, this);
            // The date is converted to a Persian date. Only that one day is changed for the listed
            // items, in the way updateType selects.
            component.UpdateCalendarDayStatus(updateableItems, new PersianDateTime(date), dayStatus, updateType);
        }

        #endregion

        #region Special Group

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSpecialGroup> SpecialGroupGetList(SpecialGroupSearchParams param) 
        {
            var dbContext = GetShareDbContext();
            var component = new NewSpecialGroupComponent(dbContext, this);
            // Filter, sorting and page data come bundled in one parameter object. ReferenceType is
            // passed on its own, outside the paging data.
            return component.SpecialGroupGetList(GetPagingData(param.Filter, param.Sorting, param.CurrentPageInfo), param.ReferenceType);

        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSpecialGroupValue> SpecialGroupValueGetList(SpecialGroupValueFilter filter, List<SortInfo<SpecialGroupValueSortEnumeration>> sort, CurrentPageInfo currentPage)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSpecialGroupComponent(dbContext, this);
            return component.SpecialGroupValueGetList(GetPagingData(filter, sort, currentPage));
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int SpecialGroupValueGetCount(SpecialGroupValueFilter filter, List<SortInfo<SpecialGroupValueSortEnumeration>> sort, CurrentPageInfo currentPage)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSpecialGroupComponent(dbContext, this);
            return component.SpecialGroupValueGetCount(GetPagingData(filter, sort, currentPage));
        }

        /// <summary>
        /// ویرایش یک گروه خاص
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public DtoSpecialGroup SpecialGroupsEdit(DtoSpecialGroup entity)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSpecialGroupComponent(dbContext, this);
            return component.SpecialGroupsEditFromWcf(AttachEntity(entity));
        }

        /// <summary>
        /// ویرایش لیستی از گروه های خاص
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<DtoSpecialGroup> SpecialGroupsEditForList(List<DtoSpecialGroup> entities)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSpecialGroupComponent(dbContext, this);
            // The whole list is attached and edited in one component call.
            return component.SpecialGroupsEditFromWcf(AttachEntity(entities));
        }

        /// <summary>
        /// ذخیره سازی مقادیر گروه های خاص 
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public DtoSpecialGroupValue SpecialGroupValueSave(DtoSpecialGroupValue entity) 
        {
            var dbContext = GetShareDbContext();
            var component = new NewSpecialGroupComponent(dbContext, this);
            // A Serial of 0 marks a value that has not been stored yet and is added. Any other
            // serial edits the existing row, so callers must keep the serial they were given back.
            return entity.Serial == 0 ? component.SpecialGroupValueAdd(AttachEntity(entity)) : component.SpecialGroupValueEdit(AttachEntity(entity));
        }

        [ApplicationAndUserInformationRequired]
        public void SpecialGroupDeleteValue(int serial)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSpecialGroupComponent(dbContext, this);
            component.SpecialGroupDeleteValue(serial);
        }

        /// <summary>
        /// ادغام گروه های خاص
        /// </summary>
        /// <param name="sourceSpecialGroupValueId"></param>
        /// <param name="destinationSpecialGroupValueId"></param>
        public void SpecialGroupMergeValue(int sourceSpecialGroupValueId, int destinationSpecialGroupValueId) 
        {
            var dbContext = GetShareDbContext();
            var component = new NewSpecialGroupComponent(dbContext, this);
            // The source and destination value ids are passed in that order to the component, so
            // swapping them would change which value the merge goes into.
            component.SpecialGroupMergeValue(sourceSpecialGroupValueId, destinationSpecialGroupValueId);
        }

        #endregion

        #region Radeh

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoRadeh> RadehGetList(RadehFilter filter, List<SortInfo<RadehSortEnumeration>> sort, CurrentPageInfo currentPage)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedRadehComponent(dbContext, this);
            return component.RadehGetList(GetPagingData(filter, sort, currentPage));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int RadehGetCount(RadehFilter filter, List<SortInfo<RadehSortEnumeration>> sort, CurrentPageInfo currentPage)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedRadehComponent(dbContext, this);
            return component.RadehGetCount(GetPagingData(filter, sort, currentPage));
        }

        [ApplicationAndUserInformationRequired]
        public DtoRadeh RadehAdd(DtoRadeh entity)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedRadehComponent(dbContext, this);
            return component.RadehAddFromWcf(AttachEntity(entity));
        }

        [ApplicationAndUserInformationRequired]
        public DtoRadeh RadehEdit(DtoRadeh entity)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedRadehComponent(dbContext, this);
            return component.RadehEditFromWcf(AttachEntity(entity));
        }

        [ApplicationAndUserInformationRequired]
        public void RadehDelete(int radehNumber)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedRadehComponent(dbContext, this);
            component.RadehDelete(radehNumber);
        }

        #endregion

        #region Notification

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoNewNotification> NotificationGetListForEmployeeInDate(NotificationFilter filter, List<SortInfo<NotificationSortEnumeration>> sort, CurrentPageInfo currentPage, long employeeNumber, DateTime? date, bool includeEmpNotes)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedNotificationComponent(dbContext, this);
            var pagedData = GetPagingData(filter, sort, currentPage);
            var employeeNumbers = new List<long>();
            // The component works on a list of employees, so the single employee number is wrapped
            // in a one-item list.
            employeeNumbers.Add(employeeNumber);
            PersianDateTime? currentDate;
            // A missing date stays null rather than defaulting to today, so the component receives
            // no date restriction.
            if (date.HasValue)
                currentDate = new PersianDateTime(date);
            else
            {
                currentDate = null;
            }
            return component.NotificationGetListForEmployeeInDate(pagedData, employeeNumbers, currentDate, includeEmpNotes);

        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoNotificationSummaryInfo> NotificationGetListSummaryInfoForEmployeeInDate(NotificationFilter filter, List<SortInfo<NotificationSortEnumeration>> sort, CurrentPageInfo currentPage, int employeeNumber, DateTime? date)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedNotificationComponent(dbContext, this);
            var pagedData = GetPagingData(filter, sort, currentPage);
            var employeeNumbers = new List<long>();
            // The int employee number is widened to long to fit the list the component expects.
            employeeNumbers.Add(employeeNumber);
            PersianDateTime? currentDate;
            // A missing date stays null and is passed through as is. It is not replaced with the
            // current date.
            if (date.HasValue)
                currentDate = new PersianDateTime(date);
            else
            {
                currentDate = null;
            }
            return component.NotificationGetListSummaryInfoForEmployeeInDate(pagedData, employeeNumbers, currentDate);

        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int NotificationGetCountForEmployeeInDate(NotificationFilter filter, List<SortInfo<NotificationSortEnumeration>> sort, CurrentPageInfo currentPage, int employeeNumber, DateTime? date)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedNotificationComponent(dbContext, this);
            var pagedData = GetPagingData(filter, sort, currentPage);
            var employeeNumbers = new List<long>();
            // The int employee number is widened to long to fit the list the component expects.
            employeeNumbers.Add(employeeNumber);
            PersianDateTime? currentDate;
            // Null date handling matches the list call, so the count and the list agree for the
            // same arguments.
            if (date.HasValue)
                currentDate = new PersianDateTime(date);
            else
            {
                currentDate = null;
            }
            return component.NotificationGetCountForEmployeeInDate(pagedData, employeeNumbers, currentDate);
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoNewNotification> NotificationGetList(NotificationFilter filter, List<SortInfo<NotificationSortEnumeration>> sort, CurrentPageInfo currentPage, bool includeEmpNotes)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedNotificationComponent(dbContext, this);
            return component.NotificationGetList(GetPagingData(filter, sort, currentPage), includeEmpNotes);
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoNotificationSummaryInfo> NotificationGetListSummaryInfo(NotificationFilter filter, List<SortInfo<NotificationSortEnumeration>> sort, CurrentPageInfo currentPage)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedNotificationComponent(dbContext, this);
            return component.NotificationGetListSummaryInfo(GetPagingData(filter, sort, currentPage));
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int NotificationGetCount(NotificationFilter filter, List<SortInfo<NotificationSortEnumeration>> sort, CurrentPageInfo currentPage)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedNotificationComponent(dbContext, this);
            return component.NotificationGetCount(GetPagingData(filter, sort, currentPage));
        }

        [ApplicationAndUserInformationRequired]
        public DtoNewNotification NotificationSave(DtoNewNotification entity, bool hasAttachment)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedNotificationComponent(dbContext, this);
            // hasAttachment is passed next to the entity so the component can tell whether the
            // notification carries an attachment.
            return component.NotificationSaveFromWcf(AttachEntity(entity), hasAttachment);
        }

        [ApplicationAndUserInformationRequired]
        public void NotificationDelete(int notificationId)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedNotificationComponent(dbContext, this);
            component.NotificationDelete(notificationId);
        }

        #endregion

        #region Message

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoMessage> MessageGetList(MessageFilter filter, List<SortInfo<MessageSortEnumeration>> sort, CurrentPageInfo currentPage)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedMessageComponent(dbContext, this);
            return component.MessageGetList(GetPagingData(filter, sort, currentPage));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int MessageGetCount(MessageFilter filter, List<SortInfo<MessageSortEnumeration>> sort, CurrentPageInfo currentPage)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedMessageComponent(dbContext, this);
            return component.MessageGetCount(GetPagingData(filter, sort, currentPage));
        }

        [ApplicationAndUserInformationRequired]
        public DtoMessage MessageAdd(DtoMessage entity)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedMessageComponent(dbContext, this);
            return component.MessageAddFromWcf(AttachEntity(entity));
        }

        [ApplicationAndUserInformationRequired]
        public DtoMessage MessageEdit(DtoMessage entity)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedMessageComponent(dbContext, this);
            return component.MessageEditFromWcf(AttachEntity(entity));
        }

        [ApplicationAndUserInformationRequired]
        public void MessageDelete(int messageId)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedMessageComponent(dbContext, this);
            component.MessageDelete(messageId);
        }

        /// <summary>
        /// دریافت لیست نظر خدمت
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoServOpinion> ServOpinionGetList(ServOpinionSearchParams param) 
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedServOpinionComponent(dbContext, this);
            // The date interval is passed outside the paging data, so it limits the results in
            // addition to the filter.
            return component.ServOpinionGetList(GetPagingData(param.Filter, param.Sorting, param.CurrentPageInfo), param.DateInterval);
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoServOpinion> ServOpinionForOneEmployee(long employeeNumber)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedServOpinionComponent(dbContext, this);
            return component.ServOpinionForOneEmployee(employeeNumber);
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int ServOpinionValueGetCount(ServOpinionFilter filter, List<SortInfo<ServOpinionSortEnumeration>> sort, CurrentPageInfo currentPage)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedServOpinionComponent(dbContext, this);
            return component.ServOpinionGetCount(GetPagingData(filter, sort, currentPage));
        }

        [ApplicationAndUserInformationRequired]
        public void ServOpinionsSave(DtoServOpinion entity)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedServOpinionComponent(dbContext, this);
            component.ServOpinionSaveFromWcf(AttachEntity(entity));
        }

        #endregion

        #region Survey

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoSurveyServ> SurveyServGetList(SurveyServFilter filter, List<SortInfo<SurveyServSortEnumeration>> sort, CurrentPageInfo currentPage)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedSurveyServComponent(dbContext, this);
            return component.SurveyServGetList(GetPagingData(filter, sort, currentPage));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSurveyServStatistics> SurveyStatisticsServGetList(SurveyServFilter filter, List<SortInfo<SurveyServSortEnumeration>> sort, CurrentPageInfo currentPage)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedSurveyServComponent(dbContext, this);
            return component.SurveyStatisticsServGetList(GetPagingData(filter, sort, currentPage));
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int SurveyServGetCount(SurveyServFilter filter, List<SortInfo<SurveyServSortEnumeration>> sort, CurrentPageInfo currentPage)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedSurveyServComponent(dbContext, this);
            return component.SurveyServGetCount(GetPagingData(filter, sort, currentPage));
        }

        [ApplicationAndUserInformationRequired]
        public DtoSurveyServ SurveyServAdd(DtoSurveyServ entity)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedSurveyServComponent(dbContext, this);
            return component.SurveyServAddFromWcf(AttachEntity(entity));
        }

        [ApplicationAndUserInformationRequired]
        public DtoSurveyServ SurveyServEdit(DtoSurveyServ entity)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedSurveyServComponent(dbContext, this);
            return component.SurveyServEditFromWcf(AttachEntity(entity));
        }

        [ApplicationAndUserInformationRequired]
        public void SurveyServDelete(int id)
        {
            var dbContext = GetShareDbContext();
            var component = new NewSharedSurveyServComponent(dbContext, this);
            component.SurveyServDelete(id);
        }

        #endregion
    }
}
