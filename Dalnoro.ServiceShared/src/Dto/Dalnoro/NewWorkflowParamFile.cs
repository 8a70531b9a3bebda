using System;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
#pragma warning disable 1591

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
	/// <summary>
	/// تنظیمات اطلاعات سیستم
	/// </summary>
	public class NewWorkflowParamFile
	{
		/// <summary>
		/// These nullable fields are caches for the two derived properties below. Null means "not
		/// computed yet", so a converted value of zero or a default date still counts as cached.
		/// </summary>
		private PersianDateTime? _mmDateStandardDatePersian;
		private Int32? _estehDayTimeStandardTime;

		/// <summary>
		/// شماره شعبه
		/// </summary>
		public Int32 BranchCode { get; set; }
		/// <summary>
		/// صبح روز کاری
		/// </summary>
		public Boolean Is_Mor_Day { get; set; }
		/// <summary>
		/// همسان سازی کارت شناسایی با شماره پرسنلی
		/// </summary>
		public Boolean Cno_Eq_Pno { get; set; }
		/// <summary>
		/// تبدیل شماره کارت شناسایی به شماره پرسنلی
		/// </summary>
		public Boolean Conv_C2P { get; set; }
		/// <summary>
		/// تاریخ مبنا
		/// </summary>
		public Int32 M_M_Date { get; set; }
		/// <summary>
		/// اكتيو ديركتوري
		/// </summary>
		public Boolean ActiveDirectory { get; set; }
		/// <summary>
		/// فعال سازی قسمت پروژه در درخواست ها
		/// </summary>
		public Boolean SectionView { get; set; }
		/// <summary>
		/// فعال سازی قسمت کد ملی در درخواست ها
		/// </summary>
		public Boolean NationCodeView { get; set; }
		/// <summary>
		/// تاریخ شروع کارکردی سامانه
		/// </summary>
		public Int32 Start_Day { get; set; }
		/// <summary>
		/// حداکثر استحقاق استفاده شده همان روز
		/// </summary>
		public Int32 EstehDayTime { get; set; }
		/// <summary>
		/// مدير به گذشته سال قبل مجوز داده شود
		/// </summary>
		public Int32 ManagerPrevMonthAccess { get; set; }
		/// <summary>
		/// سال جاری تنظیم ماهدر خصوص ایزد
		/// </summary>
		public Int32 CurrentYear { get; set; }
		/// <summary>
		/// پرسنل به گذشته سال قبل مجوز داده شود
		/// </summary>
		public Int32 EmpPrevMonthAccess { get; set; }
		/// <summary>
		/// نمایش شماره کارت پرسنلی در فرم چاپ کد فعالیت
		/// </summary>
		public Boolean PrintCardNumber { get; set; }
		/// <summary>
		/// وارد کردن دلیل ایزد در درخواست تردد
		/// </summary>
		public Boolean EzReason { get; set; }
		/// <summary>
		/// ثبت خودکار خروج هنگام ورود زمانی که کارت خروج فراموش شده است.
		/// </summary>
		public Boolean Pos_Need { get; set; }
		/// <summary>
		/// راهنمایی درخواست های فقط برای کاربر اصلی
		/// </summary>
		public Boolean WF_NeedDesc { get; set; }
		/// <summary>
		/// چند ثانيه تسامح در هنگام استعلام تردد
		/// </summary>
		public Int32 WF_Tolerance { get; set; }
		/// <summary>
		/// تعداد ماه های قابل مشاهده در پرینت مصادیق
		/// </summary>
		public Byte WF_IoShowMonths { get; set; }
		/// <summary>
		/// درخواست بدون مجوز
		/// </summary>
		public Boolean WF_UnautorizedRequest { get; set; }
		/// <summary>
		/// امکان تغییر نام کاربری
		/// </summary>
		public Boolean WF_ChangeUsername { get; set; }
		/// <summary>
		/// درنظر گرفتن مانده پرمیسیون به جای مانده کاردکس
		/// </summary>
		public Boolean WF_MandeControl { get; set; }
		/// <summary>
		/// فرمت و تعداد فایل مجاز ضمیمه قراردادن در درخواست پرمیسیون
		/// </summary>
		public Boolean WF_HasAttachment { get; set; }
		/// <summary>
		/// نوع مدت درخواست پرمیسیون
		/// </summary>
		public Int16 WF_DayExpireType { get; set; }
		/// <summary>
		/// حداکثر درخواست مجاز به شیوه تعدادروز برای پرسنل
		/// </summary>
		public Int32 WF_ExpireLimitDays { get; set; }
		/// <summary>
		/// تاییدیه موازی مفاصله حساب
		/// </summary>
		public Boolean WF_ParallelApprove { get; set; }
		/// <summary>
		/// حد مجاز تردد فراموشی
		/// </summary>
		public Int32 WF_RegisterTolerance { get; set; }
		/// <summary>
		/// نمایش مانده مرخصی واحد گردش در فرم درخواست مرخصی
		/// </summary>
		public Boolean WF_ShowRemainKardex { get; set; }
		/// <summary>
		/// شرح اوور مدت برای درخواست های اضافه کاری مجازات بدون مجوز
		/// </summary>
		public Boolean WF_OverDurationIsMandatory { get; set; }
		/// <summary>
		/// موضوع درخواست ایزد
		/// </summary>
		public Boolean WF_DutySubject { get; set; }
		/// <summary>
		/// منحالات درخواست ایزد
		/// </summary>
		public Boolean WF_DutyTools { get; set; }
		/// <summary>
		/// دارای بار مالی براساس تامین مالی در درخواست ایزد
		/// </summary>
		public Boolean WF_DutyTamin { get; set; }
		/// <summary>
		/// درخواست های روزانه ساعت شروع و پایان فعال باشد
		/// </summary>
		public Boolean WF_HasTimeInMisionDaily { get; set; }
		/// <summary>
		/// مدت زمان صبح در درخواست ایزد جزو مدت کل باشد.
		/// </summary>
		public Boolean WF_SMor_Duration_Need { get; set; }
		/// <summary>
		/// حداکثر تعداد روز جهت thdor ایزد
		/// </summary>
		public Int32 WF_EzMaxDays { get; set; }
		/// <summary>
		/// مدیر حق تغییر ایزد را دارد
		/// </summary>
		public Boolean WF_EzChangeByMgr { get; set; }
		/// <summary>
		/// درخواست خدمت بدون بودجه مجاز نباشد
		/// </summary>
		public Boolean WF_SectionBudgetControl { get; set; }
		/// <summary>
		/// طول مدت زمانی جهت تعویض رمز عبور
		/// </summary>
		public Int32 PasswordChangeDays { get; set; }
		/// <summary>
		/// حداکثر مهلت در خواست اصلاح خروج در روزهای ماه
		/// </summary>
		public Int32 WF_CTDeadLine { get; set; }
		public String WF_MamCntrTitle1 { get; set; }
		public String WF_MamCntrTitle2 { get; set; }

		/// <summary>
		/// The base date M_M_Date, converted once to a Persian date on first read and reused
		/// afterwards.
		/// </summary>
		public PersianDateTime M_M_DateStandardDatePersian
		{
			get
			{
				// The conversion runs only while the cache is empty. If M_M_Date is changed after
				// the first read, this property keeps returning the old date until a new value is
				// assigned through the setter.
				if (!_mmDateStandardDatePersian.HasValue)
					_mmDateStandardDatePersian = M_M_Date.ToPersianDateTime();
				return _mmDateStandardDatePersian.Value;
			}
			// Assigning here replaces the cached date directly and is not written back to
			// M_M_Date, so the two can disagree after a set.
			set { this._mmDateStandardDatePersian = value; }
		}
		/// <summary>
		/// EstehDayTime holds a minute count; this exposes it in time form, converted on first read
		/// and then cached.
		/// </summary>
		public Int32 EstehDayTimeStandardTime
		{
			get
			{
				// As with the date above, the conversion happens once. Later edits to EstehDayTime
				// are not picked up unless this property is assigned again.
				if (!_estehDayTimeStandardTime.HasValue)
					_estehDayTimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(EstehDayTime);
				return _estehDayTimeStandardTime.Value;
			}
			// A value set here wins over the converted one and leaves EstehDayTime unchanged, so
			// serialising both can carry two different figures.
			set { this._estehDayTimeStandardTime = value; }
		}
	}
}
#pragma warning restore 1591
