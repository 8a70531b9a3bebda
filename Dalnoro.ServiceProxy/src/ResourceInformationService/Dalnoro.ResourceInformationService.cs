namespace Dalnoro.ServiceProxy.ResourceInformationService {
    using System;
    
    
    public partial class ResourceInformationServiceClient : System.ServiceModel.ClientBase<Dalnoro.ServiceProxy.ResourceInformationService.IResourceInformationService>, Dalnoro.ServiceProxy.ResourceInformationService.IResourceInformationService {
        
        /// <summary>
        /// تاریخ حداکثر مجازی و عادی کاربران را ویرایش و ذخیره می کند
        /// </summary>
        public System.Threading.Tasks.Task<bool> UserSaveForExpireDateAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExpireDate> itemsForSave) {
            // Unlike its neighbours, this save is shown only in asynchronous form here. The bool
            // comes back through the task, and a fault is raised only on await.
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserSaveForExpireDate(itemsForSave));
        }
        
        /// <summary>
        /// لیست اطلاعات برای دستیابی به نوع کاربران را بازمی گرداند
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserAccessInfo> UserGetListForUserAccessSetting(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate) {
            // The filter is serialized with the request and is applied by the service, not here.
            return base.Channel.UserGetListForUserAccessSetting(predicate);
        }
        
        /// <summary>
        /// لیست اطلاعات برای دستیابی به نوع کاربران را بازمی گرداند
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserAccessInfo>> UserGetListForUserAccessSettingAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate) {
            // Results or faults come through the task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserGetListForUserAccessSetting(predicate));
        }
        
        public int UserGetCountForUserAccessSetting(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate) {
            // This uses the same filter type as UserGetListForUserAccessSetting, so one predicate
            // can drive both a list and its count.
            return base.Channel.UserGetCountForUserAccessSetting(predicate);
        }
        
        public System.Threading.Tasks.Task<int> UserGetCountForUserAccessSettingAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate) {
            // The count arrives through the task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserGetCountForUserAccessSetting(predicate));
        }
        
        /// <summary>
        /// نتیجه ها را ذخیره می کند
        /// </summary>
        public bool UserSaveForUserAccessSetting(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave) {
            // The bool is whatever the service returns. A communication failure throws instead of
            // returning false.
            return base.Channel.UserSaveForUserAccessSetting(itemsForSave);
        }
        
        /// <summary>
        /// نتیجه ها را ذخیره می کند
        /// </summary>
        public System.Threading.Tasks.Task<bool> UserSaveForUserAccessSettingAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave) {
            // Communication failures are raised when the task is awaited, not returned as false.
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserSaveForUserAccessSetting(itemsForSave));
        }
        
        /// <summary>
        /// تمامی کاربرانی که در فیلتر قرار دارند را در برنامه‌های لیست شده قرار می‌دهد
        /// </summary>
        public bool UserBulkSaveForUserAccessSetting(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate, System.Collections.Generic.List<short> applicationSettings) {
            // Every user the predicate selects gets the listed application setting codes. The list
            // of short values is passed as it is, and the bool returned is the service's answer.
            return base.Channel.UserBulkSaveForUserAccessSetting(predicate, applicationSettings);
        }
        
        /// <summary>
        /// تمامی کاربرانی که در فیلتر قرار دارند را در برنامه‌های لیست شده قرار می‌دهد
        /// </summary>
        public System.Threading.Tasks.Task<bool> UserBulkSaveForUserAccessSettingAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate, System.Collections.Generic.List<short> applicationSettings) {
            // Faults from the bulk save appear when the task is awaited.
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserBulkSaveForUserAccessSetting(predicate, applicationSettings));
        }
        
        /// <summary>
        /// نتیجه ها را ذخیره می کند
        /// </summary>
        public bool UserSaveForUserApplicationAccess(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave) {
            // This is a separate operation from UserSaveForUserAccessSetting, even though it takes
            // the same item type.
            return base.Channel.UserSaveForUserApplicationAccess(itemsForSave);
        }
        
        /// <summary>
        /// نتیجه ها را ذخیره می کند
        /// </summary>
        public System.Threading.Tasks.Task<bool> UserSaveForUserApplicationAccessAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave) {
            // Same as the blocking version. The bool arrives through the task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserSaveForUserApplicationAccess(itemsForSave));
        }
        
        /// <summary>
        /// تمامی کاربرانی که در فیلتر قرار دارند را در برنامه‌های لیست شده قرار می‌دهد
        /// </summary>
        public bool UserBulkSaveForUserApplicationAccess(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate, System.Collections.Generic.List<short> applicationSettings) {
            // This takes the same arguments as UserBulkSaveForUserAccessSetting but calls a
            // different operation, so the two are not interchangeable.
            return base.Channel.UserBulkSaveForUserApplicationAccess(predicate, applicationSettings);
        }
        
        /// <summary>
        /// تمامی کاربرانی که در فیلتر قرار دارند را در برنامه‌های لیست شده قرار می‌دهد
        /// </summary>
        public System.Threading.Tasks.Task<bool> UserBulkSaveForUserApplicationAccessAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate, System.Collections.Generic.List<short> applicationSettings) {
            // The result or fault is available only through the task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserBulkSaveForUserApplicationAccess(predicate, applicationSettings));
        }
        
        /// <summary>
        /// آمار دسترسی کاربران را محاسبه می کند
        /// </summary>
        public System.Collections.Generic.Dictionary<string, int> UserAccessStatistics(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate) {
            // The dictionary is rebuilt from the reply on every call and is not cached here.
            return base.Channel.UserAccessStatistics(predicate);
        }
        
        /// <summary>
        /// آمار دسترسی کاربران را محاسبه می کند
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, int>> UserAccessStatisticsAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate) {
            // The dictionary is available once the task completes.
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserAccessStatistics(predicate));
        }
        
        /// <summary>
        /// نشستی را به مجموعه نشست‌ها اضافه می کند
        /// </summary>
        public void SessionAdd(Dalnoro.SharedConcepts.GeneralDefinitions.DtoSession session) {
            // Returns nothing. Success is known only from the absence of an exception.
            base.Channel.SessionAdd(session);
        }
        
        /// <summary>
        /// نشستی را به مجموعه نشست‌ها اضافه می کند
        /// </summary>
        public System.Threading.Tasks.Task SessionAddAsync(Dalnoro.SharedConcepts.GeneralDefinitions.DtoSession session) {
            // The task completes with no value.
            return System.Threading.Tasks.Task.Run(() => base.Channel.SessionAdd(session));
        }
        
        /// <summary>
        /// نشستی را از مجموعه نشست‌ها حذف می کند
        /// </summary>
        public void SessionRemove(string sessionId) {
            // The sessionId string is sent as it is. Behaviour on null or an unknown id depends on
            // the service.
            base.Channel.SessionRemove(sessionId);
        }
        
        /// <summary>
        /// نشستی را از مجموعه نشست‌ها حذف می کند
        /// </summary>
        public System.Threading.Tasks.Task SessionRemoveAsync(string sessionId) {
            // Faults are rethrown on await.
            return System.Threading.Tasks.Task.Run(() => base.Channel.SessionRemove(sessionId));
        }
        
        /// <summary>
        /// نشستی را از مجموعه نشست‌ها ویرایش می کند
        /// </summary>
        public void SessionUpdate(Dalnoro.SharedConcepts.GeneralDefinitions.DtoSession session) {
            // Success is known only from the absence of an exception.
            base.Channel.SessionUpdate(session);
        }
        
        /// <summary>
        /// نشستی را از مجموعه نشست‌ها ویرایش می کند
        /// </summary>
        public System.Threading.Tasks.Task SessionUpdateAsync(Dalnoro.SharedConcepts.GeneralDefinitions.DtoSession session) {
            // Await the task to observe faults.
            return System.Threading.Tasks.Task.Run(() => base.Channel.SessionUpdate(session));
        }
        
        /// <summary>
        /// یک یا چند نشست را بر اساس فیلتر از مجموعه نشست‌ها حذف می کند
        /// </summary>
        public void SessionBulkRemove(Dalnoro.SharedConcepts.FilterDefinition.SessionFilter filter) {
            // Every session matching the filter is removed in one request.
            base.Channel.SessionBulkRemove(filter);
        }
        
        /// <summary>
        /// یک یا چند نشست را بر اساس فیلتر از مجموعه نشست‌ها حذف می کند
        /// </summary>
        public System.Threading.Tasks.Task SessionBulkRemoveAsync(Dalnoro.SharedConcepts.FilterDefinition.SessionFilter filter) {
            // Faults surface on await.
            return System.Threading.Tasks.Task.Run(() => base.Channel.SessionBulkRemove(filter));
        }
        
        /// <summary>
        /// لیست نشست‌ها را به همراه نوع کاربر مربوطه را بازمی گرداند
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoSession> SessionsGetList(Dalnoro.SharedConcepts.FilterDefinition.SessionFilter filter) {
            // Each call returns a new list, built from the reply.
            return base.Channel.SessionsGetList(filter);
        }
        
        /// <summary>
        /// لیست نشست‌ها را به همراه نوع کاربر مربوطه را بازمی گرداند
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoSession>> SessionsGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.SessionFilter filter) {
            // The list is available once the task completes.
            return System.Threading.Tasks.Task.Run(() => base.Channel.SessionsGetList(filter));
        }
        
        /// <summary>
        /// لیست بهره وری ها را در بازه زمانی ویرایش و ذخیره می‌کند
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> HospitalProductivityBulkEdit(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> allEntities) {
            // The edited entities are serialized to the service. The returned list holds the
            // server's copies, so callers should replace their local items with it and not keep
            // using the ones they sent.
            return base.Channel.HospitalProductivityBulkEdit(allEntities);
        }
        
        /// <summary>
        /// لیست بهره وری ها را در بازه زمانی ویرایش و ذخیره می‌کند
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity>> HospitalProductivityBulkEditAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> allEntities) {
            // Await before reading the list. Faults are raised at that point.
            return System.Threading.Tasks.Task.Run(() => base.Channel.HospitalProductivityBulkEdit(allEntities));
        }
        
        /// <summary>
        /// بهره‌وری مورد نظر را ویرایش و ذخیره می‌کند
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity HospitalProductivityEdit(Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity entity) {
            // The returned entity is a separate instance from the one passed in. Keep the returned
            // one to see values set by the service.
            return base.Channel.HospitalProductivityEdit(entity);
        }
        
        /// <summary>
        /// بهره‌وری مورد نظر را ویرایش و ذخیره می‌کند
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> HospitalProductivityEditAsync(Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity entity) {
            // The edited copy is available only after the task completes.
            return System.Threading.Tasks.Task.Run(() => base.Channel.HospitalProductivityEdit(entity));
        }
        
        /// <summary>
        /// یک لیست از اطلاعات بهره‌وری بیمارستان را بر مبنای فیلتر بازمیگرداند
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> HospitalProductivityGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> predicate) {
            return base.Channel.HospitalProductivityGetList(predicate);
        }
        
        /// <summary>
        /// یک لیست از اطلاعات بهره‌وری بیمارستان را بر مبنای فیلتر بازمیگرداند
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity>> HospitalProductivityGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.HospitalProductivityGetList(predicate));
        }
        
        /// <summary>
        /// یک لیست از اطلاعات خلاصه بهره‌وری بیمارستان را بر مبنای فیلتر بازمیگرداند
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivitySummaryInformation> HospitalProductivitySummaryInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> predicate) {
            return base.Channel.HospitalProductivitySummaryInformationGetList(predicate);
        }
        
        /// <summary>
        /// یک لیست از اطلاعات خلاصه بهره‌وری بیمارستان را بر مبنای فیلتر بازمیگرداند
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivitySummaryInformation>> HospitalProductivitySummaryInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.HospitalProductivitySummaryInformationGetList(predicate));
        }
        
        /// <summary>
        /// تعداد اطلاعات بهره‌وری بیمارستان بر مبنای فیلتر را باز میگرداند
        /// </summary>
        public int HospitalProductivityGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> predicate) {
            return base.Channel.HospitalProductivityGetCount(predicate);
        }
        
        /// <summary>
        /// تعداد اطلاعات بهره‌وری بیمارستان بر مبنای فیلتر را باز میگرداند
        /// </summary>
        public System.Threading.Tasks.Task<int> HospitalProductivityGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.HospitalProductivityGetCount(predicate));
        }
        
        /// <summary>
        /// بهره‌وری سالانه مجموعه را به تفکیک سرمیزبت محاسبه می‌کند
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoYearlyHospitalProductivity> HospitalProductvityCaculateYearProductvity(int yearPersian) {
            // yearPersian is sent as a plain int, and no range check is made on this side.
            return base.Channel.HospitalProductvityCaculateYearProductvity(yearPersian);
        }
        
        /// <summary>
        /// بهره‌وری سالانه مجموعه را به تفکیک سرمیزبت محاسبه می‌کند
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoYearlyHospitalProductivity>> HospitalProductvityCaculateYearProductvityAsync(int yearPersian) {
            // Results or faults come through the task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.HospitalProductvityCaculateYearProductvity(yearPersian));
        }
        
        /// <summary>
        /// بهره‌وری سالانه بخش را به تفکیک سرمیزبت محاسبه می‌کند
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoYearlyHospitalProductivity> HospitalProductvityCaculateYearProductvityForBranch(int yearPersian, int branchCode) {
            // Both ints are passed as they are, with no validation here.
            return base.Channel.HospitalProductvityCaculateYearProductvityForBranch(yearPersian, branchCode);
        }
        
        /// <summary>
        /// بهره‌وری سالانه بخش را به تفکیک سرمیزبت محاسبه می‌کند
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoYearlyHospitalProductivity>> HospitalProductvityCaculateYearProductvityForBranchAsync(int yearPersian, int branchCode) {
            // Results or faults come through the task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.HospitalProductvityCaculateYearProductvityForBranch(yearPersian, branchCode));
        }
        
        /// <summary>
        /// لیست اضافه کاری را ویرایش و ذخیره می‌کند
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversSaveBulk(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> overDataForSave) {
            // Arguments and results are serialized through the WCF channel. The returned list is a
            // new set of objects, and the DtoOver instances passed in are not updated in place;
            // read any saved state from the result.
            return base.Channel.OversSaveBulk(overDataForSave);
        }
        
        /// <summary>
        /// لیست اضافه کاری را ویرایش و ذخیره می‌کند
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversSaveBulkAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> overDataForSave) {
            // The caller's list must not be changed while the task is pending, because
            // serialization may still be reading it.
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversSaveBulk(overDataForSave));
        }
        
        /// <summary>
        /// اطلاعات اضافه کاری را برای حضورهایی که اضافه کاری 0 دسیمال دارند بر اساس فیلتر ذخیره می‌کند
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversSaveBulkWithPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Nullable<int> overTime, Nullable<int> prevTime, Nullable<int> bainTime, Nullable<int> afterTime) {
            // Each nullable time value goes over the wire as given, so a null here reaches the
            // service as null rather than zero. The blocking call holds the calling thread until
            // the whole filtered range has been processed.
            return base.Channel.OversSaveBulkWithPredicate(predicate, startDate, endDate, overTime, prevTime, bainTime, afterTime);
        }
        
        /// <summary>
        /// اطلاعات اضافه کاری را برای حضورهایی که اضافه کاری 0 دسیمال دارند بر اساس فیلتر ذخیره می‌کند
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversSaveBulkWithPredicateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Nullable<int> overTime, Nullable<int> prevTime, Nullable<int> bainTime, Nullable<int> afterTime) {
            // Same forwarding as the blocking version. A service fault or timeout does not throw
            // at this call; it surfaces when the returned task is awaited.
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversSaveBulkWithPredicate(predicate, startDate, endDate, overTime, prevTime, bainTime, afterTime));
        }
        
        /// <summary>
        /// اطلاعات اضافه کاری را در بازه زمانی و بر مبنای فیلتر حذف می کند
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoOverDeleteInIntervalResult OversDeleteInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isStatisticsOnly) {
            // With isStatisticsOnly passed as true, the same filter and date range are sent, and
            // the returned result object is the only output the caller sees. The flag reaches the
            // service unchanged and is never checked on this side.
            return base.Channel.OversDeleteInInterval(predicate, startDate, endDate, isStatisticsOnly);
        }
        
        /// <summary>
        /// اطلاعات اضافه کاری را در بازه زمانی و بر مبنای فیلتر حذف می کند
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoOverDeleteInIntervalResult> OversDeleteInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isStatisticsOnly) {
            // Failures are reported through the returned task, not by this call. The caller must
            // await it before relying on the result object.
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversDeleteInInterval(predicate, startDate, endDate, isStatisticsOnly));
        }
        
        /// <summary>
        /// اطلاعات اضافه کاری را بر مبنای شماره شناسایی حذف می کند
        /// </summary>
        public void OversDeleteById(System.Collections.Generic.List<int> ids) {
            // Returns nothing. An empty or null ids list is passed to the service as it is, and
            // what that does is decided there.
            base.Channel.OversDeleteById(ids);
        }
        
        /// <summary>
        /// اطلاعات اضافه کاری را بر مبنای شماره شناسایی حذف می کند
        /// </summary>
        public System.Threading.Tasks.Task OversDeleteByIdAsync(System.Collections.Generic.List<int> ids) {
            // The delete is confirmed only when the task completes without a fault.
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversDeleteById(ids));
        }
        
        /// <summary>
        /// لیست خارج کار را ویرایش و ذخیره می‌کند
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversOutOfworkSaveBulk(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> overDataForSave) {
            // Same serialization rules as OversSaveBulk. The returned DtoOverSaveResult list is
            // the only feedback per item.
            return base.Channel.OversOutOfworkSaveBulk(overDataForSave);
        }
        
        /// <summary>
        /// لیست خارج کار را ویرایش و ذخیره می‌کند
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversOutOfworkSaveBulkAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> overDataForSave) {
            // Results and faults both arrive through the returned task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversOutOfworkSaveBulk(overDataForSave));
        }
        
        /// <summary>
        /// لیست خارج کاری را بر اساس فیلتر در بازه زمانی ذخیره می کند
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversOutOfworkSaveBulkWithPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, int outOfWork) {
            // outOfWork is a required int here, unlike the nullable time values in
            // OversSaveBulkWithPredicate.
            return base.Channel.OversOutOfworkSaveBulkWithPredicate(predicate, startDate, endDate, outOfWork);
        }
        
        /// <summary>
        /// لیست خارج کاری را بر اساس فیلتر در بازه زمانی ذخیره می کند
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversOutOfworkSaveBulkWithPredicateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, int outOfWork) {
            // Results or faults come through the task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversOutOfworkSaveBulkWithPredicate(predicate, startDate, endDate, outOfWork));
        }
        
        /// <summary>
        /// اطلاعات خارج کاری را در بازه زمانی و بر مبنای فیلتر حذف می کند
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoOverDeleteInIntervalResult OversOutOfworkDeleteInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isStatisticsOnly) {
            // This takes the same filter, range and statistics flag as OversDeleteInInterval, but
            // it goes to a separate service operation. Swapping one call for the other would
            // target a different set of records.
            return base.Channel.OversOutOfworkDeleteInInterval(predicate, startDate, endDate, isStatisticsOnly);
        }
        
        /// <summary>
        /// اطلاعات خارج کاری را در بازه زمانی و بر مبنای فیلتر حذف می کند
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoOverDeleteInIntervalResult> OversOutOfworkDeleteInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isStatisticsOnly) {
            // Any exception from the channel is stored in the returned task, so a caller that does
            // not await it never sees a failed delete.
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversOutOfworkDeleteInInterval(predicate, startDate, endDate, isStatisticsOnly));
        }
        
        /// <summary>
        /// اطلاعات خارج کاری را بر مبنای شماره شناسایی حذف می کند
        /// </summary>
        public void OversOutOfworkDeleteById(System.Collections.Generic.List<int> ids) {
            // This removes from the off-site work records, not from the overtime records that
            // OversDeleteById removes, even though both take a list of int ids.
            base.Channel.OversOutOfworkDeleteById(ids);
        }
        
        /// <summary>
        /// اطلاعات خارج کاری را بر مبنای شماره شناسایی حذف می کند
        /// </summary>
        public System.Threading.Tasks.Task OversOutOfworkDeleteByIdAsync(System.Collections.Generic.List<int> ids) {
            // The task completes with no value. Any fault is rethrown when it is awaited.
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversOutOfworkDeleteById(ids));
        }
        
        /// <summary>
        /// لیستی از اطلاعات اضافه کاری را بر مبنای فیلتر بازمی گرداند
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> OversGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOver> predicate) {
            return base.Channel.OversGetList(predicate);
        }
        
        /// <summary>
        /// لیستی از اطلاعات اضافه کاری را بر مبنای فیلتر بازمی گرداند
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver>> OversGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOver> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversGetList(predicate));
        }
        
        /// <summary>
        /// تعداد اطلاعات اضافه کاری را بر مبنای فیلتر بازمی گرداند
        /// </summary>
        public int OversGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOver> predicate) {
            return base.Channel.OversGetCount(predicate);
        }
        
        /// <summary>
        /// تعداد اطلاعات اضافه کاری را بر مبنای فیلتر بازمی گرداند
        /// </summary>
        public System.Threading.Tasks.Task<int> OversGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOver> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversGetCount(predicate));
        }
        
        /// <summary>
        /// لیستی از اطلاعات اضافه کاری را بر مبنای فیلتر بازمی گرداند
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> OversGetListForEmployeesInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.OversGetListForEmployeesInInterval(predicate, startDate, endDate);
        }
        
        /// <summary>
        /// لیستی از اطلاعات اضافه کاری را بر مبنای فیلتر بازمی گرداند
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver>> OversGetListForEmployeesInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversGetListForEmployeesInInterval(predicate, startDate, endDate));
        }
        
        /// <summary>
        /// محاسبه تعداد بر مبنای فیلتر و بازه زمانی
        /// </summary>
        public int OversGetCountForEmployeesInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.OversGetCountForEmployeesInInterval(predicate, startDate, endDate);
        }
        
        /// <summary>
        /// محاسبه تعداد بر مبنای فیلتر و بازه زمانی
        /// </summary>
        public System.Threading.Tasks.Task<int> OversGetCountForEmployeesInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversGetCountForEmployeesInInterval(predicate, startDate, endDate));
        }
        
        /// <summary>
        /// محاسبه تعداد بر مبنای فیلتر و بازه زمانی و تفکیک به شخصی
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>> OversGetCountForEmployeesInIntervalSepratedByEmployee(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate) {
            // Each pair comes from the service. The key and value meanings are not labelled in
            // this type.
            return base.Channel.OversGetCountForEmployeesInIntervalSepratedByEmployee(predicate, startDate, endDate);
        }
        
        /// <summary>
        /// محاسبه تعداد بر مبنای فیلتر و بازه زمانی و تفکیک به شخصی
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>>> OversGetCountForEmployeesInIntervalSepratedByEmployeeAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate) {
            // Results or faults come through the task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversGetCountForEmployeesInIntervalSepratedByEmployee(predicate, startDate, endDate));
        }
        
        /// <summary>
        /// محاسبه میزان اضافه و خارج کار کارمندان را در بازه زمانی و بر مبنای فیلتر داده شده انجام و خلاصه محاسبات را بازمی گرداند
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSummaryInfo> OversCalculateSummaryInfo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.GeoupingFieldForOverSumEnumeration groupingField) {
            // groupingField is sent as its enum value. It decides how the returned summary rows
            // are grouped.
            return base.Channel.OversCalculateSummaryInfo(predicate, startDate, endDate, groupingField);
        }
        
        /// <summary>
        /// محاسبه میزان اضافه و خارج کار کارمندان را در بازه زمانی و بر مبنای فیلتر داده شده انجام و خلاصه محاسبات را بازمی گرداند
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSummaryInfo>> OversCalculateSummaryInfoAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.GeoupingFieldForOverSumEnumeration groupingField) {
            // Results or faults come through the task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversCalculateSummaryInfo(predicate, startDate, endDate, groupingField));
        }
        
        /// <summary>
        /// لیست مرخصی و ماموریت را ذخیره می کند
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoMorMamSaveResult MorMamAddList(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> entities) {
            // The whole list goes in one request, and one DtoMorMamSaveResult comes back for the
            // batch.
            return base.Channel.MorMamAddList(entities);
        }
        
        /// <summary>
        /// لیست مرخصی و ماموریت را ذخیره می کند
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoMorMamSaveResult> MorMamAddListAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> entities) {
            // Awaiting the task yields the batch result, or rethrows the service fault.
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamAddList(entities));
        }
        
        /// <summary>
        /// لیست مرخصی و ماموریت برای افزایش و کاهش دستی را ذخیره می کند
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamAddManualIncreamentAndDecreamentList(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> entities) {
            // The returned list holds new instances from the service, not the entities that were
            // passed in.
            return base.Channel.MorMamAddManualIncreamentAndDecreamentList(entities);
        }
        
        /// <summary>
        /// لیست مرخصی و ماموریت برای افزایش و کاهش دستی را ذخیره می کند
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam>> MorMamAddManualIncreamentAndDecreamentListAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> entities) {
            // The returned task carries either the saved list or the fault.
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamAddManualIncreamentAndDecreamentList(entities));
        }
        
        /// <summary>
        /// مرخصی و ماموریت مورد نظر را ذخیره می کند
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoMor_Mam MorMamSave(Dalnoro.SharedConcepts.Dto.DtoMor_Mam entity) {
            // Use the returned entity afterwards, because the argument object is not updated by
            // the call.
            return base.Channel.MorMamSave(entity);
        }
        
        /// <summary>
        /// مرخصی و ماموریت مورد نظر را ذخیره می کند
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamSaveAsync(Dalnoro.SharedConcepts.Dto.DtoMor_Mam entity) {
            // Available once the task completes.
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamSave(entity));
        }
        
        /// <summary>
        /// اطلاعات مرخصی و ماموریت را حذف می کند
        /// </summary>
        public void MorMamDelete(long refNumber) {
            // The record is identified only by refNumber. The operation returns nothing, so the
            // only sign of a failed delete is an exception from the channel.
            base.Channel.MorMamDelete(refNumber);
        }
        
        /// <summary>
        /// اطلاعات مرخصی و ماموریت را حذف می کند
        /// </summary>
        public System.Threading.Tasks.Task MorMamDeleteAsync(long refNumber) {
            // The task completes with no value. Await it to learn whether the delete raised a
            // fault.
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamDelete(refNumber));
        }
        
        /// <summary>
        /// مرخصی‌ها و ماموریت‌های یک فیلتر را در بازه زمانی نتیجه را بازمی گرداند
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoMorMamSaveResult MorMamAddBulkWithPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration cardNumberEnum, bool checkAttendance) {
            // checkAttendance is passed through unchanged. The summary and the result type are the
            // only description of the outcome here, and the returned DtoMorMamSaveResult is a
            // fresh instance built from the reply.
            return base.Channel.MorMamAddBulkWithPredicate(predicate, startDate, endDate, cardNumberEnum, checkAttendance);
        }
        
        /// <summary>
        /// مرخصی‌ها و ماموریت‌های یک فیلتر را در بازه زمانی نتیجه را بازمی گرداند
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoMorMamSaveResult> MorMamAddBulkWithPredicateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration cardNumberEnum, bool checkAttendance) {
            // Same arguments as the blocking call, in the same order. The channel matches
            // parameters by position in the contract, so the order must stay aligned with the
            // interface.
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamAddBulkWithPredicate(predicate, startDate, endDate, cardNumberEnum, checkAttendance));
        }
        
        /// <summary>
        /// اطلاعات مرخصی و ماموریت را بر مبنای فیلتر و محدوده زمانی حذف می کند
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoMorMamDeleteInIntervalResult MorMamDeleteInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration cardNumberEnum, bool isStatisticsOnly) {
            // The card number value and the statistics flag are sent as they are. The filter here
            // is typed on DtoEmployee, not DtoEmployeeSummaryInformation, so a predicate built for
            // the overtime calls will not compile here.
            return base.Channel.MorMamDeleteInInterval(predicate, startDate, endDate, cardNumberEnum, isStatisticsOnly);
        }
        
        /// <summary>
        /// اطلاعات مرخصی و ماموریت را بر مبنای فیلتر و محدوده زمانی حذف می کند
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoMorMamDeleteInIntervalResult> MorMamDeleteInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration cardNumberEnum, bool isStatisticsOnly) {
            // A fault from the service is observed only when this task is awaited.
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamDeleteInInterval(predicate, startDate, endDate, cardNumberEnum, isStatisticsOnly));
        }
        
        /// <summary>
        /// لیست مرخصی و ماموریت را بر مبنای فیلتر بازمی گرداند
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate) {
            return base.Channel.MorMamGetList(predicate);
        }
        
        /// <summary>
        /// لیست مرخصی و ماموریت را بر مبنای فیلتر بازمی گرداند
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam>> MorMamGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamGetList(predicate));
        }
        
        /// <summary>
        /// بازگشت مرخصی و ماموریت های روزانه
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamGetListForDailyMorMam(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate) {
            return base.Channel.MorMamGetListForDailyMorMam(predicate);
        }
        
        /// <summary>
        /// بازگشت مرخصی و ماموریت های روزانه
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam>> MorMamGetListForDailyMorMamAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamGetListForDailyMorMam(predicate));
        }
        
        /// <summary>
        /// تعداد اطلاعات مرخصی و ماموریت را بر مبنای فیلتر بازمی گرداند
        /// </summary>
        public int MorMamGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate) {
            return base.Channel.MorMamGetCount(predicate);
        }
        
        /// <summary>
        /// تعداد اطلاعات مرخصی و ماموریت را بر مبنای فیلتر بازمی گرداند
        /// </summary>
        public System.Threading.Tasks.Task<int> MorMamGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamGetCount(predicate));
        }
        
        /// <summary>
        /// تعداد رکوردهای مربوط به مرخصی و ماموریت روزانه
        /// </summary>
        public int MorMamGetCountForDailyMorMam(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate) {
            return base.Channel.MorMamGetCountForDailyMorMam(predicate);
        }
        
        /// <summary>
        /// تعداد رکوردهای مربوط به مرخصی و ماموریت روزانه
        /// </summary>
        public System.Threading.Tasks.Task<int> MorMamGetCountForDailyMorMamAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamGetCountForDailyMorMam(predicate));
        }
        
        /// <summary>
        /// بازگشت مرخصی و ماموریت های روزانه همپوشان با بازه زمانی
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamGetListForDailyMorMamOverlappedWithInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.MorMamGetListForDailyMorMamOverlappedWithInterval(predicate, startDate, endDate);
        }
        
        /// <summary>
        /// بازگشت مرخصی و ماموریت های روزانه همپوشان با بازه زمانی
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam>> MorMamGetListForDailyMorMamOverlappedWithIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamGetListForDailyMorMamOverlappedWithInterval(predicate, startDate, endDate));
        }
        
        /// <summary>
        /// بازگشت مرخصی و ماموریت های روزانه همپوشان با بازه زمانی همراه با فیلتر بر مبنای یک یا چند نوع کارت
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamGetListForDailyMorMamOverlappedWithIntervalWithCardFilter(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cardNumbers) {
            // An empty cardNumbers list is sent as empty, not dropped.
            return base.Channel.MorMamGetListForDailyMorMamOverlappedWithIntervalWithCardFilter(predicate, startDate, endDate, cardNumbers);
        }
        
        /// <summary>
        /// بازگشت مرخصی و ماموریت های روزانه همپوشان با بازه زمانی همراه با فیلتر بر مبنای یک یا چند نوع کارت
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam>> MorMamGetListForDailyMorMamOverlappedWithIntervalWithCardFilterAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cardNumbers) {
            // Results or faults come through the task.
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamGetListForDailyMorMamOverlappedWithIntervalWithCardFilter(predicate, startDate, endDate, cardNumbers));
        }
        
    }
}
