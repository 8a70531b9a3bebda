using System.Collections.Generic;
using System.Linq;

using Dalnoro.ServiceShared.Definition.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// اطلاعات وابسته به روز
    /// </summary>
    public class NewWorkDataDayRelatedInfo
    {
        /// <summary>
        /// تاریخ روز
        /// </summary>
        public PersianDateTime DatePersian { get; set; }

        /// <summary>
        /// نوع روز
        /// </summary>
        public DayTypeEnumeration DayTypeEnum { get; set; }

        /// <summary>
        /// وضعیت روز در تقویم 
        /// </summary>
        public DayStatusCalenEnumeration CalendarDayStatusEnum { get; set; }

        /// <summary>
        /// وضعیت روز در برنامه کاری کارمند
        /// </summary>
        public DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum { get; set; }

        /// <summary>
        /// اطلاعات شیفت در روز
        /// </summary>
        public NewWorkDataShiftDayRelatedInfo Shift { get; set; }

        /// <summary>
        ///گروه اسلات
        /// </summary>
        public NewWorkDataGroupDayRelatedInfo Group { get; set; }

        /// <summary>
        /// صبح و عصر ماموریت
        /// </summary>
        public NewWorkDataMorMamInfo DailyMorMam { get; set; }

        /// <summary>
        /// مجوز اضافه کاری
        /// </summary>
        public NewWorkDataOverInfo OverCertification { get; set; }

        /// <summary>
        /// فایل های ورود داده
        /// </summary>
        public NewWorkDataDataFileInfo[] DataFiles { get; set; }

        /// <summary>
        /// اطلاعات وابسته به کارمند در روز 
        /// </summary>
        public NewWorkDataEmployeeDayRelatedInfo EmployeeDayRelatedInfo { get; set; }

        /// <summary>
        /// احتیاج به تعیین صبح و شام برای ماموریت و مرخصی وجود دارد
        /// </summary>
        public NewWorkDataParamFileMonthlyDayRelatedInfo ParamFileMonthlyDayRelatedInfo { get; set; }

        /// <summary>
        /// نام زمانی استفاده می شود که احتیاج به ایجاد روز قبل باشد ولی قرار نیست کارمند پردازش شود و
        /// خصوصیت کارمند استفاده نشود و به خاطر برخی محدودیت های نوع و نام دار بودن نمی توان از همان خروجی
        /// استفاده کرد
        /// </summary>
        public bool IsNotEmployee { get; set; }

        /// <summary>
        /// وضعیت بررسی در این روز
        /// </summary>
        private readonly List<NewDataOrganizerProcessStatus> dataOrganizerProcessStatuses = new List<NewDataOrganizerProcessStatus>();

        /// <summary>
        /// اضافه کردن یک خطا به روز جاری
        /// هر خطا فقط یک بار قابل ثبت می باشد
        /// </summary>
        /// <param name="processError">خطا</param>
        public void AddError(NewDataOrganizerProcessStatus processError)
        {
            // AddOnce keeps each error at most once, so adding the same error twice leaves one
            // entry.
            dataOrganizerProcessStatuses.AddOnce(processError);
        }

        /// <summary>
        /// برگرداندن خطاها
        /// </summary>
        /// <returns></returns>
        public NewDataOrganizerProcessStatus[] GetCurrentDayError()
        {
            // Returns a new array, so changing it does not touch the day's stored errors.
            return dataOrganizerProcessStatuses.ToArray();
        }

        /// <summary>
        /// وجود خطا در روز جاری
        /// </summary>
        /// <returns>وجود خطا</returns>
        public bool HasError()
        {
            // True as soon as any error is stored, whatever its kind.
            return dataOrganizerProcessStatuses.Any();
        }

        /// <summary>
        /// برگرداندن خطاها سطح سیستمی
        /// </summary>
        public OperationResultStatus[] SystemLevelErrors
        {
            get
            {
                var results = new List<OperationResultStatus>();
                // Each process status goes into a list of OperationResultStatus, so a process
                // status is usable as an operation result status.
                foreach (var dataOrganizerProcessStatuse in GetCurrentDayError())
                {
                    // AddOnce drops repeats here as well, so each error shows only once in the
                    // system-level list.
                    results.AddOnce(dataOrganizerProcessStatuse.Convert());
                }
                // Gives an empty array, not null, when the day has no errors.
                return results.ToArray();
            }
        }

        /// <summary>
        /// اگر خطای وارد شده جاری باشد
        /// </summary>
        /// <param name="error">خطای مورد سنجش</param>
        /// <returns></returns>
        public bool HasError(NewDataOrganizerProcessStatus error)
        {
            // Matches through Contains, so it uses the type's equality check, not which instance
            // was added.
            return dataOrganizerProcessStatuses.Contains(error);
        }
    }
}
