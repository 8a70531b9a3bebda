using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// اطلاعات ورودی محاسبات (اطلاعات مربوط به هر روز) 
    /// طی پردازش در کلاس پردازش روز خارجی با مقادیر دقیق و کامل مقدار دهی می شود 
    /// و طی زیر پردازش روز به عنوان ورودی به تمام پردازنده های فرعی مورد استفاده قرار می گيرد
    /// </summary>
    public partial class NewCalculationDayRelatedDataInInterval
    {
        #region Private Fields
        private NewCalculationDailyWorkParameterTemp _DailyWorkParameterTemp { get; set; }
        private NewCalculationDailyWorkParameterFinal _DailyWorkParameterFinal { get; set; }
        private int _IndexFromStartDateOfMonth { get; set; }
        private int _IndexFromCalculationStartDate { get; set; }
        private bool _IsMiddleDay { get; set; }
        private MD.PersianDateTime.PersianDateTime _DatePersian { get; set; }
        private Dalnoro.SharedConcepts.DalnoroDefinitions.DayTypeEnumeration _DayTypeEnum { get; set; }
        private Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusCalenEnumeration _CalendarDayStatusEnum { get; set; }
        private Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration? _WorkProgramEnum { get; set; }
        private NewCalculationShiftDayRelatedInfo _Shift { get; set; }
        private NewCalculationGroupDayRelatedInfo _Group { get; set; }
        private NewCalculationMorMamInfo _MorMam { get; set; }
        private NewCalculationOverInfo _Over { get; set; }
        private NewCalculationOverTimeInfo[] _OverTimes { get; set; }
        private NewCalculationDataFileInfo[] _DataFiles { get; set; }
        private NewCalculationDataFileInfo[] _DataFilesP { get; set; }
        private NewCalculationEmployeeDayRelatedInfo _EmployeeDayRelatedInfo { get; set; }
        private ServiceShared.HelperAndUtilities.SharedDto.ParamFileMonthlyDayRelatedInfo _ParamFileMonthlyDayRelatedInfo { get; set; }

        #endregion

        #region Public Propertioes
        /// <summary> 
        /// دریافت اطلاعات ناشی از پردازش پارامتر فایل مقادیر کارکرد روزانه قبل از رفع خطا و ثبت
        /// می بایست قبل از شروع بررسی ایجاد شود و تا انتها پردازش باقی بماند تا در صورت بروزخطا بتوان مورد استفاده قرار گیرد 
        /// </summary>
        public NewCalculationDailyWorkParameterTemp DailyWorkParameterTemp { get { return _DailyWorkParameterTemp; } set { _DailyWorkParameterTemp = value; } }
        /// <summary> 
        /// دریافت اطلاعات ناشی از پردازش پارامتر فایل مقادیر کارکرد روزانه پس از رفع خطا و ثبت
        /// می بایست قبل از شروع بررسی ایجاد شود و تا انتها پردازش باقی بماند تا در صورت بروزخطا بتوان مورد استفاده قرار گیرد 
        /// </summary>
        public NewCalculationDailyWorkParameterFinal DailyWorkParameterFinal { get { return _DailyWorkParameterFinal; } set { _DailyWorkParameterFinal = value; } }

        /// <summary>
        /// Count of the secondary attendance records in DataFilesP; a null array counts as 0, so
        /// callers can read this without a null check.
        /// </summary>
        public int DataFilesPCount
        {
            get
            {
                // DataFilesP is a settable property and may hold null; only that case maps to 0,
                // while an empty array gives its Length of 0 as well.
                if (_DataFilesP != null)
                    return _DataFilesP.Length;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Day offset counted from the first day of the month; the setter applies no range check.
        /// </summary>
        public int IndexFromStartDateOfMonth { get { return _IndexFromStartDateOfMonth; } set { _IndexFromStartDateOfMonth = value; } }
        /// <summary>
        /// Day offset counted from the start date of the calculation; this is separate from
        /// IndexFromStartDateOfMonth, and the two are set independently.
        /// </summary>
        public int IndexFromCalculationStartDate { get { return _IndexFromCalculationStartDate; } set { _IndexFromCalculationStartDate = value; } }
        public bool IsMiddleDay { get { return _IsMiddleDay; } set { _IsMiddleDay = value; } }
        public MD.PersianDateTime.PersianDateTime DatePersian { get { return _DatePersian; } set { _DatePersian = value; } }
        public Dalnoro.SharedConcepts.DalnoroDefinitions.DayTypeEnumeration DayTypeEnum { get { return _DayTypeEnum; } set { _DayTypeEnum = value; } }
        public Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusCalenEnumeration CalendarDayStatusEnum { get { return _CalendarDayStatusEnum; } set { _CalendarDayStatusEnum = value; } }
        /// <summary>
        /// Nullable: null means no work-program status was given for this day, which is not the
        /// same as any enum value.
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum { get { return _WorkProgramEnum; } set { _WorkProgramEnum = value; } }
        public NewCalculationShiftDayRelatedInfo Shift { get { return _Shift; } set { _Shift = value; } }
        public NewCalculationGroupDayRelatedInfo Group { get { return _Group; } set { _Group = value; } }
        public NewCalculationMorMamInfo MorMam { get { return _MorMam; } set { _MorMam = value; } }
        public NewCalculationOverInfo Over { get { return _Over; } set { _Over = value; } }
        public NewCalculationOverTimeInfo[] OverTimes { get { return _OverTimes; } set { _OverTimes = value; } }
        public NewCalculationDataFileInfo[] DataFiles { get { return _DataFiles; } set { _DataFiles = value; } }
        public NewCalculationDataFileInfo[] DataFilesP { get { return _DataFilesP; } set { _DataFilesP = value; } }
        public NewCalculationEmployeeDayRelatedInfo EmployeeDayRelatedInfo { get { return _EmployeeDayRelatedInfo; } set { _EmployeeDayRelatedInfo = value; } }
        public ServiceShared.HelperAndUtilities.SharedDto.ParamFileMonthlyDayRelatedInfo ParamFileMonthlyDayRelatedInfo { get { return _ParamFileMonthlyDayRelatedInfo; } set { _ParamFileMonthlyDayRelatedInfo = value; } }

        #endregion
        #region Flags and Error Managements
        /// <summary> لیست وضعیت پرچم های پردازنده روزانه برای مدیریت مواردی غیراز خطا (شمول مرخصی و ...)</summary>
        private readonly List<Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags> _CalculationProcessFlags;
        /// <summary> لیست خطاهایی که در طی پردازنده روزانه ایجاد شده</summary>
        private readonly List<CalculationProcessErrors> _CalculationProcessErrorList;

        /// <summary>
        /// Both lists are readonly and created only here, so the flag and error methods never see
        /// null and the lists live for the whole day's processing.
        /// </summary>
        public NewCalculationDayRelatedDataInInterval()
        {
            // The error list is filled through AddError and read through GetCurrentDayError,
            // HasError and DaySystemLevelErrors; replacing it would break all four.
            this._CalculationProcessErrorList = new List<CalculationProcessErrors>();
            this._CalculationProcessFlags = new List<Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags>();
        }
        /// <summary> افزودن فلگ به لیست پرچم های پردازش روزانه</summary>
        public void AddFalg(Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags processFlags)
        {
            // Duplicates are kept: adding the same flag twice stores it twice, and
            // GetCurrentDayFlags returns both copies.
            this._CalculationProcessFlags.Add(processFlags);
        }
        /// <summary> دریافت پرچم های پردازش روزانه جاری</summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags[] GetCurrentDayFlags()
        {
            // Returns a copy, so callers cannot add or remove flags except through AddFalg; later
            // additions do not show up in an array already returned.
            return this._CalculationProcessFlags.ToArray();
        }
        /// <summary> بررسی وجود فلگ در لیست فلگ های پردازش جاری</summary>
        public bool HasFlag(Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags flag)
        {
            // Contains uses the flag value's equality, so this is true if the flag was added at
            // least once.
            return this._CalculationProcessFlags.Contains(flag);
        }
        /// <summary> بررسی وجود هرگونه فلگ در لیست فلگ های پردازش جاری</summary>
        public bool HasFlag()
        {
            // True for any flag at all, even one that is not an error; an empty list gives false.
            return this._CalculationProcessFlags.Any();
        }

        /// <summary> افزودن خطا به لیست خطاهای پردازش روزانه</summary>
        public void AddError(CalculationProcessErrors processError)
        {
            // Errors are kept in the order added, with no check for duplicates or null.
            this._CalculationProcessErrorList.Add(processError);
        }
        /// <summary> دریافت خطاهای پردازش روزانه جاری</summary>
        public CalculationProcessErrors[] GetCurrentDayError()
        {
            // A copy of the list, in insertion order; it is empty, never null, when no error was
            // added.
            return this._CalculationProcessErrorList.ToArray();
        }
        /// <summary> بررسی وجود هر گونه خطا در لیست خطاهای پردازش جاری</summary>
        public bool HasError()
        {
            // The day's error state rests only on this list; flags added through AddFalg do not
            // count as errors.
            return this._CalculationProcessErrorList.Any();
        }
        /// <summary> نتایج عملیات جاری در سطح سیستم از جمله پایان اطلاعات فایل، بازه محاسبه و ...</summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus[] DaySystemLevelErrors
        {
            get
            {
                // Built anew on each read, so repeated reads cost a pass over the errors and give
                // separate arrays.
                List<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> lstResultStatus = new List<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus>();
                foreach (var item in this._CalculationProcessErrorList)
                {
                    // One status per error, in the same order as GetCurrentDayError, duplicates
                    // included; e.g. three errors give three statuses even if two of them match.
                    lstResultStatus.Add(item.Convert());
                }
                return lstResultStatus.ToArray();
            }
        }
        #endregion
    }
}
