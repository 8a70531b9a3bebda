using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.ServiceModel;


namespace Dalnoro.SharedConcepts.ApiParamModels
{
    #region MorMamBulkDeleteByIncType

    /// <summary>
    /// Parameters for bulk deletion of leave and mission records chosen by balance-settlement
    /// basis. There is no staff predicate, so the scope is set only by Date and IncType. Date is
    /// non-nullable and defaults to DateTime.MinValue when omitted.
    /// </summary>
    [RegisterApiParameterModel("پارامتر حذف مرخصی و ماموریت بر اساس نوع مبنای رفع مانده")]
    public class ParamsMorMamBulkDeleteByIncType
    {
        /// <summary>
        /// تاریخ
        /// </summary>
        [ReportApiParameter("تاریخ محدودسازی حذف")]
        public DateTime Date { get; set; }

        /// <summary>
        /// نوع مبنای رفع مانده
        /// </summary>
        [ReportApiParameter("نوع مبنای رفع مانده")]
        public IncTypeEnumeration IncType { get; set; }
    }
    #endregion

    #region MorMamBulkSaveManualIncreamentAndDecreament

    /// <summary>
    /// Parameters for bulk saving of fixed leave and mission amounts. Only Predicate,
    /// RegisterDateTime and Requested carry a ReportApiParameter description. EndDate is nullable,
    /// so null means no end date was given. Babat is a string code, and SaveStrantegy and
    /// OnlyForNonExpiredEmployees default to their zero and false values when omitted.
    /// </summary>
    [RegisterApiParameterModel("پارامتر ذخیره سازی ثابت های مرخصی و ماموریت به صورت دسته جمعی")]
    public class ParamsMorMamBulkSaveManualIncreamentAndDecreament
    {
        /// <summary>
        /// پارامترمورد نیاز جست و جو
        /// </summary>
        [ReportApiParameter("پارامترمورد نیاز جست و جو", ConvertToJson = true)]
        public ServicePredicateBuilder<DtoEmployee> Predicate { get; set; }

        /// <summary>
        /// تاریخ زمان آماده سازی ذخیره مرخصی
        /// </summary>
        [ReportApiParameter("تاریخ زمان آماده سازی ذخیره مرخصی")]
        public DateTime RegisterDateTime { get; set; }

        /// <summary>
        /// تاریخ پایان
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// درخواست شده
        /// </summary>
        [ReportApiParameter("درخواست شده")]
        public int Requested { get; set; }

        /// <summary>
        /// باباط
        /// باباط کدیه که مرخصی و ماموریت به اساس
        /// بابط ,پردازش می شه
        /// </summary>
        public string Babat { get; set; }

        /// <summary>
        /// استراتژی ذخیره سازی مرخصی
        /// </summary>
        public MorMamsSaveTypeEnumeration SaveStrantegy { get; set; }

        /// <summary>
        /// فقط برای پرسنل غیر منقضی
        /// </summary>
        public bool OnlyForNonExpiredEmployees { get; set; }
    }
    #endregion

    #region MorMamDeleteInInterval

    /// <summary>
    /// Parameters for deleting leave and mission records between StartDate and EndDate.
    /// IsStatisticsOnly defaults to false when omitted.
    /// </summary>
    [RegisterApiParameterModel("پارامترحذف مرخصی و ماموریت در بازه مشخص")]
    public class ParamsMorMamDeleteInInterval
    {
        /// <summary>
        /// پارامترمورد نیاز جست و جو
        /// </summary>
        [ReportApiParameter("پارامترمورد نیاز جست و جو", ConvertToJson = true)]
        public ServicePredicateBuilder<DtoEmployee> Predicate { get; set; }

        /// <summary>
        /// تاریخ شروع
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// تاریخ پایان
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// تنها آمار
        /// </summary>
        public bool IsStatisticsOnly { get; set; }

        /// <summary>
        /// نوع کارت عدد شماریه - در حقیقت تاریخ سازمانی ست
        /// </summary>
        public CardNumberEnumeration CardNumberEnum { get; set; }
    }
    #endregion

    #region MorMamAddBulkWithPredicate

    /// <summary>
    /// Parameters for adding leave and mission records in bulk for the employees matched by
    /// Predicate over the given date range and card number.
    /// </summary>
    [RegisterApiParameterModel("پارامتر ذخیره سازی گروهی مرخصی و ماموریت")]
    public class ParamsMorMamAddBulkWithPredicate
    {
        /// <summary>
        /// پارامترمورد نیاز جست و جو
        /// </summary>
        [ReportApiParameter("پارامترمورد نیاز جست و جو", ConvertToJson = true)]
        public ServicePredicateBuilder<DtoEmployee> Predicate { get; set; }

        /// <summary>
        /// تاریخ شروع
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// تاریخ پایان
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// نوع کارت عدد شماریه - در حقیقت تاریخ سازمانی ست
        /// </summary>
        public CardNumberEnumeration CardNumberEnum { get; set; }
    }
    #endregion
}
