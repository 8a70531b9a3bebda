using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.ServiceModel;
namespace Dalnoro.SharedConcepts.ApiParamModels
{
    #region SummaryStatusForHourly

    /// <summary>
    /// Parameters for the hourly work-time summary report. Unlike the other summary models it has
    /// no field list and no save flags. Only the ReduceFoodTime option is added here. Predicate is
    /// the one property marked ConvertToJson, so the staff filter travels as JSON. The dates and
    /// flags are plain values. StartDate and EndDate are non-nullable, so if a caller omits them
    /// they arrive as DateTime.MinValue rather than null.
    /// </summary>
    [RegisterApiParameterModel("پارامتر گزارش آماده سازی کارکرد بر اساس ساعت")]
    public class ParamsKarkardGetSummaryStatusForHourlyContract
    {
        /// <summary>
        /// پارامتر مورد نیاز جست و جو
        /// </summary>
        [ReportApiParameter("پارامتر مورد نیاز جست و جو", ConvertToJson = true)]
        public ServicePredicateBuilder<DtoEmployeeSummaryInformation> Predicate { get; set; }

        /// <summary>
        /// زمان شروع گزارش
        /// </summary>
        [ReportApiParameter("زمان شروع گزارش")]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// زمان پایان گزارش
        /// </summary>
        [ReportApiParameter("زمان پایان گزارش")]
        public DateTime EndDate { get; set; }

        /// <summary>
        /// فقط نمایش
        /// </summary>
        [ReportApiParameter("فقط نمایش")]
        public bool IsView { get; set; }

        /// <summary>
        /// تنها گزارش خلاصه
        /// </summary>
        [ReportApiParameter("تنها گزارش خلاصه")]
        public bool IsSummaryReportOnly { get; set; }

        /// <summary>
        /// بدون غذا
        /// </summary>
        [ReportApiParameter("بدون غذا")]
        public bool ReduceFoodTime { get; set; }
    }
    #endregion

    #region SummaryStatusSaveOnly

    /// <summary>
    /// Parameters for the save-only variant of the work-time summary. It keeps the predicate and
    /// date range of the report models but has no IsView or Fields. DoKardexSaveProcess and
    /// ReportIsCutPersonel default to false, so a caller must set them explicitly to request either
    /// action.
    /// </summary>
    [RegisterApiParameterModel("پارامتر ذخیره سازی کارکرد")]
    public class ParamsKarkardGetSummaryStatusSaveOnly
    {
        /// <summary>
        /// پارامتر مورد نیاز جست و جو
        /// </summary>
        [ReportApiParameter("پارامتر مورد نیاز جست و جو", ConvertToJson = true)]
        public ServicePredicateBuilder<DtoEmployeeSummaryInformation> Predicate { get; set; }

        /// <summary>
        /// زمان شروع گزارش
        /// </summary>
        [ReportApiParameter("زمان شروع گزارش")]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// زمان پایان گزارش
        /// </summary>
        [ReportApiParameter("زمان پایان گزارش")]
        public DateTime EndDate { get; set; }

        /// <summary>
        /// فعال سازی ذخیره کردن کارکرد
        /// </summary>
        [ReportApiParameter("فعال سازی ذخیره کردن کارکرد")]
        public bool DoKardexSaveProcess { get; set; }

        /// <summary>
        /// گزارشگیری یا عملیات قطع کارت
        /// </summary>
        [ReportApiParameter("گزارشگیری یا عملیات قطع کارت")]
        public bool ReportIsCutPersonel { get; set; }
    }
    #endregion

    #region SummaryStatus

    /// <summary>
    /// Parameters for the full work-time summary report. It combines the view flag, the field
    /// selection and the save flags of the two models above. Fields is a reference-type list that
    /// nothing here initialises, so it is null unless the caller supplies it. Consumers must allow
    /// for both null and empty.
    /// </summary>
    [RegisterApiParameterModel("پارامتر گزارش آماده سازی کارکرد")]
    public class ParamsKarkardGetSummaryStatus
    {
        /// <summary>
        /// پارامتر مورد نیاز جست و جو
        /// </summary>
        [ReportApiParameter("پارامتر مورد نیاز جست و جو", ConvertToJson = true)]
        public ServicePredicateBuilder<DtoEmployeeSummaryInformation> Predicate { get; set; }

