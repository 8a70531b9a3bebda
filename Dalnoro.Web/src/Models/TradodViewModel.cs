using System.Collections.Generic;
using Dalnoro.SharedConcepts.Dto;
using Newtonsoft.Json;
using Support;

namespace Dalnoro.Web.Models {
    public class TradodViewModel {
        public DtoWorkDataEmployeeWorkInfo EmployeeDayRelatedData { get; set; }
        public CalculationOneEmployeeKarkardModel KarkardViewModel { get; set; }
        public int EmpNo { get; set; }
        public string SectionTitle { get; set; }
        public string PositionTitle { get; set; }
        /// <summary>
        /// <see cref="DailyOverTimeTypeEnum"/>
        /// </summary>
        public short DailyOverShowType { get; set; }
        /// <summary>
        /// This is a separate bool from DailyOverShowType, so the two can disagree.
        /// </summary>
        public bool DailyOverType { get; set; }
        /// <summary>
        /// آیا در ثبت اضافه کاری شرکت می دانی کشیدن کارت ورود و خروج الزامی است یا خیر
        /// </summary>
        public bool OverDurationIsMandatory { get; set; }
        public bool IsSpecialCalendar { get; set; }
        public bool ViewOnlyMode { get; set; }
        /// <summary>
        /// آیا فقط به جدول مربوطه به شیفت شغل اجازه ویرایش داده شنه یا به قسمت های دیگر هم اجازه ویرایش بدیه
        /// </summary>
        public bool OnlyShiftAccess { get; set; }

        /// <summary>
        /// Year and Month are the month being edited. CurrentYear and CurrentMonth feed the
        /// previous-month access check below.
        /// </summary>
        public int Year { get; set; }
        public int Month { get; set; }

        public int CurrentYear { get; set; }
        public int CurrentMonth { get; set; }
        /// <summary>
        /// این فیلد در حکم فیلد وب-اکتیو نیست چون ما بقیه ی فیلدها رو هم چک نمی کنیم
        /// شما از کمک این فیلد می تونید تعیین کنید که آیا کاربر اجازه دسترسی به ماههای پیش از دارد یا خیر
        /// یعنی ما در کد هایی که مربوط به دسترسی ها در ماههایی با سال و ماه قبل تر همان لحظه است به این فیلد تکیه می کنیم
        /// </summary>
        public int ParamFileEmpPrevMonthAccess {
            get {
                // Returns -1 when the viewed year is after the current year, or when the viewed
                // year and month are the current ones. For example, Year 1399 with CurrentYear
                // 1398 gives -1, and so does 1398/7 with current 1398/7.
                if (CurrentYear <= Year && (Year != CurrentYear || Month == CurrentMonth))
                    return -1; // به معنای دسترسی نداشتن به ماههای پیش است
                // Any other case reads the setting for the current year and month, not the viewed
                // one. For example, viewed 1398/5 with current 1398/7 reads the 1398/7 parameter
                // file.
                return CachedParams.GetParamFile(CurrentYear, CurrentMonth).EmpPrevMonthAccess;
            }
        }
        /// <summary>
        /// ID های پرسنل قبلی و ID پرسنل بعدی را مشخص می کند
        /// این فیلد ممکن است نال باشد
        /// </summary>
        public EmployeeNextAndPreviousModel EmployeeNextAndPrevious { get; set; }
        /// <summary>
        /// for saving user selection on knockout grid
        /// it should be in viewModel
        /// </summary>
        [ColumnName("ScrollingSorting")]
        public int SortingType { get; set; }
        public List<CardNameValueModel> AllBranchCards { get; set; }
        /// <summary>
        /// Newtonsoft.Json skips this list, so only AllBranchCards reaches serialized output.
        /// </summary>
        [JsonIgnore]
        public List<DtoBranchCard> HourlyBranchCards { get; set; }
        /// <summary>
        /// Also skipped by Newtonsoft.Json, like HourlyBranchCards.
        /// </summary>
        [JsonIgnore]
        public List<DtoBranchCard> DailyBranchCards { get; set; }
        public List<ShiftSummaryInformationModel> AllShifts { get; set; }
        public List<KeyValuePair<short, string>> AllGroups { get; set; }
        /// <summary>
        /// These edits travel as strings, so the model binder never validates their contents.
        /// </summary>
        public string GroupsChanging { get; set; }
        public string ShiftsChanging { get; set; }
        public string OversChanging { get; set; }
        public string OutOfCardsChanging { get; set; }
        public string TradodTimesChanging { get; set; }
        public string MorMamChanging { get; set; }
        public int UntilFurtherNotice { get; set; }
        public int DayCount { get; set; }
        public bool AccessToOutOfCard { get; set; }
        public bool AccessToOvers { get; set; }
        /// <summary>
        /// include minus if minus
        /// </summary>
        public string OversTimeOutOfCardInCurrentMonth { get; set; }
        public string SabetEzFormatted { get; set; }
        public string RJobranTimeFormatted { get; set; }
        public string MJobranTimeFormatted { get; set; }
        public string AfterBnOverFormatted { get; set; }
        public string PrevBnOverFormatted { get; set; }
        public string HolidayBnOverFormatted { get; set; }
        public string JanbazTimFormatted { get; set; }
        public string MaxOversTimeInCurrentMonth { get; set; }
    }//class
}
