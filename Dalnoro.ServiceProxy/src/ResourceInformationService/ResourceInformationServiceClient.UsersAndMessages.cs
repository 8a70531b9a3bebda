namespace Dalnoro.ServiceProxy.ResourceInformationService
{
    public partial class ResourceInformationServiceClient : System.ServiceModel.ClientBase<IResourceInformationService>, IResourceInformationService
    {
        /// <summary>
        /// دریافت تعداد اشخاص با فیلتر
        /// </summary>
        public int PersonGetCount(Dalnoro.SharedConcepts.FilterDefinition.PersonFilter filter)
        {
            // The first use of Channel creates and opens the channel from this client's endpoint
            // configuration. If a call faults the channel, every later call on this instance
            // fails, so callers must abort it and create a new client rather than retry on the
            // same one.
            return base.Channel.PersonGetCount(filter);
        }
        
        /// <summary>
        /// دریافت تعداد اشخاص با فیلتر
        /// </summary>
        public System.Threading.Tasks.Task<int> PersonGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.PersonFilter filter)
        {
            // The channel's task is handed back without being awaited, so any fault, timeout or
            // communication error is raised when the caller awaits it, not when this method
            // returns.
            return System.Threading.Tasks.Task.Run(() => base.Channel.PersonGetCount(filter));
        }
        
        /// <summary>
        /// افزودن شخص جدید
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoPerson PersonAdd(Dalnoro.SharedConcepts.Dto.DtoPerson entity)
        {
            // The returned DtoPerson is a new object read from the reply, not the instance passed
            // in. Values the service sets appear only on the returned object.
            return base.Channel.PersonAdd(entity);
        }
        
        /// <summary>
        /// افزودن شخص جدید
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoPerson> PersonAddAsync(Dalnoro.SharedConcepts.Dto.DtoPerson entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PersonAdd(entity));
        }
        
        /// <summary>
        /// ویرایش شخص
        /// </summary>
        public bool PersonEdit(Dalnoro.SharedConcepts.Dto.DtoPerson entity)
        {
            // False is a result reported by the service and raises no exception. Transport and
            // service faults are thrown instead, so a caller has to handle both outcomes.
            return base.Channel.PersonEdit(entity);
        }
        
        /// <summary>
        /// ویرایش شخص
        /// </summary>
        public System.Threading.Tasks.Task<bool> PersonEditAsync(Dalnoro.SharedConcepts.Dto.DtoPerson entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PersonEdit(entity));
        }
        
        /// <summary>
        /// حذف شخص
        /// </summary>
        public bool PersonDelete(string id)
        {
            // People are deleted by a string id, while guest cars and included items below are
            // deleted by an int id.
            return base.Channel.PersonDelete(id);
        }
        
        /// <summary>
        /// حذف شخص
        /// </summary>
        public System.Threading.Tasks.Task<bool> PersonDeleteAsync(string id)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PersonDelete(id));
        }
        
        /// <summary>
        /// دریافت لیست نوع خودروهای مدعوین با فیلتر، ترتیب و همچنین صفحه جاری
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGuestCar> GuestCarGetList(Dalnoro.SharedConcepts.FilterDefinition.GuestCarFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GuestCarSortEnumeration>> sorts)
        {
            // The filter, page and sort list travel together in one request, so paging and
            // ordering happen on the service side. Use GuestCarGetCount with the same filter to
            // get the total that pages are taken from.
            return base.Channel.GuestCarGetList(filter, pageInfo, sorts);
        }
        
        /// <summary>
        /// دریافت لیست نوع خودروهای مدعوین با فیلتر، ترتیب و همچنین صفحه جاری
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGuestCar>> GuestCarGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.GuestCarFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GuestCarSortEnumeration>> sorts)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GuestCarGetList(filter, pageInfo, sorts));
        }
        
        /// <summary>
        /// دریافت تعداد نوع خودروهای مدعوین با فیلتر
        /// </summary>
        public int GuestCarGetCount(Dalnoro.SharedConcepts.FilterDefinition.GuestCarFilter filter)
        {
            // For the count to match the pages from GuestCarGetList, pass the same filter. The two
            // calls are separate requests, so data can change between them.
            return base.Channel.GuestCarGetCount(filter);
        }
        
        /// <summary>
        /// دریافت تعداد نوع خودروهای مدعوین با فیلتر
        /// </summary>
        public System.Threading.Tasks.Task<int> GuestCarGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.GuestCarFilter filter)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GuestCarGetCount(filter));
        }
        
        /// <summary>
        /// افزودن نوع خودرو مدعوین جدید
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoGuestCar GuestCarAdd(Dalnoro.SharedConcepts.Dto.DtoGuestCar entity)
        {
            return base.Channel.GuestCarAdd(entity);
        }
        
        /// <summary>
        /// افزودن نوع خودرو مدعوین جدید
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoGuestCar> GuestCarAddAsync(Dalnoro.SharedConcepts.Dto.DtoGuestCar entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GuestCarAdd(entity));
        }
        
        /// <summary>
        /// ویرایش نوع خودرو مدعوین
        /// </summary>
        public bool GuestCarEdit(Dalnoro.SharedConcepts.Dto.DtoGuestCar entity)
        {
            return base.Channel.GuestCarEdit(entity);
        }
        
        /// <summary>
        /// ویرایش نوع خودرو مدعوین
        /// </summary>
        public System.Threading.Tasks.Task<bool> GuestCarEditAsync(Dalnoro.SharedConcepts.Dto.DtoGuestCar entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GuestCarEdit(entity));
        }
        
        /// <summary>
        /// حذف نوع خودرو مدعوین
        /// </summary>
        public bool GuestCarDelete(int id)
        {
            // Unlike PersonDelete, this takes an int id.
            return base.Channel.GuestCarDelete(id);
        }
        
        /// <summary>
        /// حذف نوع خودرو مدعوین
        /// </summary>
        public System.Threading.Tasks.Task<bool> GuestCarDeleteAsync(int id)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GuestCarDelete(id));
        }
        
        /// <summary>
        /// دریافت لیست لیست موارد همراه با استفاده از فیلتر، ترتیب و همچنین صفحه جاری
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoIncludedItem> IncludedItemGetList(Dalnoro.SharedConcepts.FilterDefinition.IncludedItemFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.IncludedItemSortEnumeration>> sorts)
        {
            // Works like GuestCarGetList: the service does the filtering, ordering and paging, and
            // IncludedItemGetCount gives the total for the same filter.
            return base.Channel.IncludedItemGetList(filter, pageInfo, sorts);
        }
        
        /// <summary>
        /// دریافت لیست لیست موارد همراه با استفاده از فیلتر، ترتیب و همچنین صفحه جاری
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoIncludedItem>> IncludedItemGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.IncludedItemFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.IncludedItemSortEnumeration>> sorts)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.IncludedItemGetList(filter, pageInfo, sorts));
        }
        
        /// <summary>
        /// دریافت تعداد لیست موارد همراه با فیلتر
        /// </summary>
        public int IncludedItemGetCount(Dalnoro.SharedConcepts.FilterDefinition.IncludedItemFilter filter)
        {
            return base.Channel.IncludedItemGetCount(filter);
        }
        
        /// <summary>
        /// دریافت تعداد لیست موارد همراه با فیلتر
        /// </summary>
        public System.Threading.Tasks.Task<int> IncludedItemGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.IncludedItemFilter filter)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.IncludedItemGetCount(filter));
        }
        
        /// <summary>
        /// افزودن مورد همراه جدید
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoIncludedItem IncludedItemAdd(Dalnoro.SharedConcepts.Dto.DtoIncludedItem entity)
        {
            return base.Channel.IncludedItemAdd(entity);
        }
        
        /// <summary>
        /// افزودن مورد همراه جدید
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoIncludedItem> IncludedItemAddAsync(Dalnoro.SharedConcepts.Dto.DtoIncludedItem entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.IncludedItemAdd(entity));
        }
        
        /// <summary>
        /// ویرایش مورد همراه
        /// </summary>
        public bool IncludedItemEdit(Dalnoro.SharedConcepts.Dto.DtoIncludedItem entity)
        {
            return base.Channel.IncludedItemEdit(entity);
        }
        
        /// <summary>
        /// ویرایش مورد همراه
        /// </summary>
        public System.Threading.Tasks.Task<bool> IncludedItemEditAsync(Dalnoro.SharedConcepts.Dto.DtoIncludedItem entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.IncludedItemEdit(entity));
        }
        
        /// <summary>
        /// حذف مورد همراه
        /// </summary>
        public bool IncludedItemDelete(int id)
        {
            return base.Channel.IncludedItemDelete(id);
        }
        
        /// <summary>
        /// حذف مورد همراه
        /// </summary>
        public System.Threading.Tasks.Task<bool> IncludedItemDeleteAsync(int id)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.IncludedItemDelete(id));
        }
        
        /// <summary>
        /// ارسال پست الکترونیک
        /// </summary>
        public void SendMail(string toAddress, string subject, string body)
        {
            // Returns nothing on success. A failure on the service side reaches the caller only as
            // an exception.
            base.Channel.SendMail(toAddress, subject, body);
        }
        
        /// <summary>
        /// ارسال پست الکترونیک
        /// </summary>
        public System.Threading.Tasks.Task SendMailAsync(string toAddress, string subject, string body)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SendMail(toAddress, subject, body));
        }
        
        /// <summary>
        /// ارسال پیام کوتاه
        /// </summary>
        public void SendSms(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageContent> shortMessageContents)
        {
            // The whole list is serialized into a single message, so a very long list is bounded
            // by the message size quotas configured for this endpoint.
            base.Channel.SendSms(shortMessageContents);
        }
        
        /// <summary>
        /// ارسال پیام کوتاه
        /// </summary>
        public System.Threading.Tasks.Task SendSmsAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageContent> shortMessageContents)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SendSms(shortMessageContents));
        }
        
        /// <summary>
        /// دریافت لیست پیام های دریافتی با فیلتر
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMessage> MessageGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMessage> predicate, bool GetUnread)
        {
            // The predicate object is serialized and evaluated by the service. GetUnread is passed
            // through unchanged.
            return base.Channel.MessageGetList(predicate, GetUnread);
        }
        
        /// <summary>
        /// دریافت لیست پیام های دریافتی با فیلتر
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMessage>> MessageGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMessage> predicate, bool GetUnread)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MessageGetList(predicate, GetUnread));
        }
        
        /// <summary>
        /// دریافت تعداد پیام های دریافتی با فیلتر
        /// </summary>
        public int MessageGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMessage> predicate)
        {
            // This count takes only the predicate and has no GetUnread argument. With GetUnread
            // set, MessageGetList may return a different number of items than this count.
            return base.Channel.MessageGetCount(predicate);
        }
        
        /// <summary>
        /// دریافت تعداد پیام های دریافتی با فیلتر
        /// </summary>
        public System.Threading.Tasks.Task<int> MessageGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMessage> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MessageGetCount(predicate));
        }
        
        /// <summary>
        /// ارسال پیام
        /// </summary>
        /// <remarks>
        /// \Validations:
        /// - object item (entity) is not null
        /// - Message is not null or empty
        /// - ToUserId is not null
        /// </remarks>
        public Dalnoro.SharedConcepts.Dto.DtoMessage MessageAdd(Dalnoro.SharedConcepts.Dto.DtoMessage entity)
        {
            // The validations in the remarks are not checked on the client side. The entity is
            // sent as given, and any rejection comes back from the service as a failure.
            return base.Channel.MessageAdd(entity);
        }
        
        /// <summary>
        /// ارسال پیام
        /// </summary>
        /// <remarks>
        /// \Validations:
        /// - object item (entity) is not null
        /// - Message is not null or empty
        /// - ToUserId is not null
        /// </remarks>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoMessage> MessageAddAsync(Dalnoro.SharedConcepts.Dto.DtoMessage entity)
        {
            // The same service-side validations apply here. A rejection surfaces when the returned
            // task is awaited.
            return System.Threading.Tasks.Task.Run(() => base.Channel.MessageAdd(entity));
        }
        
        /// <summary>
        /// خوانده شده کردن پیام
        /// </summary>
        public void MarkMessageAsRead(long messageId)
        {
            // The message is identified only by its long id. No result is returned, so a caller
            // cannot tell from the return value whether anything changed.
            base.Channel.MarkMessageAsRead(messageId);
        }
        
        /// <summary>
        /// خوانده شده کردن پیام
        /// </summary>
        public System.Threading.Tasks.Task MarkMessageAsReadAsync(long messageId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MarkMessageAsRead(messageId));
        }
        
        /// <summary>
        /// پیام مورد نظر را با شماره شناسایی حذف می کند
        /// </summary>
        public void MessageDelete(long messageId)
        {
            // Deletes by long id and returns nothing.
            base.Channel.MessageDelete(messageId);
        }
        
        /// <summary>
        /// پیام مورد نظر را با شماره شناسایی حذف می کند
        /// </summary>
        public System.Threading.Tasks.Task MessageDeleteAsync(long messageId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MessageDelete(messageId));
        }
        
        /// <summary>
        /// ویرایش شیفت
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoShift ShiftEdit(Dalnoro.SharedConcepts.Dto.DtoShift entity)
        {
            // Unlike PersonEdit and GuestCarEdit, which return bool, this returns the edited
            // DtoShift read from the reply.
            return base.Channel.ShiftEdit(entity);
        }
        
        /// <summary>
        /// ویرایش شیفت
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoShift> ShiftEditAsync(Dalnoro.SharedConcepts.Dto.DtoShift entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftEdit(entity));
        }
        
        /// <summary>
        /// حذف شیفت
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoShiftDependancy ShiftDelete(short shiftNumber)
        {
            // Returns a DtoShiftDependancy rather than a bool, so callers inspect that object to
            // learn the outcome of the delete.
            return base.Channel.ShiftDelete(shiftNumber);
        }
        
        /// <summary>
        /// حذف شیفت
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoShiftDependancy> ShiftDeleteAsync(short shiftNumber)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftDelete(shiftNumber));
        }
        
        /// <summary>
        /// دریافت شماره شیفت جدید
        /// </summary>
        public short ShiftGetNextShiftNumber()
        {
            // Getting the next number and then using it are two separate requests. Another client
            // can take the same number in between, so the later add or change can still collide.
            return base.Channel.ShiftGetNextShiftNumber();
        }
        
        /// <summary>
        /// دریافت شماره شیفت جدید
        /// </summary>
        public System.Threading.Tasks.Task<short> ShiftGetNextShiftNumberAsync()
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftGetNextShiftNumber());
        }
        
        /// <summary>
        /// بررسی وجود یک شمار شیفت
        /// </summary>
        public bool ShiftCheckIdExistent(short id)
        {
            // The answer reflects the state at the moment of the call only and can be out of date
            // by the next request.
            return base.Channel.ShiftCheckIdExistent(id);
        }
        
        /// <summary>
        /// بررسی وجود یک شمار شیفت
        /// </summary>
        public System.Threading.Tasks.Task<bool> ShiftCheckIdExistentAsync(short id)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftCheckIdExistent(id));
        }
        
        /// <summary>
        /// تغییر شماره شیفت
        /// </summary>
        public void ShiftChangeNumber(short oldShiftNumber, short newShiftNumber, bool deactiveShift)
        {
            // Shift numbers are short. The old number, new number and deactiveShift flag are
            // passed through unchanged in that order, so swapping the first two arguments changes
            // which shift is renumbered.
            base.Channel.ShiftChangeNumber(oldShiftNumber, newShiftNumber, deactiveShift);
        }
        
        /// <summary>
        /// تغییر شماره شیفت
        /// </summary>
        public System.Threading.Tasks.Task ShiftChangeNumberAsync(short oldShiftNumber, short newShiftNumber, bool deactiveShift)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftChangeNumber(oldShiftNumber, newShiftNumber, deactiveShift));
        }
        
        /// <summary>
        /// دریافت فایل اکسل وضعیت تردد پرسنل در تقویم به صورت آرایه ای از بایت
        /// </summary>
        public byte[] GetTimeSheetExcel(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.Dto.DtoDataOrganizerConfiguration config, Dalnoro.SharedConcepts.Dto.DtoCalculationSummaryStatusExcelInfo excelInfo)
        {
            // The whole Excel file comes back as one byte array in a single reply, so a wide date
            // range or many employees can exceed the configured receive size quota. startDate and
            // endDate are serialized with their DateTimeKind.
            return base.Channel.GetTimeSheetExcel(predicate, startDate, endDate, config, excelInfo);
        }
        
        /// <summary>
        /// دریافت فایل اکسل وضعیت تردد پرسنل در تقویم به صورت آرایه ای از بایت
        /// </summary>
        public System.Threading.Tasks.Task<byte[]> GetTimeSheetExcelAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.Dto.DtoDataOrganizerConfiguration config, Dalnoro.SharedConcepts.Dto.DtoCalculationSummaryStatusExcelInfo excelInfo)
        {
            // The byte array is available only after the task completes, and any fault is raised
            // on await.
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetTimeSheetExcel(predicate, startDate, endDate, config, excelInfo));
        }
        
        /// <summary>
        /// دریافت لیست موارد قانونی کارکرد بر روی یک یک زامان خاصی با فیلتر، ترتیب و همچنین صفحه جاری
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat> SampleGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSample> predicate)
        {
            // Takes a predicate over DtoSample but returns DtoSampleStandardFormat items.
            return base.Channel.SampleGetList(predicate);
        }
        
        /// <summary>
        /// دریافت لیست موارد قانونی کارکرد بر روی یک یک زامان خاصی با فیلتر، ترتیب و همچنین صفحه جاری
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat>> SampleGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSample> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SampleGetList(predicate));
        }
        
        /// <summary>
        /// دریافت تعداد موارد قانونی کارکرد بر روی یک یک زامان خاصی با فیلتر
        /// </summary>
        public int SampleGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSample> predicate)
        {
            // The predicate is over DtoSample, so it has to match the one used for SampleGetList
            // to give a consistent total.
            return base.Channel.SampleGetCount(predicate);
        }
        
        /// <summary>
        /// دریافت تعداد موارد قانونی کارکرد بر روی یک یک زامان خاصی با فیلتر
        /// </summary>
        public System.Threading.Tasks.Task<int> SampleGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSample> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SampleGetCount(predicate));
        }
        
        /// <summary>
        /// افزودن مورد قانونی کارکرد بر روی یک یک زامان خاصی جدید
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat SampleAdd(Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat entity)
        {
            // The added item is returned as a new object from the reply.
            return base.Channel.SampleAdd(entity);
        }
        
        /// <summary>
        /// افزودن مورد قانونی کارکرد بر روی یک یک زامان خاصی جدید
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat> SampleAddAsync(Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SampleAdd(entity));
        }
        
        /// <summary>
        /// ویرایش مورد قانونی کارکرد بر روی یک یک زامان خاصی
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat SampleEdit(Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat entity)
        {
            return base.Channel.SampleEdit(entity);
        }
        
        /// <summary>
        /// ویرایش مورد قانونی کارکرد بر روی یک یک زامان خاصی
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat> SampleEditAsync(Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SampleEdit(entity));
        }
        
        /// <summary>
        /// حذف مورد قانونی کارکرد بر روی یک یک زامان خاصی
        /// </summary>
        public void SampleDelete(int sampleCode)
        {
            // Deletes by sample code and returns nothing.
            base.Channel.SampleDelete(sampleCode);
        }
        
        /// <summary>
        /// حذف مورد قانونی کارکرد بر روی یک یک زامان خاصی
        /// </summary>
        public System.Threading.Tasks.Task SampleDeleteAsync(int sampleCode)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SampleDelete(sampleCode));
        }
        
        /// <summary>
        /// دریافت شماره مورد قانونی کارکرد بر روی یک یک زامان خاصی جدید
        /// </summary>
        public int SampleGetNextId()
        {
            // As with ShiftGetNextShiftNumber, the id can be taken by another client before it is
            // used.
            return base.Channel.SampleGetNextId();
        }
        
        /// <summary>
        /// دریافت شماره مورد قانونی کارکرد بر روی یک یک زامان خاصی جدید
        /// </summary>
        public System.Threading.Tasks.Task<int> SampleGetNextIdAsync()
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SampleGetNextId());
        }
        
        /// <summary>
        /// بررسی موجود بودن مورد قانونی کارکرد بر روی یک یک زامان خاصی
        /// </summary>
        public bool SampleCheckIdExistent(int id)
        {
            // Reflects the state at the time of the call only.
            return base.Channel.SampleCheckIdExistent(id);
        }
        
        /// <summary>
        /// بررسی موجود بودن مورد قانونی کارکرد بر روی یک یک زامان خاصی
        /// </summary>
        public System.Threading.Tasks.Task<bool> SampleCheckIdExistentAsync(int id)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SampleCheckIdExistent(id));
        }
        
        /// <summary>
        /// افزودن گروه دسترسی
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup UserAccessGroupAdd(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity)
        {
            return base.Channel.UserAccessGroupAdd(entity);
        }
        
        /// <summary>
        /// افزودن گروه دسترسی
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> UserAccessGroupAddAsync(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserAccessGroupAdd(entity));
        }
        
        /// <summary>
        /// ویرایش گروه دسترسی
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup UserAccessGroupEdit(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity)
        {
            return base.Channel.UserAccessGroupEdit(entity);
        }
        
        /// <summary>
        /// ویرایش گروه دسترسی
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> UserAccessGroupEditAsync(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserAccessGroupEdit(entity));
        }
        
        /// <summary>
        /// ادغام یک گروه با گروه دیگر
        /// </summary>
        public void UserAccessGroupMerge(int sourceAccessGroupId, int destinationAccessGroupId)
        {
            // The first argument is the source group and the second is the destination. Reversing
            // them merges the groups in the other direction.
            base.Channel.UserAccessGroupMerge(sourceAccessGroupId, destinationAccessGroupId);
        }
        
        /// <summary>
        /// ادغام یک گروه با گروه دیگر
        /// </summary>
        public System.Threading.Tasks.Task UserAccessGroupMergeAsync(int sourceAccessGroupId, int destinationAccessGroupId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserAccessGroupMerge(sourceAccessGroupId, destinationAccessGroupId));
        }
        
        /// <summary>
        /// حذف گروه دسترسی
        /// </summary>
        public void UserAccessGroupDelete(int id)
        {
            // Returns nothing, so the outcome is known only by the absence of an exception.
            base.Channel.UserAccessGroupDelete(id);
        }
        
        /// <summary>
        /// حذف گروه دسترسی
        /// </summary>
        public System.Threading.Tasks.Task UserAccessGroupDeleteAsync(int id)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserAccessGroupDelete(id));
        }
        
        /// <summary>
        /// دریافت لیست گروه های دسترسی با فیلتر، ترتیب و همچنین صفحه جاری
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> UserAccessGroupGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> predicate)
        {
            return base.Channel.UserAccessGroupGetList(predicate);
        }
        
        /// <summary>
        /// دریافت لیست گروه های دسترسی با فیلتر، ترتیب و همچنین صفحه جاری
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup>> UserAccessGroupGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserAccessGroupGetList(predicate));
        }
        
        /// <summary>
        /// دریافت تعداد گروه های دسترسی با فیلتر
        /// </summary>
        public int UserAccessGroupGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> predicate)
        {
            return base.Channel.UserAccessGroupGetCount(predicate);
        }
        
        /// <summary>
        /// دریافت تعداد گروه های دسترسی با فیلتر
        /// </summary>
        public System.Threading.Tasks.Task<int> UserAccessGroupGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserAccessGroupGetCount(predicate));
        }
        
        /// <summary>
        /// ثبت فعالیت کاربر
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoUserActivity UserActivitySave(Dalnoro.SharedConcepts.Dto.DtoUserActivity entity)
        {
            // The saved activity is returned as a new object from the reply.
            return base.Channel.UserActivitySave(entity);
        }
        
        /// <summary>
        /// ثبت فعالیت کاربر
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUserActivity> UserActivitySaveAsync(Dalnoro.SharedConcepts.Dto.DtoUserActivity entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserActivitySave(entity));
        }
        
        /// <summary>
        /// دریافت لیست فعالیت های کاربران با فیلتر، ترتیب و همچنین صفحه جاری
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserActivity> UserActivityGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserActivity> predicate)
        {
            return base.Channel.UserActivityGetList(predicate);
        }
        
        /// <summary>
        /// دریافت لیست فعالیت های کاربران با فیلتر، ترتیب و همچنین صفحه جاری
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserActivity>> UserActivityGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserActivity> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserActivityGetList(predicate));
        }
        
        /// <summary>
        /// دریافت تعداد فعالیت های کاربران با فیلتر
        /// </summary>
        public int UserActivityGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserActivity> predicate)
        {
            return base.Channel.UserActivityGetCount(predicate);
        }
        
        /// <summary>
        /// دریافت تعداد فعالیت های کاربران با فیلتر
        /// </summary>
        public System.Threading.Tasks.Task<int> UserActivityGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserActivity> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserActivityGetCount(predicate));
        }
        
        /// <summary>
        /// دریافت جزئیات یک فعالیت کاربر
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoUserActivityDetail UserActivityGetDetail(int id)
        {
            // Fetches the detail of one activity by its int id.
            return base.Channel.UserActivityGetDetail(id);
        }
        
        /// <summary>
        /// دریافت جزئیات یک فعالیت کاربر
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUserActivityDetail> UserActivityGetDetailAsync(int id)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserActivityGetDetail(id));
        }
        
        /// <summary>
        /// ثبت پروفایل های کاربری
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile> UserProfileSave(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile> userProfiles)
        {
            // The whole list is sent in one request and a list is returned. The returned items are
            // new objects, not the ones passed in.
            return base.Channel.UserProfileSave(userProfiles);
        }
        
        /// <summary>
        /// ثبت پروفایل های کاربری
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile>> UserProfileSaveAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile> userProfiles)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserProfileSave(userProfiles));
        }
        
        /// <summary>
        /// دریافت لیست پروفایل های کاربری با فیلتر، ترتیب و همچنین صفحه جاری
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile> UserProfileGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserProfile> predicate)
        {
            return base.Channel.UserProfileGetList(predicate);
        }
        
        /// <summary>
        /// دریافت لیست پروفایل های کاربری با فیلتر، ترتیب و همچنین صفحه جاری
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile>> UserProfileGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserProfile> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserProfileGetList(predicate));
        }
        
        /// <summary>
        /// دریافت تعداد پروفایل های کاربری با فیلتر
        /// </summary>
        public int UserProfileGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserProfile> predicate)
        {
            return base.Channel.UserProfileGetCount(predicate);
        }
        
        /// <summary>
        /// دریافت تعداد پروفایل های کاربری با فیلتر
        /// </summary>
        public System.Threading.Tasks.Task<int> UserProfileGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserProfile> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserProfileGetCount(predicate));
        }
        
        /// <summary>
        /// بررسی تطابق گرفتن کاربر و اپلیکیشن. در صورت تطابق نتیجه درستی باز گردانده می شود
        /// </summary>
        public bool VerifyUserAndApplication(System.Guid userId, string username, Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum applicationEnum)
        {
            return base.Channel.VerifyUserAndApplication(userId, username, applicationEnum);
        }
        
        /// <summary>
        /// بررسی تطابق گرفتن کاربر و اپلیکیشن. در صورت تطابق نتیجه درستی باز گردانده می شود
        /// </summary>
        public System.Threading.Tasks.Task<bool> VerifyUserAndApplicationAsync(System.Guid userId, string username, Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum applicationEnum)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.VerifyUserAndApplication(userId, username, applicationEnum));
        }
        
        /// <summary>
        /// ایجاد یک مجموعه کاربر جدید
        /// </summary>
        public int UserCreateBulk(Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum applicationEnum, Dalnoro.SharedConcepts.DalnoroDefinitions.OnlyUdaEnumeration onlyUda, bool baseOnNationalCode, string password)
        {
            // The application, the onlyUda choice, the baseOnNationalCode flag and the password
            // are passed through unchanged. The int result is whatever the service reports.
            return base.Channel.UserCreateBulk(applicationEnum, onlyUda, baseOnNationalCode, password);
        }
        
        /// <summary>
        /// ایجاد یک مجموعه کاربر جدید
        /// </summary>
        public System.Threading.Tasks.Task<int> UserCreateBulkAsync(Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum applicationEnum, Dalnoro.SharedConcepts.DalnoroDefinitions.OnlyUdaEnumeration onlyUda, bool baseOnNationalCode, string password)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserCreateBulk(applicationEnum, onlyUda, baseOnNationalCode, password));
        }
        
        /// <summary>
        /// تعداد کاربران تعریف نشده
        /// </summary>
        public int UserCountOfUserNotDefined()
        {
            // Takes no arguments. The count is computed entirely by the service.
            return base.Channel.UserCountOfUserNotDefined();
        }
        
        /// <summary>
        /// تعداد کاربران تعریف نشده
        /// </summary>
        public System.Threading.Tasks.Task<int> UserCountOfUserNotDefinedAsync()
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserCountOfUserNotDefined());
        }
        
        /// <summary>
        /// دریافت لیست کاربران با فیلتر، ترتیب و همچنین صفحه جاری
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUser> UserGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate)
        {
            return base.Channel.UserGetList(predicate);
        }
        
        /// <summary>
        /// دریافت لیست کاربران با فیلتر، ترتیب و همچنین صفحه جاری
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUser>> UserGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserGetList(predicate));
        }
        
        /// <summary>
        /// دریافت تعداد کاربران با فیلتر
        /// </summary>
        public int UserGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate)
        {
            return base.Channel.UserGetCount(predicate);
        }
        
        /// <summary>
        /// دریافت تعداد کاربران با فیلتر
        /// </summary>
        public System.Threading.Tasks.Task<int> UserGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserGetCount(predicate));
        }
        
        /// <summary>
        /// دریافت لیست اطلاعات خلاصه کاربران با فیلتر، ترتیب
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserSummaryInformation> UserSummaryInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate)
        {
            // Filters with a predicate over DtoUser but returns DtoUserSummaryInformation items.
            return base.Channel.UserSummaryInformationGetList(predicate);
        }
        
        /// <summary>
        /// دریافت لیست اطلاعات خلاصه کاربران با فیلتر، ترتیب
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserSummaryInformation>> UserSummaryInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserSummaryInformationGetList(predicate));
        }
        
        /// <summary>
        /// دریافت لیست اطلاعات تکمیلی کاربران با فیلتر ترتیب
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExtendedInformation> UserExtendedInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate)
        {
            // Filters with a predicate over DtoUser but returns DtoUserExtendedInformation items.
            return base.Channel.UserExtendedInformationGetList(predicate);
        }
        
        /// <summary>
        /// دریافت لیست اطلاعات تکمیلی کاربران با فیلتر ترتیب
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExtendedInformation>> UserExtendedInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserExtendedInformationGetList(predicate));
        }
        
        /// <summary>
        /// افزودن کاربر جدید
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoUser UserAdd(Dalnoro.SharedConcepts.Dto.DtoUser entity)
        {
            return base.Channel.UserAdd(entity);
        }
        
        /// <summary>
        /// افزودن کاربر جدید
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserAddAsync(Dalnoro.SharedConcepts.Dto.DtoUser entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserAdd(entity));
        }
        
        /// <summary>
        /// ویرایش کاربر
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoUser UserEdit(Dalnoro.SharedConcepts.Dto.DtoUser entity)
        {
            return base.Channel.UserEdit(entity);
        }
        
        /// <summary>
        /// ویرایش کاربر
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserEditAsync(Dalnoro.SharedConcepts.Dto.DtoUser entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserEdit(entity));
        }
        
        /// <summary>
        /// حذف یک کاربر
        /// </summary>
        public void UserDelete(System.Guid userId)
        {
            // Users are deleted by Guid, unlike the other delete operations here, which take
            // string, int or long ids.
            base.Channel.UserDelete(userId);
        }
        
        /// <summary>
        /// حذف یک کاربر
        /// </summary>
        public System.Threading.Tasks.Task UserDeleteAsync(System.Guid userId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserDelete(userId));
        }
        
        /// <summary>
        /// تغییر وضعیت فعال بودن کاربران
        /// </summary>
        public void UserChangeActivation(System.Collections.Generic.List<System.Guid> userIds, bool isActive)
        {
            // One isActive value is applied to every id in the list, and the whole list is sent in
            // one request.
            base.Channel.UserChangeActivation(userIds, isActive);
        }
        
        /// <summary>
        /// تغییر وضعیت فعال بودن کاربران
        /// </summary>
        public System.Threading.Tasks.Task UserChangeActivationAsync(System.Collections.Generic.List<System.Guid> userIds, bool isActive)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserChangeActivation(userIds, isActive));
        }
        
        /// <summary>
        /// بررسی وجود کاربر با یک نام کاربری و کلمه عبور داده شده با استفاده از روش بولی
        /// </summary>
        public bool UserVerifyInUsernamePasswordModeBoolean(string username, string password)
        {
            // This is one of three forms of the same username-and-password check. This form
            // returns a bool.
            return base.Channel.UserVerifyInUsernamePasswordModeBoolean(username, password);
        }
        
        /// <summary>
        /// بررسی وجود کاربر با یک نام کاربری و کلمه عبور داده شده با استفاده از روش بولی
        /// </summary>
        public System.Threading.Tasks.Task<bool> UserVerifyInUsernamePasswordModeBooleanAsync(string username, string password)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserVerifyInUsernamePasswordModeBoolean(username, password));
        }
        
        /// <summary>
        /// بررسی وجود کاربر با یک نام کاربری و کلمه عبور داده شده با استفاده از روش ساختار وضعیت عملیاتی
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus UserVerifyInUsernamePasswordModeStatus(string username, string password)
        {
            // The same check, returning an OperationResultStatus instead of a bool.
            return base.Channel.UserVerifyInUsernamePasswordModeStatus(username, password);
        }
        
        /// <summary>
        /// بررسی وجود کاربر با یک نام کاربری و کلمه عبور داده شده با استفاده از روش ساختار وضعیت عملیاتی
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> UserVerifyInUsernamePasswordModeStatusAsync(string username, string password)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserVerifyInUsernamePasswordModeStatus(username, password));
        }
        
        /// <summary>
        /// بررسی وجود کاربر با یک نام کاربری و کلمه عبور داده شده با استفاده از روش نوع تبادلی دی تی او کاربران
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoUser UserVerifyInUsernamePasswordMode(string username, string password)
        {
            // The same check, returning the matching DtoUser read from the reply.
            return base.Channel.UserVerifyInUsernamePasswordMode(username, password);
        }
        
        /// <summary>
        /// بررسی وجود کاربر با یک نام کاربری و کلمه عبور داده شده با استفاده از روش نوع تبادلی دی تی او کاربران
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserVerifyInUsernamePasswordModeAsync(string username, string password)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserVerifyInUsernamePasswordMode(username, password));
        }
        
        /// <summary>
        /// بررسی وجود کاربر با یک نام کاربری داده شده با استفاده از روش بولی
        /// </summary>
        public bool UserVerifyInActiveDirectoryModeBoolean(string username)
        {
            // This is one of three forms of the username-only check. This form returns a bool.
            return base.Channel.UserVerifyInActiveDirectoryModeBoolean(username);
        }
        
        /// <summary>
        /// بررسی وجود کاربر با یک نام کاربری داده شده با استفاده از روش بولی
        /// </summary>
        public System.Threading.Tasks.Task<bool> UserVerifyInActiveDirectoryModeBooleanAsync(string username)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserVerifyInActiveDirectoryModeBoolean(username));
        }
        
        /// <summary>
        /// بررسی وجود کاربر با یک نام کاربری داده شده با استفاده از روش ساختار وضعیت عملیاتی
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus UserVerifyInActiveDirectoryModeStatus(string username)
        {
            // The same username-only check, returning an OperationResultStatus.
            return base.Channel.UserVerifyInActiveDirectoryModeStatus(username);
        }
        
        /// <summary>
        /// بررسی وجود کاربر با یک نام کاربری داده شده با استفاده از روش ساختار وضعیت عملیاتی
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> UserVerifyInActiveDirectoryModeStatusAsync(string username)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserVerifyInActiveDirectoryModeStatus(username));
        }
        
        /// <summary>
        /// بررسی وجود کاربر با یک نام کاربری داده شده با استفاده از روش نوع تبادلی دی تی او کاربران
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoUser UserVerifyInActiveDirectoryMode(string username)
        {
            // The same username-only check, returning a DtoUser.
            return base.Channel.UserVerifyInActiveDirectoryMode(username);
        }
        
        /// <summary>
        /// بررسی وجود کاربر با یک نام کاربری داده شده با استفاده از روش نوع تبادلی دی تی او کاربران
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserVerifyInActiveDirectoryModeAsync(string username)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserVerifyInActiveDirectoryMode(username));
        }
        
        /// <summary>
        /// تغییر کلمه عبور کاربر
        /// </summary>
        public void UserChangePassword(string username, string password)
        {
            // Takes only the username and the new password. No old password is sent, unlike
            // ChangePasswordByUser.
            base.Channel.UserChangePassword(username, password);
        }
        
        /// <summary>
        /// تغییر کلمه عبور کاربر
        /// </summary>
        public System.Threading.Tasks.Task UserChangePasswordAsync(string username, string password)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserChangePassword(username, password));
        }
        
        /// <summary>
        /// تغییر کلمه عبور کاربر در صورت داشتن کلمه عبور قدیمی او
        /// </summary>
        public void ChangePasswordByUser(string username, string oldPassword, string newPassword)
        {
            // Sends the old password along with the new one, and returns nothing. A rejected old
            // password reaches the caller only as an exception.
            base.Channel.ChangePasswordByUser(username, oldPassword, newPassword);
        }
        
        /// <summary>
        /// تغییر کلمه عبور کاربر در صورت داشتن کلمه عبور قدیمی او
        /// </summary>
        public System.Threading.Tasks.Task ChangePasswordByUserAsync(string username, string oldPassword, string newPassword)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ChangePasswordByUser(username, oldPassword, newPassword));
        }
        
        /// <summary>
        /// دریافت کاربر با استفاده از نام کاربری
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoUser UserGetByUsername(string username)
        {
            // Looks up the user by username and returns the DtoUser from the reply.
            return base.Channel.UserGetByUsername(username);
        }
        
        /// <summary>
        /// دریافت کاربر با استفاده از نام کاربری
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserGetByUsernameAsync(string username)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserGetByUsername(username));
        }
        
        /// <summary>
        /// دریافت لیست کاربران برای دریافت و تنظیم تاریخ انقضای آنها با فیلتر، ترتیب و همچنین صفحه جاری
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExpireDate> UserGetListForExpireDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate)
        {
            // Filters with a predicate over DtoUser and returns DtoUserExpireDate items. These are
            // the same shape that UserSaveForExpireDate takes back.
            return base.Channel.UserGetListForExpireDate(predicate);
        }
        
        /// <summary>
        /// دریافت لیست کاربران برای دریافت و تنظیم تاریخ انقضای آنها با فیلتر، ترتیب و همچنین صفحه جاری
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExpireDate>> UserGetListForExpireDateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserGetListForExpireDate(predicate));
        }
        
        /// <summary>
        /// ویرایش مجموعه ای تاریخ انقضای کاربران
        /// </summary>
        public bool UserSaveForExpireDate(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExpireDate> itemsForSave)
        {
            // All items are sent in one request, and a single bool is returned for the whole list.
            return base.Channel.UserSaveForExpireDate(itemsForSave);
        }
    }
}