        /// <summary>
        /// زمان شروع گزارش
        /// </summary>
        [ReportApiParameter("زمان شروع گزارش")]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// زمان پایان گزارش
        /// </summary>
        [ReportApiParameter("زمان پایان گزارش")]
        public DateTime EndDate { get; set; }

        /// <summary>
        /// فقط نمایش
        /// </summary>
        [ReportApiParameter("فقط نمایش")]
        public bool IsView { get; set; }

        /// <summary>
        /// فیلدها
        /// </summary>
        [ReportApiParameter("فیلدها")]
        public List<CardNumberEnumeration> Fields { get; set; }

        /// <summary>
        /// فعال سازی ذخیره کردن کارکرد
        /// </summary>
        [ReportApiParameter("فعال سازی ذخیره کردن کارکرد")]
        public bool DoKardexSaveProcess { get; set; }

        /// <summary>
        /// گزارشگیری یا عملیات قطع کارت
        /// </summary>
        [ReportApiParameter("گزارشگیری یا عملیات قطع کارت")]
        public bool ReportIsCutPersonel { get; set; }
    }
    #endregion

    #region FormerAttendanceTable
    /// <summary>
    /// Parameters for the legacy attendance card, bounded by Persian (Solar Hijri) year and month
    /// instead of DateTime. The four values are plain ints with no range check in this model. A
    /// month outside 1–12, or an end before the start, is not rejected here.
    /// </summary>
    [RegisterApiParameterModel("پارامتر ایجاد کارت حضور و غیاب قدیمی")]
    public class ParamsKarkardGetFormerAttendanceTable
    {
        /// <summary>
        /// پارامتر مورد نیاز جست و جو
        /// </summary>
        [ReportApiParameter("پارامتر مورد نیاز جست و جو", ConvertToJson = true)]
        public ServicePredicateBuilder<DtoEmployeeSummaryInformation> Predicate { get; set; }

        /// <summary>
        /// سال شروع گزارش به تاریخ شمسی
        /// </summary>
        [ReportApiParameter("سال شروع گزارش به تاریخ شمسی")]
        public int StartYearPersian { get; set; }

        /// <summary>
        /// ماه شروع گزارش به تاریخ شمسی
        /// </summary>
        [ReportApiParameter("ماه شروع گزارش به تاریخ شمسی")]
        public int StartMonthPersian { get; set; }

        /// <summary>
        /// سال پایان گزارش به تاریخ شمسی
        /// </summary>
        [ReportApiParameter("سال پایان گزارش به تاریخ شمسی")]
        public int EndYearPersian { get; set; }

        /// <summary>
        /// ماه پایان گزارش به تاریخ شمسی
        /// </summary>
        [ReportApiParameter("ماه پایان گزارش به تاریخ شمسی")]
        public int EndMonthPersian { get; set; }
    }
    #endregion

    #region ControlReport
    /// <summary>
    /// Parameters for the supervision work-time calculation. It covers a single Persian year and
    /// month rather than a range. Fields is null unless supplied. Condition is a reference to
    /// DtoKarkardControlCondition, and like Fields it is null unless supplied.
    /// </summary>
    [RegisterApiParameterModel("پارامتر محاسبه کارکرد نظارت")]
    public class ParamsKarkardGetControlReport
    {
        /// <summary>
        /// پارامتر مورد نیاز جست و جو
        /// </summary>
        [ReportApiParameter("پارامتر مورد نیاز جست و جو", ConvertToJson = true)]
        public ServicePredicateBuilder<DtoEmployeeSummaryInformation> Predicate { get; set; }

        /// <summary>
        /// سال تاریخ شروع گزارش
        /// </summary>
        [ReportApiParameter("سال تاریخ شروع گزارش")]
        public int YearPersian { get; set; }

        /// <summary>
        /// ماه تاریخ شروع گزارش
        /// </summary>
        [ReportApiParameter("ماه تاریخ شروع گزارش")]
        public int MonthPersian { get; set; }

        /// <summary>
        /// فیلدهای موجود
        /// </summary>
        [ReportApiParameter("فیلدهای موجود")]
        public List<CardNumberEnumeration> Fields { get; set; }

        /// <summary>
        /// شرط موجود
        /// </summary>
        [ReportApiParameter("شرط موجود")]
        public DtoKarkardControlCondition Condition { get; set; }
    }
    #endregion
}
