#pragma warning disable 1591

namespace Dalnoro.ServiceProxy.ResourceInformationService {
    
    
    /// <summary>
    /// اطلاعات حضور و غیاب و واسطه ارتباطی با کلاینت‌های کارت کارتابل
    /// </summary>
    public partial class ResourceInformationServiceClient : System.ServiceModel.ClientBase<IResourceInformationService>, IResourceInformationService {

        /// <summary>
        /// ویرایش موقت مجوز کارت جری ایجاد شده که تعدادی از فیلدها در آن تغییر یافته است
        /// </summary>
        /// <param name="entities">مجموعه مجوزهای کارت جری ایجاد شده که فیلدهای موردنظر در آن تغییر یافته اند</param>
        public System.Threading.Tasks.Task BranchCardEditRepActiveAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCardRepActive> entities) {
            // The Task is returned without being awaited, so a transport or service fault shows up
            // only when the caller awaits the Task. Nothing is reported at the moment of the call.
            return System.Threading.Tasks.Task.Run(() => base.Channel.BranchCardEditRepActive(entities));
        }
        
        /// <summary>
        /// ویرایش مجوز کارت جری ایجاد شده
        /// </summary>
        /// <param name="entities">مجموعه مجوزهای کارت جری ایجاد شده که ویرایش گردیده اند</param>
        /// <returns>روگذر اشیایی از جنس مجموعه مجوزهای کارت جری ایجاد شده</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardEditForList(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> entities) {
            // The list the caller passed in is not updated. The edited records come back as a
            // separate list, and the caller must use that list to see the values the service
            // stored.
            return base.Channel.BranchCardEditForList(entities);
        }
        
        /// <summary>
        /// ویرایش مجوز کارت جری ایجاد شده
        /// </summary>
        /// <param name="entities">مجموعه مجوزهای کارت جری ایجاد شده که ویرایش گردیده اند</param>
        /// <returns>روگذر اشیایی از جنس مجموعه مجوزهای کارت جری ایجاد شده</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard>> BranchCardEditForListAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> entities) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.BranchCardEditForList(entities));
        }
        
        /// <summary>
        /// فراخوانی اطلاعات یک نمونه از مجوز کارت جری ایجاد شده
        /// </summary>
        /// <param name="predicate">شرط‌های فراخوانی اطلاعات مجوز کارت جری ایجاد شده</param>
        /// <returns>روگذر اشیائی از جنس مجوز کارت جری ایجاد شده</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranchCard> predicate) {
            // The predicate is sent as a whole across the channel, so every condition it holds
            // must be something the service side can read. Any filtering on the client side
            // happens only after this list has come back.
            return base.Channel.BranchCardGetList(predicate);
        }
        
        /// <summary>
        /// فراخوانی اطلاعات یک نمونه از مجوز کارت جری ایجاد شده
        /// </summary>
        /// <param name="predicate">شرط‌های فراخوانی اطلاعات مجوز کارت جری ایجاد شده</param>
        /// <returns>روگذر اشیائی از جنس مجوز کارت جری ایجاد شده</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard>> BranchCardGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranchCard> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.BranchCardGetList(predicate));
        }

        /// <summary>
        /// فراخوانی اطلاعات یک نمونه از مجوز کارت جری ایجاد شده
        /// </summary>
        /// <param name="branchCodes">شماره کد مجموعه</param>
        /// <param name="permitType">نوع مجوز</param>
        /// <param name="isActive">وضعیت فعال بودن مجوز</param>
        /// <returns>روگذر اشیائی از جنس مجوز کارت جری ایجاد شده</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardGetCertificationCards(System.Collections.Generic.List<int> branchCodes, Dalnoro.SharedConcepts.DalnoroDefinitions.PermitTypeEnumeration? permitType, bool? isActive) {
            // All three filters are carried as they are. A null permitType or isActive reaches the
            // service as null, and what null means for each filter is decided there, not in this
            // client.
            return base.Channel.BranchCardGetCertificationCards(branchCodes, permitType, isActive);
        }

        /// <summary>
        /// فراخوانی اطلاعات یک نمونه از مجوز کارت جری ایجاد شده
        /// </summary>
        /// <param name="branchCodes">شماره کد مجموعه</param>
        /// <param name="permitType">نوع مجوز</param>
        /// <param name="isActive">وضعیت فعال بودن مجوز</param>
        /// <returns>روگذر اشیائی از جنس مجوز کارت جری ایجاد شده</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard>> BranchCardGetCertificationCardsAsync(System.Collections.Generic.List<int> branchCodes, Dalnoro.SharedConcepts.DalnoroDefinitions.PermitTypeEnumeration? permitType, bool? isActive) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.BranchCardGetCertificationCards(branchCodes, permitType, isActive));
        }
        
        /// <summary>
        /// فراخوانی تعداد مجموع نمونه‌های ثبت شده از مجوز کارت جری ایجاد شده
        /// </summary>
        /// <param name="predicate">شرط‌های فراخوانی اطلاعات مجوز کارت جری ایجاد شده</param>
        /// <returns>روگذر عدد صحیح تعداد نهایی رکوردها</returns>
        public int BranchCardGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranchCard> predicate) {
            // The count and the list are two separate round trips. If records change between them,
            // a count taken with the same predicate may no longer match the length of the list.
            return base.Channel.BranchCardGetCount(predicate);
        }
        
        /// <summary>
        /// فراخوانی تعداد مجموع نمونه‌های ثبت شده از مجوز کارت جری ایجاد شده
        /// </summary>
        /// <param name="predicate">شرط‌های فراخوانی اطلاعات مجوز کارت جری ایجاد شده</param>
        /// <returns>روگذر عدد صحیح تعداد نهایی رکوردها</returns>
        public System.Threading.Tasks.Task<int> BranchCardGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranchCard> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.BranchCardGetCount(predicate));
        }
        
        /// <summary>
        /// فراخوانی اطلاعات یک نمونه از کارت تعریف شده
        /// </summary>
        /// <param name="predicate">شرط‌های فراخوانی اطلاعات کارت تعریف شده</param>
        /// <returns>روگذر اشیائی از جنس کارت تعریف شده</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCard> CardGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoCard> predicate) {
            // The predicate is typed to DtoCard, so conditions built for DtoBranchCard cannot be
            // passed here even though both deal with cards.
            return base.Channel.CardGetList(predicate);
        }
        
        /// <summary>
        /// فراخوانی اطلاعات یک نمونه از کارت تعریف شده
        /// </summary>
        /// <param name="predicate">شرط‌های فراخوانی اطلاعات کارت تعریف شده</param>
        /// <returns>روگذر اشیائی از جنس کارت تعریف شده</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCard>> CardGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoCard> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CardGetList(predicate));
        }

        /// <summary>
        /// ویرایش نوع کارت
        /// </summary>
        /// <param name="entities">مجموعه نوع کارت‌هایی که ویرایش گردیده اند</param>
        /// <returns>روگذر اشیایی از جنس مجموعه نوع کارت‌ها</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType> CardTypeEdit(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType> entities) {
            // Like BranchCardEditForList, this sends the whole list in one call and returns the
            // stored versions. An empty list is still sent across the channel.
            return base.Channel.CardTypeEdit(entities);
        }
        
        /// <summary>
        /// ویرایش نوع کارت
        /// </summary>
        /// <param name="entities">مجموعه نوع کارت‌هایی که ویرایش گردیده اند</param>
        /// <returns>روگذر اشیایی از جنس مجموعه نوع کارت‌ها</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType>> CardTypeEditAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType> entities) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CardTypeEdit(entities));
        }
        
        /// <summary>
        /// فراخوانی اطلاعات یک نمونه از نوع کارت
        /// </summary>
        /// <param name="predicate">شرط‌های فراخوانی اطلاعات نوع کارت</param>
        /// <returns>روگذر اشیائی از جنس نوع کارت</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType> CardTypeGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoCardType> predicate) {
            return base.Channel.CardTypeGetList(predicate);
        }
        
        /// <summary>
        /// فراخوانی اطلاعات یک نمونه از نوع کارت
        /// </summary>
        /// <param name="predicate">شرط‌های فراخوانی اطلاعات نوع کارت</param>
        /// <returns>روگذر اشیائی از جنس نوع کارت</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType>> CardTypeGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoCardType> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CardTypeGetList(predicate));
        }
        
        /// <summary>
        /// فراخوانی تعداد مجموع نمونه‌های ثبت شده از نوع کارت
        /// </summary>
        /// <param name="predicate">شرط‌های فراخوانی اطلاعات نوع کارت</param>
        /// <returns>روگذر عدد صحیح تعداد نهایی رکوردها</returns>
        public int CardTypeGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoCardType> predicate) {
            return base.Channel.CardTypeGetCount(predicate);
        }
        
        /// <summary>
        /// فراخوانی تعداد مجموع نمونه‌های ثبت شده از نوع کارت
        /// </summary>
        /// <param name="predicate">شرط‌های فراخوانی اطلاعات نوع کارت</param>
        /// <returns>روگذر عدد صحیح تعداد نهایی رکوردها</returns>
        public System.Threading.Tasks.Task<int> CardTypeGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoCardType> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CardTypeGetCount(predicate));
        }

        /// <summary>
        /// فراخوانی تقویم بین دو تاریخ مشخص شده
        /// </summary>
        /// <param name="branchCodes">شماره کد مجموعه‌های موردنظر</param>
        /// <param name="startDate">تاریخ میلادی شروع</param>
        /// <param name="endDate">تاریخ میلادی پایان</param>
        /// <returns>روگذر مجموعه اشیائی از جنس روزهای تقویم</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> CalendarGetWithInterval(System.Collections.Generic.List<int> branchCodes, System.DateTime startDate, System.DateTime endDate) {
            // The two dates are sent as plain DateTime values. Whether endDate is inclusive, and
            // what happens when endDate is earlier than startDate, is decided by the service.
            return base.Channel.CalendarGetWithInterval(branchCodes, startDate, endDate);
        }
        
        /// <summary>
        /// فراخوانی تقویم بین دو تاریخ مشخص شده
        /// </summary>
        /// <param name="branchCodes">شماره کد مجموعه‌های موردنظر</param>
        /// <param name="startDate">تاریخ میلادی شروع</param>
        /// <param name="endDate">تاریخ میلادی پایان</param>
        /// <returns>روگذر مجموعه اشیائی از جنس روزهای تقویم</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat>> CalendarGetWithIntervalAsync(System.Collections.Generic.List<int> branchCodes, System.DateTime startDate, System.DateTime endDate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CalendarGetWithInterval(branchCodes, startDate, endDate));
        }
        
        /// <summary>
        /// فراخوانی تقویم یک سال و ماه شمسی مشخص
        /// </summary>
        /// <param name="branchCodes">شماره کد مجموعه‌های موردنظر</param>
        /// <param name="persianYear">سال شمسی موردنظر</param>
        /// <param name="persianMonth">ماه شمسی موردنظر</param>
        /// <returns>روگذر مجموعه اشیائی از جنس روزهای تقویم</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> CalendarGetWithPersianYearAndMonth(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth) {
            // persianYear and persianMonth are Persian calendar numbers, not Gregorian ones. In
            // that calendar months run from 1 to 12, so sending 0 or 13 asks for a month that does
            // not exist.
            return base.Channel.CalendarGetWithPersianYearAndMonth(branchCodes, persianYear, persianMonth);
        }
        
        /// <summary>
        /// فراخوانی تقویم یک سال و ماه شمسی مشخص
        /// </summary>
        /// <param name="branchCodes">شماره کد مجموعه‌های موردنظر</param>
        /// <param name="persianYear">سال شمسی موردنظر</param>
        /// <param name="persianMonth">ماه شمسی موردنظر</param>
        /// <returns>روگذر مجموعه اشیائی از جنس روزهای تقویم</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat>> CalendarGetWithPersianYearAndMonthAsync(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CalendarGetWithPersianYearAndMonth(branchCodes, persianYear, persianMonth));
        }
        
        /// <summary>
        /// فراخوانی تقویم یک سال شمسی مشخص
        /// </summary>
        /// <param name="branchCodes">شماره کد مجموعه‌های موردنظر</param>
        /// <param name="persianYear">سال شمسی موردنظر</param>
        /// <returns>روگذر مجموعه اشیائی از جنس روزهای تقویم</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> CalendarGetWithPersianYear(System.Collections.Generic.List<int> branchCodes, int persianYear) {
            // This asks for a whole Persian year in one call. A Persian year has 365 or 366 days,
            // so a single branch code can bring back about that many entries.
            return base.Channel.CalendarGetWithPersianYear(branchCodes, persianYear);
        }

        /// <summary>
        /// فراخوانی تقویم یک سال شمسی مشخص
        /// </summary>
        /// <param name="branchCodes">شماره کد مجموعه‌های موردنظر</param>
        /// <param name="persianYear">سال شمسی موردنظر</param>
        /// <returns>روگذر مجموعه اشیائی از جنس روزهای تقویم</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat>> CalendarGetWithPersianYearAsync(System.Collections.Generic.List<int> branchCodes, int persianYear) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CalendarGetWithPersianYear(branchCodes, persianYear));
        }
        
        /// <summary>
        /// فراخوانی وضعیت یک خاصیت ورودی از تقویم سازمانی
        /// </summary>
        /// <param name="branchCodes">شماره کد مجموعه موردنظر</param>
        /// <param name="persianYear">سال شمسی موردنظر</param>
        /// <param name="persianMonth">ماه شمسی موردنظر</param>
        /// <param name="persianDay">روز شمسی موردنظر</param>
        /// <returns>روگذر شمارشی از داده‌های سرویس مرکزی حضور و غیاب جهت تعریف وضعیت روزهای تقویم</returns>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusCalenEnumeration CalendarGetDayStatus(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth, int persianDay) {
            // The day has to be valid for its month. In the Persian calendar months 1 to 6 have 31
            // days, months 7 to 11 have 30, and month 12 has 29, or 30 in a leap year. For
            // example, year 1402, month 7, day 31 names no real date.
            return base.Channel.CalendarGetDayStatus(branchCodes, persianYear, persianMonth, persianDay);
        }
        
        /// <summary>
        /// فراخوانی وضعیت یک خاصیت ورودی از تقویم سازمانی
        /// </summary>
        /// <param name="branchCodes">شماره کد مجموعه موردنظر</param>
        /// <param name="persianYear">سال شمسی موردنظر</param>
        /// <param name="persianMonth">ماه شمسی موردنظر</param>
        /// <param name="persianDay">روز شمسی موردنظر</param>
        /// <returns>روگذر شمارشی از داده‌های سرویس مرکزی حضور و غیاب جهت تعریف وضعیت روزهای تقویم</returns>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusCalenEnumeration> CalendarGetDayStatusAsync(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth, int persianDay) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CalendarGetDayStatus(branchCodes, persianYear, persianMonth, persianDay));
        }

        /// <summary>
        /// ویرایش اطلاعات تقویم حضور و غیاب  
        /// </summary>
        /// <param name="allCalendarEntries">اطلاعات تقویم ورودی جهت ویرایش در پایگاه داده</param>
        /// <returns>مجموعه اطلاعات تقویم ویرایش شده</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> CalendarEdit(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> allCalendarEntries) {
            // The entries given are the full set to be written. The returned list reflects what
            // was stored, which may differ from what was sent.
            return base.Channel.CalendarEdit(allCalendarEntries);
        }
        
        /// <summary>
        /// ویرایش اطلاعات تقویم حضور و غیاب  
        /// </summary>
        /// <param name="allCalendarEntries">اطلاعات تقویم ورودی جهت ویرایش در پایگاه داده</param>
        /// <returns>مجموعه اطلاعات تقویم ویرایش شده</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat>> CalendarEditAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> allCalendarEntries) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CalendarEdit(allCalendarEntries));
        }
        
        /// <summary>
        /// تغییر وضعیت تقویم سازمانی در یک روز مشخص
        /// </summary>
        /// <param name="updateableItems">شماره کد واحدهای همگام سازی تقویمی موردنظر</param>
        /// <param name="date">تاریخ روز موردنظر جهت بروزرسانی</param>
        /// <param name="dayStatus">وضعیت روز موردنظر</param>
        /// <param name="updateType">نوع وضعیت بروزرسانی</param>
        public void CalendarChangeStatusOfSpecificDay(System.Collections.Generic.List<int> updateableItems, System.DateTime date, Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration dayStatus, Dalnoro.SharedConcepts.DalnoroDefinitions.UpdateCalenTypeEnumeration updateType) {
            // This is a blocking void call, so nothing comes back to confirm the change. To check
            // the result, read the day again, for example with CalendarGetDayStatus.
            base.Channel.CalendarChangeStatusOfSpecificDay(updateableItems, date, dayStatus, updateType);
        }
        
        /// <summary>
        /// تغییر وضعیت تقویم سازمانی در یک روز مشخص
        /// </summary>
        /// <param name="updateableItems">شماره کد واحدهای همگام سازی تقویمی موردنظر</param>
        /// <param name="date">تاریخ روز موردنظر جهت بروزرسانی</param>
        /// <param name="dayStatus">وضعیت روز موردنظر</param>
        /// <param name="updateType">نوع وضعیت بروزرسانی</param>
        public System.Threading.Tasks.Task CalendarChangeStatusOfSpecificDayAsync(System.Collections.Generic.List<int> updateableItems, System.DateTime date, Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration dayStatus, Dalnoro.SharedConcepts.DalnoroDefinitions.UpdateCalenTypeEnumeration updateType) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CalendarChangeStatusOfSpecificDay(updateableItems, date, dayStatus, updateType));
        }

        /// <summary>
        /// فراخوانی اطلاعات شیفت انتصابی از پایگاه داده
        /// </summary>
        /// <param name="shiftId">شماره کد شیفت موردنظر</param>
        /// <returns>شیف مشخصات شیفت موردنظر</returns>
        public Dalnoro.SharedConcepts.Dto.DtoShift HpShiftGetShift(int shiftId) {
            // A single shift is fetched by its int id. Shift numbers elsewhere in this client are
            // short, so a short value widens to int here without loss.
            return base.Channel.HpShiftGetShift(shiftId);
        }

        /// <summary>
        /// فراخوانی اطلاعات شیفت انتصابی از پایگاه داده
        /// </summary>
        /// <param name="shiftId">شماره کد شیفت موردنظر</param>
        /// <returns>شیف مشخصات شیفت موردنظر</returns>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoShift> HpShiftGetShiftAsync(int shiftId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.HpShiftGetShift(shiftId));
        }
        
        /// <summary>
        /// فراخوانی اطلاعات یک نمونه از شیفت انتصابی مدیریت پرسنلی
        /// </summary>
        /// <param name="predicate">شرط‌های فراخوانی اطلاعات شیفت انتصابی مدیریت پرسنلی</param>
        /// <returns>روگذر اشیائی از جنس شیفت انتصابی مدیریت پرسنلی</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHpShift> HpShiftGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHpShift> predicate) {
            // This works on DtoHpShift, which is a separate type from DtoShift. The predicates for
            // the two are not interchangeable.
            return base.Channel.HpShiftGetList(predicate);
        }

        /// <summary>
        /// فراخوانی اطلاعات یک نمونه از شیفت انتصابی مدیریت پرسنلی
        /// </summary>
        /// <param name="predicate">شرط‌های فراخوانی اطلاعات شیفت انتصابی مدیریت پرسنلی</param>
        /// <returns>روگذر اشیائی از جنس شیفت انتصابی مدیریت پرسنلی</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHpShift>> HpShiftGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHpShift> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.HpShiftGetList(predicate));
        }
        
        /// <summary>
        /// فراخوانی تعداد مجموع نمونه‌های ثبت شده از شیفت انتصابی مدیریت پرسنلی
        /// </summary>
        /// <param name="predicate">شرط‌های فراخوانی اطلاعات شیفت انتصابی مدیریت پرسنلی</param>
        /// <returns>روگذر عدد صحیح تعداد نهایی رکوردها</returns>
        public int HpShiftGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHpShift> predicate) {
            return base.Channel.HpShiftGetCount(predicate);
        }
        
        /// <summary>
        /// فراخوانی تعداد مجموع نمونه‌های ثبت شده از شیفت انتصابی مدیریت پرسنلی
        /// </summary>
        /// <param name="predicate">شرط‌های فراخوانی اطلاعات شیفت انتصابی مدیریت پرسنلی</param>
        /// <returns>روگذر عدد صحیح تعداد نهایی رکوردها</returns>
        public System.Threading.Tasks.Task<int> HpShiftGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHpShift> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.HpShiftGetCount(predicate));
        }
        
        /// <summary>
        /// فراخوانی اطلاعات یک نمونه از شیفت
        /// </summary>
        /// <param name="predicate">شرط‌های فراخوانی اطلاعات شیفت</param>
        /// <returns>روگذر اشیائی از جنس شیفت</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShift> ShiftGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate) {
            // A plain shift list. For lighter rows, use ShiftSummaryInformationGetList, which
            // takes the same DtoShift predicate.
            return base.Channel.ShiftGetList(predicate);
        }
        
        /// <summary>
        /// فراخوانی اطلاعات یک نمونه از شیفت
        /// </summary>
        /// <param name="predicate">شرط‌های فراخوانی اطلاعات شیفت</param>
        /// <returns>روگذر اشیائی از جنس شیفت</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShift>> ShiftGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftGetList(predicate));
        }

        /// <summary>
        /// ایجاد لیست اطلاعات خلاصه شیفت‌ها بر اساس شماره واحدهای انتخاب شده حضور و غیاب
        /// </summary>
        /// <param name="predicate">معیارهای دریافت اطلاعات مربوطه</param>
        /// <returns>لیستی از اطلاعات خلاصه شیفت‌ها بر اساس شماره واحدهای انتخاب شده حضور و غیاب</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShiftSummaryInformation> ShiftSummaryInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate) {
            // The predicate is built against DtoShift, but the result is
            // DtoShiftSummaryInformation. Conditions therefore refer to shift fields, not summary
            // fields.
            return base.Channel.ShiftSummaryInformationGetList(predicate);
        }

        /// <summary>
        /// ایجاد لیست اطلاعات خلاصه شیفت‌ها بر اساس شماره واحدهای انتخاب شده حضور و غیاب
        /// </summary>
        /// <param name="predicate">معیارهای دریافت اطلاعات مربوطه</param>
        /// <returns>لیستی از اطلاعات خلاصه شیفت‌ها بر اساس شماره واحدهای انتخاب شده حضور و غیاب</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShiftSummaryInformation>> ShiftSummaryInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftSummaryInformationGetList(predicate));
        }

        /// <summary>
        /// ایجاد لیست اطلاعات خلاصه شیفت‌ها بر اساس شماره واحدهای انتخاب شده حضور و غیاب و بر اساس شماره بخش انتخابی
        /// </summary>
        /// <param name="predicate">معیارهای دریافت اطلاعات مربوطه</param>
        /// <param name="sectionNumber">شماره بخش موردنظر</param>
        /// <returns>لیستی از اطلاعات خلاصه شیفت‌ها بر اساس شماره واحدهای انتخاب شده حضور و غیاب و بر اساس شماره بخش انتخابی</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShiftSummaryInformation> ShiftSummaryInformationGetListForSection(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate, System.Collections.Generic.List<int> sectionNumber) {
            // sectionNumber is a list despite its singular name. It is sent together with the
            // predicate, so both restrict the same request.
            return base.Channel.ShiftSummaryInformationGetListForSection(predicate, sectionNumber);
        }

        /// <summary>
        /// ایجاد لیست اطلاعات خلاصه شیفت‌ها بر اساس شماره واحدهای انتخاب شده حضور و غیاب و بر اساس شماره بخش انتخابی
        /// </summary>
        /// <param name="predicate">معیارهای دریافت اطلاعات مربوطه</param>
        /// <param name="sectionNumber">شماره بخش موردنظر</param>
        /// <returns>لیستی از اطلاعات خلاصه شیفت‌ها بر اساس شماره واحدهای انتخاب شده حضور و غیاب و بر اساس شماره بخش انتخابی</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShiftSummaryInformation>> ShiftSummaryInformationGetListForSectionAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate, System.Collections.Generic.List<int> sectionNumber) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftSummaryInformationGetListForSection(predicate, sectionNumber));
        }
        
        /// <summary>
        /// فراخوانی تعداد مجموع نمونه‌های ثبت شده از شیفت
        /// </summary>
        /// <param name="predicate">شرط‌های فراخوانی اطلاعات شیفت</param>
        /// <returns>روگذر عدد صحیح تعداد نهایی رکوردها</returns>
        public int ShiftGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate) {
            return base.Channel.ShiftGetCount(predicate);
        }
        
        /// <summary>
        /// فراخوانی تعداد مجموع نمونه‌های ثبت شده از شیفت
        /// </summary>
        /// <param name="predicate">شرط‌های فراخوانی اطلاعات شیفت</param>
        /// <returns>روگذر عدد صحیح تعداد نهایی رکوردها</returns>
        public System.Threading.Tasks.Task<int> ShiftGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftGetCount(predicate));
        }
        
        /// <summary>
        /// فراخوانی نمونه اطلاعات شیفت روزانه پس از اعمال منطق محاسبه شیفت روزانه
        /// </summary>
        /// <param name="shiftNumber">شماره کد شیفت</param>
        /// <param name="dateTime">تاریخ و زمان جار</param>
        /// <returns>نمونه اطلاعات شیفت روزانه پس از اعمال منطق محاسبه شیفت روزانه</returns>
        public Dalnoro.SharedConcepts.Dto.DtoWorkDataShiftDayRelatedInfo ShiftGetDayRelatedInfo(int shiftNumber, System.DateTime dateTime) {
            // shiftNumber is an int here, while ShiftGetListForShiftNumber returns short values.
            // Passing one of those shorts is a widening conversion and always fits. Going the
            // other way, a value above 32767 does not fit in a short.
            return base.Channel.ShiftGetDayRelatedInfo(shiftNumber, dateTime);
        }
        
        /// <summary>
        /// فراخوانی نمونه اطلاعات شیفت روزانه پس از اعمال منطق محاسبه شیفت روزانه
        /// </summary>
        /// <param name="shiftNumber">شماره کد شیفت</param>
        /// <param name="dateTime">تاریخ و زمان جار</param>
        /// <returns>نمونه اطلاعات شیفت روزانه پس از اعمال منطق محاسبه شیفت روزانه</returns>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoWorkDataShiftDayRelatedInfo> ShiftGetDayRelatedInfoAsync(int shiftNumber, System.DateTime dateTime) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftGetDayRelatedInfo(shiftNumber, dateTime));
        }
        
        /// <summary>
        /// فراخوانی لیست شماره‌های شیفت موجود
        /// </summary>
        /// <param name="predicate">شرط‌های فراخوانی اطلاعات شیفت</param>
        /// <returns>فهرستی ار شماره‌های شیفت موجود</returns>
        public System.Collections.Generic.List<short> ShiftGetListForShiftNumber(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate) {
            // The results are Int16 values, limited to the range -32768 to 32767. A caller that
            // stores them in an int loses nothing.
            return base.Channel.ShiftGetListForShiftNumber(predicate);
        }
        
        /// <summary>
        /// فراخوانی لیست شماره‌های شیفت موجود
        /// </summary>
        /// <param name="predicate">شرط‌های فراخوانی اطلاعات شیفت</param>
        /// <returns>فهرستی ار شماره‌های شیفت موجود</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<short>> ShiftGetListForShiftNumberAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftGetListForShiftNumber(predicate));
        }
        
        /// <summary>
        /// ایجاد یک نمونه جدید از شیفت
        /// </summary>
        /// <param name="entity">اطلاعات تکمیل شده شیفت</param>
        /// <returns>روگذر ساختاری حاوی اطلاعات شیفت ایجاد شده</returns>
        public Dalnoro.SharedConcepts.Dto.DtoShift ShiftAdd(Dalnoro.SharedConcepts.Dto.DtoShift entity) {
            // Use the returned DtoShift, not the entity that was passed in, to see any values the
            // service assigned during creation.
            return base.Channel.ShiftAdd(entity);
        }
        
        /// <summary>
        /// ایجاد یک نمونه جدید از شیفت
        /// </summary>
        /// <param name="entity">اطلاعات تکمیل شده شیفت</param>
        /// <returns>روگذر ساختاری حاوی اطلاعات شیفت ایجاد شده</returns>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoShift> ShiftAddAsync(Dalnoro.SharedConcepts.Dto.DtoShift entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftAdd(entity));
        }

        /// <summary>
        /// روش آزمایشی
        /// </summary>
        /// <param name="predicate">شرط‌های ورودی موردنظر</param>
        /// <param name="startDate">تاریخ شروع جستجو</param>
        /// <param name="endDate">تاریخ پایان جستجو</param>
        /// <returns>لیست اطلاعات حضور و غیاب مجازی‌سازی شده کارکنان موردنظر</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoTestAttendancePairing> TestMethod(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate) {
            // The predicate here is over DtoEmployee, and the result is DtoTestAttendancePairing.
            // The dates bound the period asked for.
            return base.Channel.TestMethod(predicate, startDate, endDate);
        }

        /// <summary>
        /// روش آزمایشی
        /// </summary>
        /// <param name="predicate">شرط‌های ورودی موردنظر</param>
        /// <param name="startDate">تاریخ شروع جستجو</param>
        /// <param name="endDate">تاریخ پایان جستجو</param>
        /// <returns>لیست اطلاعات حضور و غیاب مجازی‌سازی شده کارکنان موردنظر</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoTestAttendancePairing>> TestMethodAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.TestMethod(predicate, startDate, endDate));
        }
        
        /// <summary>
        /// ایجاد یک نمونه جدید از مجموعه واحد حضور و غیاب
        /// </summary>
        /// <param name="entity">اطلاعات تکمیل شده مجموعه</param>
        /// <param name="username">نام کاربری موردنظر برای این مجموعه</param>
        /// <param name="password">کلمه عبور موردنظر برای این مجموعه</param>
        /// <returns>روگذر ساختاری حاوی اطلاعات مجموعه واحد حضور و غیاب ایجاد شده</returns>
        public Dalnoro.SharedConcepts.Dto.DtoBranch BranchAdd(Dalnoro.SharedConcepts.Dto.DtoBranch entity, string username, string password) {
            // username and password travel as ordinary string parameters on this channel. Any
            // protection they get comes from the binding configured for the endpoint, not from
            // this method.
            return base.Channel.BranchAdd(entity, username, password);
        }
        
        /// <summary>
        /// ایجاد یک نمونه جدید از مجموعه واحد حضور و غیاب
        /// </summary>
        /// <param name="entity">اطلاعات تکمیل شده مجموعه</param>
        /// <param name="username">نام کاربری موردنظر برای این مجموعه</param>
        /// <param name="password">کلمه عبور موردنظر برای این مجموعه</param>
        /// <returns>روگذر ساختاری حاوی اطلاعات مجموعه واحد حضور و غیاب ایجاد شده</returns>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoBranch> BranchAddAsync(Dalnoro.SharedConcepts.Dto.DtoBranch entity, string username, string password) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.BranchAdd(entity, username, password));
        }
        
        /// <summary>
        /// ویرایش یک نمونه جدید از مجموعه واحد حضور و غیاب
        /// </summary>
        /// <param name="entity">اطلاعات تکمیل شده مجموعه</param>
        /// <returns>روگذر ساختاری حاوی اطلاعات مجموعه واحد حضور و غیاب ویرایش شده</returns>
        public Dalnoro.SharedConcepts.Dto.DtoBranch BranchEdit(Dalnoro.SharedConcepts.Dto.DtoBranch entity) {
            // The whole DtoBranch is sent. Fields left unset on the entity are sent as well.
            return base.Channel.BranchEdit(entity);
        }
        
        /// <summary>
        /// ویرایش یک نمونه جدید از مجموعه واحد حضور و غیاب
        /// </summary>
        /// <param name="entity">اطلاعات تکمیل شده مجموعه</param>
        /// <returns>روگذر ساختاری حاوی اطلاعات مجموعه واحد حضور و غیاب ویرایش شده</returns>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoBranch> BranchEditAsync(Dalnoro.SharedConcepts.Dto.DtoBranch entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.BranchEdit(entity));
        }
        
        /// <summary>
        /// واکشی فهرست مجموعه‌های واحد حضور و غیاب
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>فهرست اطلاعات مجموعه‌های واحد حضور و غیاب متناسب با شروط ورودی</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranch> BranchGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranch> conditions) {
            // The parameter is named conditions, but it has the same ServicePredicateBuilder type
            // that other methods call predicate.
            return base.Channel.BranchGetList(conditions);
        }
        
        /// <summary>
        /// واکشی فهرست مجموعه‌های واحد حضور و غیاب
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>فهرست اطلاعات مجموعه‌های واحد حضور و غیاب متناسب با شروط ورودی</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranch>> BranchGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranch> conditions) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.BranchGetList(conditions));
        }
        
        /// <summary>
        /// واکشی تعداد مجموعه‌های واحد حضور و غیاب
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>تعداد کل نتایج واکشی متناسب با شروط ورودی</returns>
        public int BranchGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranch> conditions) {
            return base.Channel.BranchGetCount(conditions);
        }
        
        /// <summary>
        /// واکشی تعداد مجموعه‌های واحد حضور و غیاب
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>تعداد کل نتایج واکشی متناسب با شروط ورودی</returns>
        public System.Threading.Tasks.Task<int> BranchGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranch> conditions) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.BranchGetCount(conditions));
        }
        
        /// <summary>
        /// پیشنهاد شماره کد بعدی در فرم ایجاد اطلاعات شماره کد مجموعه‌های واحد حضور و غیاب
        /// </summary>
        /// <returns>شماره کد بعدی در فرم ایجاد اطلاعات شماره کد مجموعه‌های واحد حضور و غیاب</returns>
        public int BranchGetNextId() {
            // The suggested id comes from its own round trip, separate from BranchAdd. Nothing in
            // this client holds the id between the two calls, so another client may use it first.
            return base.Channel.BranchGetNextId();
        }
        
        /// <summary>
        /// پیشنهاد شماره کد بعدی در فرم ایجاد اطلاعات شماره کد مجموعه‌های واحد حضور و غیاب
        /// </summary>
        /// <returns>شماره کد بعدی در فرم ایجاد اطلاعات شماره کد مجموعه‌های واحد حضور و غیاب</returns>
        public System.Threading.Tasks.Task<int> BranchGetNextIdAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.BranchGetNextId());
        }
        
        /// <summary>
        /// بررسی وجود موجودیت با شماره کد مجموعه‌های واحد حضور و غیاب مشخص
        /// </summary>
        /// <param name="id">شماره کد مجموعه موردنظر</param>
        /// <returns>نتیجه بررسی</returns>
        public bool BranchCheckIdExistent(int id) {
            // The existence check is its own call. A false result describes the state at the time
            // of the check only, and can be out of date by the next call.
            return base.Channel.BranchCheckIdExistent(id);
        }
        
        /// <summary>
        /// بررسی وجود موجودیت با شماره کد مجموعه‌های واحد حضور و غیاب مشخص
        /// </summary>
        /// <param name="id">شماره کد مجموعه موردنظر</param>
        /// <returns>نتیجه بررسی</returns>
        public System.Threading.Tasks.Task<bool> BranchCheckIdExistentAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.BranchCheckIdExistent(id));
        }

        /// <summary>
        /// فراخوانی عنوان مجموعه حضور و غیاب تحت پوشش یک پرسنل موردنظر
        /// </summary>
        /// <param name="empNo">شماره پرسنلی موردنظر</param>
        /// <returns>عنوان مجموعه حضور و غیاب تحت پوشش یک پرسنل موردنظر</returns>
        public string GetEmployeeBranchTitle(long empNo) {
            // The personnel number is a long, unlike the int ids used for branches, grades,
            // positions and services.
            return base.Channel.GetEmployeeBranchTitle(empNo);
        }
        
        /// <summary>
        /// فراخوانی عنوان مجموعه حضور و غیاب تحت پوشش یک پرسنل موردنظر
        /// </summary>
        /// <param name="empNo">شماره پرسنلی موردنظر</param>
        /// <returns>عنوان مجموعه حضور و غیاب تحت پوشش یک پرسنل موردنظر</returns>
        public System.Threading.Tasks.Task<string> GetEmployeeBranchTitleAsync(long empNo) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetEmployeeBranchTitle(empNo));
        }
        
        /// <summary>
        /// واکشی فهرست پایه‌های استخدامی
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>فهرست اطلاعات پایه‌های استخدامی متناسب با شروط ورودی</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrade> GradeGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGrade> conditions) {
            return base.Channel.GradeGetList(conditions);
        }
        
        /// <summary>
        /// واکشی فهرست پایه‌های استخدامی
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>فهرست اطلاعات پایه‌های استخدامی متناسب با شروط ورودی</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrade>> GradeGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGrade> conditions) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GradeGetList(conditions));
        }
        
        /// <summary>
        /// واکشی فهرست پایه‌های استخدامی
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>فهرست اطلاعات خلاصه پایه‌های استخدامی متناسب با شروط ورودی</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGradeSummaryInformation> GradeSummaryInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGrade> conditions) {
            // The same DtoGrade conditions used by GradeGetList are accepted here, but the result
            // holds summary rows.
            return base.Channel.GradeSummaryInformationGetList(conditions);
        }
        
        /// <summary>
        /// واکشی فهرست پایه‌های استخدامی
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>فهرست اطلاعات خلاصه پایه‌های استخدامی متناسب با شروط ورودی</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGradeSummaryInformation>> GradeSummaryInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGrade> conditions) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GradeSummaryInformationGetList(conditions));
        }
        
        /// <summary>
        /// واکشی تعداد پایه‌های استخدامی
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>تعداد کل نتایج واکشی متناسب با شروط ورودی</returns>
        public int GradeGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGrade> conditions) {
            return base.Channel.GradeGetCount(conditions);
        }
        
        /// <summary>
        /// واکشی تعداد پایه‌های استخدامی
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>تعداد کل نتایج واکشی متناسب با شروط ورودی</returns>
        public System.Threading.Tasks.Task<int> GradeGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGrade> conditions) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GradeGetCount(conditions));
        }
        
        /// <summary>
        /// پیشنهاد شماره پایه استخدامی بعدی در فرم ایجاد اطلاعات پایه‌های استخدامی
        /// </summary>
        /// <returns>شماره پایه استخدامی بعدی در فرم ایجاد اطلاعات پایه‌های استخدامی</returns>
        public int GradeGetNextId() {
            // As with BranchGetNextId, the suggested number is not tied to a later GradeAdd call.
            return base.Channel.GradeGetNextId();
        }
        
        /// <summary>
        /// پیشنهاد شماره پایه استخدامی بعدی در فرم ایجاد اطلاعات پایه‌های استخدامی
        /// </summary>
        /// <returns>شماره پایه استخدامی بعدی در فرم ایجاد اطلاعات پایه‌های استخدامی</returns>
        public System.Threading.Tasks.Task<int> GradeGetNextIdAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GradeGetNextId());
        }
        
        /// <summary>
        /// ایجاد یک نمونه جدید از پایه استخدامی
        /// </summary>
        /// <param name="entity">اطلاعات تکمیل شده پایه استخدامی</param>
        /// <returns>روگذر ساختاری حاوی اطلاعات پایه ایجاد شده بهمراه شماره نسخه رکورد</returns>
        public Dalnoro.SharedConcepts.Dto.DtoGrade GradeAdd(Dalnoro.SharedConcepts.Dto.DtoGrade entity) {
            // The returned grade is the stored one, including the record version described in the
            // existing comment. Use it for later edits instead of the entity that was sent.
            return base.Channel.GradeAdd(entity);
        }
        
        /// <summary>
        /// ایجاد یک نمونه جدید از پایه استخدامی
        /// </summary>
        /// <param name="entity">اطلاعات تکمیل شده پایه استخدامی</param>
        /// <returns>روگذر ساختاری حاوی اطلاعات پایه ایجاد شده بهمراه شماره نسخه رکورد</returns>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoGrade> GradeAddAsync(Dalnoro.SharedConcepts.Dto.DtoGrade entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GradeAdd(entity));
        }
        
        /// <summary>
        /// ویرایش یک نمونه جدید از پایه استخدامی
        /// </summary>
        /// <param name="entity">اطلاعات تکمیل شده پایه استخدامی که قرار است ویرایش گردد</param>
        /// <returns>روگذر ساختاری حاوی اطلاعات پایه ایجاد ویرایش شده بهمراه شماره نسخه رکورد</returns>
        public Dalnoro.SharedConcepts.Dto.DtoGrade GradeEdit(Dalnoro.SharedConcepts.Dto.DtoGrade entity) {
            // Send the entity as last returned by the service, so that it carries the record
            // version of that latest state.
            return base.Channel.GradeEdit(entity);
        }
        
        /// <summary>
        /// ویرایش یک نمونه جدید از پایه استخدامی
        /// </summary>
        /// <param name="entity">اطلاعات تکمیل شده پایه استخدامی که قرار است ویرایش گردد</param>
        /// <returns>روگذر ساختاری حاوی اطلاعات پایه ایجاد ویرایش شده بهمراه شماره نسخه رکورد</returns>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoGrade> GradeEditAsync(Dalnoro.SharedConcepts.Dto.DtoGrade entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GradeEdit(entity));
        }
        
        /// <summary>
        /// حذف یک نمونه از پایه استخدامی
        /// </summary>
        /// <param name="gradeNumber">شماره کد پایه استخدامی که قرار است حذف گردد</param>
        public void GradeDelete(int gradeNumber) {
            // The grade is deleted by its number alone. The call returns nothing, so an id that
            // does not exist is not reported back through a return value.
            base.Channel.GradeDelete(gradeNumber);
        }
        
        /// <summary>
        /// حذف یک نمونه از پایه استخدامی
        /// </summary>
        /// <param name="gradeNumber">شماره کد پایه استخدامی که قرار است حذف گردد</param>
        public System.Threading.Tasks.Task GradeDeleteAsync(int gradeNumber) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GradeDelete(gradeNumber));
        }
        
        /// <summary>
        /// بررسی وجود موجودیت با شماره کد پایه‌های استخدامی مشخص
        /// </summary>
        /// <param name="id">شماره کد پایه استخدامی موردنظر</param>
        /// <returns>نتیجه بررسی</returns>
        public bool GradeCheckIdExistent(int id) {
            return base.Channel.GradeCheckIdExistent(id);
        }
        
        /// <summary>
        /// بررسی وجود موجودیت با شماره کد پایه‌های استخدامی مشخص
        /// </summary>
        /// <param name="id">شماره کد پایه استخدامی موردنظر</param>
        /// <returns>نتیجه بررسی</returns>
        public System.Threading.Tasks.Task<bool> GradeCheckIdExistentAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GradeCheckIdExistent(id));
        }
        
        /// <summary>
        /// واکشی فهرست پست‌های سازمانی
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>فهرست اطلاعات پست‌های سازمانی متناسب با شروط ورودی</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPosition> PositionGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPosition> conditions) {
            return base.Channel.PositionGetList(conditions);
        }
        
        /// <summary>
        /// واکشی فهرست پست‌های سازمانی
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>فهرست اطلاعات پست‌های سازمانی متناسب با شروط ورودی</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPosition>> PositionGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPosition> conditions) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PositionGetList(conditions));
        }
        
        /// <summary>
        /// واکشی فهرست اطلاعات خلاصه پست‌های سازمانی
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>فهرست اطلاعات خلاصه پست‌های سازمانی متناسب با شروط ورودی</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPositionSummaryInformation> PositionSummaryInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPosition> conditions) {
            // The same DtoPosition conditions used by PositionGetList are accepted here, but the
            // result holds summary rows.
            return base.Channel.PositionSummaryInformationGetList(conditions);
        }
        
        /// <summary>
        /// واکشی فهرست اطلاعات خلاصه پست‌های سازمانی
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>فهرست اطلاعات خلاصه پست‌های سازمانی متناسب با شروط ورودی</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPositionSummaryInformation>> PositionSummaryInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPosition> conditions) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PositionSummaryInformationGetList(conditions));
        }
        
        /// <summary>
        /// واکشی تعداد پست‌های سازمانی
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>تعداد کل نتایج واکشی متناسب با شروط ورودی</returns>
        public int PositionGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPosition> conditions) {
            return base.Channel.PositionGetCount(conditions);
        }
        
        /// <summary>
        /// واکشی تعداد پست‌های سازمانی
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>تعداد کل نتایج واکشی متناسب با شروط ورودی</returns>
        public System.Threading.Tasks.Task<int> PositionGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPosition> conditions) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PositionGetCount(conditions));
        }
        
        /// <summary>
        /// ایجاد یک نمونه جدید از پست سازمانی
        /// </summary>
        /// <param name="entity">اطلاعات تکمیل شده از پست سازمانی</param>
        /// <returns>روگذر ساختاری حاوی اطلاعات از پست سازمانی ایجاد شده</returns>
        public Dalnoro.SharedConcepts.Dto.DtoPosition PositionAdd(Dalnoro.SharedConcepts.Dto.DtoPosition entity) {
            // Use the returned position, not the entity that was sent, to see any values the
            // service filled in.
            return base.Channel.PositionAdd(entity);
        }
        
        /// <summary>
        /// ایجاد یک نمونه جدید از پست سازمانی
        /// </summary>
        /// <param name="entity">اطلاعات تکمیل شده از پست سازمانی</param>
        /// <returns>روگذر ساختاری حاوی اطلاعات از پست سازمانی ایجاد شده</returns>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoPosition> PositionAddAsync(Dalnoro.SharedConcepts.Dto.DtoPosition entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PositionAdd(entity));
        }
        
        /// <summary>
        /// ویرایش یک نمونه جدید از پست سازمانی
        /// </summary>
        /// <param name="entity">اطلاعات تکمیل شده از پست سازمانی که قرار است ویرایش گردد</param>
        /// <returns>روگذر ساختاری حاوی اطلاعات از پست سازمانی ایجاد ویرایش شده</returns>
        public Dalnoro.SharedConcepts.Dto.DtoPosition PositionEdit(Dalnoro.SharedConcepts.Dto.DtoPosition entity) {
            return base.Channel.PositionEdit(entity);
        }
        
        /// <summary>
        /// ویرایش یک نمونه جدید از پست سازمانی
        /// </summary>
        /// <param name="entity">اطلاعات تکمیل شده از پست سازمانی که قرار است ویرایش گردد</param>
        /// <returns>روگذر ساختاری حاوی اطلاعات از پست سازمانی ایجاد ویرایش شده</returns>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoPosition> PositionEditAsync(Dalnoro.SharedConcepts.Dto.DtoPosition entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PositionEdit(entity));
        }
        
        /// <summary>
        /// حذف یک نمونه از پست سازمانی
        /// </summary>
        /// <param name="positionNumber">شماره کد پست سازمانی که قرار است حذف گردد</param>
        public void PositionDelete(int positionNumber) {
            // As with GradeDelete, the call takes only a number and returns nothing.
            base.Channel.PositionDelete(positionNumber);
        }
        
        /// <summary>
        /// حذف یک نمونه از پست سازمانی
        /// </summary>
        /// <param name="positionNumber">شماره کد پست سازمانی که قرار است حذف گردد</param>
        public System.Threading.Tasks.Task PositionDeleteAsync(int positionNumber) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PositionDelete(positionNumber));
        }
        
        /// <summary>
        /// پیشنهاد شماره کد بعدی در فرم ایجاد اطلاعات شماره کد پست‌های سازمانی
        /// </summary>
        /// <returns>شماره کد بعدی در فرم ایجاد اطلاعات شماره کد پست‌های سازمانی</returns>
        public int PositionGetNextId() {
            // The suggestion is not held between this call and PositionAdd.
            return base.Channel.PositionGetNextId();
        }
        
        /// <summary>
        /// پیشنهاد شماره کد بعدی در فرم ایجاد اطلاعات شماره کد پست‌های سازمانی
        /// </summary>
        /// <returns>شماره کد بعدی در فرم ایجاد اطلاعات شماره کد پست‌های سازمانی</returns>
        public System.Threading.Tasks.Task<int> PositionGetNextIdAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PositionGetNextId());
        }
        
        /// <summary>
        /// بررسی وجود موجودیت با شماره کد پست‌های سازمانی مشخص
        /// </summary>
        /// <param name="id">شماره کد پست سازمانی موردنظر</param>
        /// <returns>نتیجه بررسی</returns>
        public bool PositionCheckIdExistent(int id) {
            return base.Channel.PositionCheckIdExistent(id);
        }
        
        /// <summary>
        /// بررسی وجود موجودیت با شماره کد پست‌های سازمانی مشخص
        /// </summary>
        /// <param name="id">شماره کد پست سازمانی موردنظر</param>
        /// <returns>نتیجه بررسی</returns>
        public System.Threading.Tasks.Task<bool> PositionCheckIdExistentAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PositionCheckIdExistent(id));
        }
        
        /// <summary>
        /// واکشی فهرست خدمات
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>فهرست اطلاعات خدمات متناسب با شروط ورودی</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoService> ServiceGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoService> conditions) {
            return base.Channel.ServiceGetList(conditions);
        }
        
        /// <summary>
        /// واکشی فهرست خدمات
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>فهرست اطلاعات خدمات متناسب با شروط ورودی</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoService>> ServiceGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoService> conditions) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ServiceGetList(conditions));
        }
        
        /// <summary>
        /// واکشی فهرست اطلاعات خلاصه خدمات
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>فهرست اطلاعات خلاصه خدمات متناسب با شروط ورودی</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoServiceSummaryInformation> ServiceGetSummaryInformationList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoService> conditions) {
            // This takes the same DtoService conditions as ServiceGetList and returns summary
            // rows.
            return base.Channel.ServiceGetSummaryInformationList(conditions);
        }
        
        /// <summary>
        /// واکشی فهرست اطلاعات خلاصه خدمات
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>فهرست اطلاعات خلاصه خدمات متناسب با شروط ورودی</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoServiceSummaryInformation>> ServiceGetSummaryInformationListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoService> conditions) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ServiceGetSummaryInformationList(conditions));
        }
        
        /// <summary>
        /// پیشنهاد شماره کد بعدی در فرم ایجاد اطلاعات شماره کد خدمات
        /// </summary>
        /// <returns>شماره کد بعدی در فرم ایجاد اطلاعات شماره کد خدمات</returns>
        public int ServiceGetNextId() {
            // The suggestion is not held between this call and ServiceAdd.
            return base.Channel.ServiceGetNextId();
        }
        
        /// <summary>
        /// پیشنهاد شماره کد بعدی در فرم ایجاد اطلاعات شماره کد خدمات
        /// </summary>
        /// <returns>شماره کد بعدی در فرم ایجاد اطلاعات شماره کد خدمات</returns>
        public System.Threading.Tasks.Task<int> ServiceGetNextIdAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ServiceGetNextId());
        }
        
        /// <summary>
        /// واکشی تعداد خدمات
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>تعداد کل نتایج واکشی متناسب با شروط ورودی</returns>
        public int ServiceGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoService> conditions) {
            return base.Channel.ServiceGetCount(conditions);
        }
        
        /// <summary>
        /// واکشی تعداد خدمات
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>تعداد کل نتایج واکشی متناسب با شروط ورودی</returns>
        public System.Threading.Tasks.Task<int> ServiceGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoService> conditions) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ServiceGetCount(conditions));
        }
        
        /// <summary>
        /// ایجاد یک نمونه جدید از خدمت
        /// </summary>
        /// <param name="entity">اطلاعات تکمیل شده خدمت</param>
        /// <returns>روگذر ساختاری حاوی اطلاعات خدمت ایجاد شده</returns>
        public Dalnoro.SharedConcepts.Dto.DtoService ServiceAdd(Dalnoro.SharedConcepts.Dto.DtoService entity) {
            // Use the returned service, not the entity that was sent, to see any values the
            // service filled in.
            return base.Channel.ServiceAdd(entity);
        }
        
        /// <summary>
        /// ایجاد یک نمونه جدید از خدمت
        /// </summary>
        /// <param name="entity">اطلاعات تکمیل شده خدمت</param>
        /// <returns>روگذر ساختاری حاوی اطلاعات خدمت ایجاد شده</returns>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoService> ServiceAddAsync(Dalnoro.SharedConcepts.Dto.DtoService entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ServiceAdd(entity));
        }
        
        /// <summary>
        /// ویرایش یک نمونه جدید از خدمت
        /// </summary>
        /// <param name="entity">اطلاعات تکمیل شده خدمت که قرار است ویرایش گردد</param>
        /// <returns>روگذر ساختاری حاوی اطلاعات خدمت ایجاد ویرایش شده</returns>
        public Dalnoro.SharedConcepts.Dto.DtoService ServiceEdit(Dalnoro.SharedConcepts.Dto.DtoService entity) {
            return base.Channel.ServiceEdit(entity);
        }
        
        /// <summary>
        /// ویرایش یک نمونه جدید از خدمت
        /// </summary>
        /// <param name="entity">اطلاعات تکمیل شده خدمت که قرار است ویرایش گردد</param>
        /// <returns>روگذر ساختاری حاوی اطلاعات خدمت ایجاد ویرایش شده</returns>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoService> ServiceEditAsync(Dalnoro.SharedConcepts.Dto.DtoService entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ServiceEdit(entity));
        }
        
        /// <summary>
        /// حذف یک نمونه از خدمت
        /// </summary>
        /// <param name="serviceNumber">شماره کد خدمت که قرار است حذف گردد</param>
        public void ServiceDelete(int serviceNumber) {
            // The service is deleted by number alone, and there is no result to inspect.
            base.Channel.ServiceDelete(serviceNumber);
        }
        
        /// <summary>
        /// حذف یک نمونه از خدمت
        /// </summary>
        /// <param name="serviceNumber">شماره کد خدمت که قرار است حذف گردد</param>
        public System.Threading.Tasks.Task ServiceDeleteAsync(int serviceNumber) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ServiceDelete(serviceNumber));
        }
        
        /// <summary>
        /// بررسی وجود موجودیت با شماره کد خدمات مشخص
        /// </summary>
        /// <param name="id">شماره کد خدمت موردنظر</param>
        /// <returns>نتیجه بررسی</returns>
        public bool ServiceCheckIdExistent(int id) {
            return base.Channel.ServiceCheckIdExistent(id);
        }
        
        /// <summary>
        /// بررسی وجود موجودیت با شماره کد خدمات مشخص
        /// </summary>
        /// <param name="id">شماره کد خدمت موردنظر</param>
        /// <returns>نتیجه بررسی</returns>
        public System.Threading.Tasks.Task<bool> ServiceCheckIdExistentAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ServiceCheckIdExistent(id));
        }
        
        /// <summary>
        /// پیشنهاد شماره کد بعدی در فرم ایجاد اطلاعات شماره کد بخش‌ها
        /// </summary>
        /// <returns>شماره کد بعدی در فرم ایجاد اطلاعات شماره کد بخش‌ها</returns>
        public int SectionGetNextId() {
            // The suggestion comes from its own round trip, so it is not tied to any later call
            // that creates a section.
            return base.Channel.SectionGetNextId();
        }
        
        /// <summary>
        /// پیشنهاد شماره کد بعدی در فرم ایجاد اطلاعات شماره کد بخش‌ها
        /// </summary>
        /// <returns>شماره کد بعدی در فرم ایجاد اطلاعات شماره کد بخش‌ها</returns>
        public System.Threading.Tasks.Task<int> SectionGetNextIdAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SectionGetNextId());
        }
        
        /// <summary>
        /// واکشی فهرست اطلاعات بخش
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>فهرست اطلاعات بخش متناسب با شروط ورودی</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSection> SectionGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> conditions) {
            return base.Channel.SectionGetList(conditions);
        }
        
        /// <summary>
        /// واکشی فهرست اطلاعات بخش
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>فهرست اطلاعات بخش متناسب با شروط ورودی</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSection>> SectionGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> conditions) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SectionGetList(conditions));
        }
        
        /// <summary>
        /// واکشی فهرست اطلاعات بسط یافته بخشی با شرایط تعطیلی
        /// </summary>
        /// <param name="predicate">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>فهرست اطلاعات بسط یافته بخشی با شرایط تعطیلی متناسب با شروط ورودی</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSectionExtendedInformation> SectionExtendedInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> predicate) {
            // The conditions are over DtoSection, but each result row is the extended form, which
            // includes the closure conditions.
            return base.Channel.SectionExtendedInformationGetList(predicate);
        }
        
        /// <summary>
        /// واکشی فهرست اطلاعات بسط یافته بخشی با شرایط تعطیلی
        /// </summary>
        /// <param name="predicate">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>فهرست اطلاعات بسط یافته بخشی با شرایط تعطیلی متناسب با شروط ورودی</returns>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSectionExtendedInformation>> SectionExtendedInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SectionExtendedInformationGetList(predicate));
        }
        
        /// <summary>
        /// واکشی تعداد بخش‌های حضور و غیاب
        /// </summary>
        /// <param name="predicate">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>تعداد کل نتایج واکشی متناسب با شروط ورودی</returns>
        public int SectionGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> predicate) {
            // The count is a separate round trip from the section lists, so it can drift from them
            // if data changes in between.
            return base.Channel.SectionGetCount(predicate);
        }
        
        /// <summary>
        /// واکشی تعداد بخش‌های حضور و غیاب
        /// </summary>
        /// <param name="predicate">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>تعداد کل نتایج واکشی متناسب با شروط ورودی</returns>
        public System.Threading.Tasks.Task<int> SectionGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SectionGetCount(predicate));
        }
        
        /// <summary>
        /// واکشی فهرست اطلاعات خلاصه بخش‌های حضور و غیاب
        /// </summary>
        /// <param name="conditions">شرط‌های آرایش دهی مورد استفاده جهت واکشی اطلاعات</param>
        /// <returns>فهرست اطلاعات خلاصه بخش‌های حضور و غیاب متناسب با شروط ورودی</returns>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSectionSummaryInformation> SectionSummaryInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> conditions) {
            // Only a blocking form of this call exists in this class, so calling it blocks the
            // calling thread until the reply arrives.
            return base.Channel.SectionSummaryInformationGetList(conditions);
        }
    }
}
#pragma warning restore 1591
