namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

    using MD.PersianDateTime;

    /// <summary>
    /// Holds one employee's attendance and payroll settings for time calculations. Several settings
    /// are stored as raw numeric codes so they map directly to their stored columns. The enum-typed
    /// properties below expose the same values as categories without storing a second copy. Set the
    /// raw field and the matching enum view follows it.
    /// </summary>
    public class CalculationEmployeeInfo
    {
        #region Properties
        /// <summary>
        /// کد پرسنلی کارمند
        /// </summary>
        public int Emp_No { get; set; }

        /// <summary>
        /// شماره شخصی کارمند
        /// </summary>
        public long Pers_No { get; set; }

        /// <summary>
        /// کد پست کارمند
        /// </summary>
        public int? Pos_No { get; set; }

        /// <summary>
        /// کد واحد کارمند
        /// </summary>
        public int Sec_No { get; set; }

        /// <summary>
        /// آنکه درجه نداشته باشد صفر و از ردیف 100 به بعد درجه فرهنگیان
        /// </summary>
        public int Grade_No { get; set; }

        /// <summary>
        /// کد نوع استخدام
        /// </summary>
        public int Emp_Type { get; set; }

        /// <summary>
        /// فعال بودن : می تواند مقدار بگیرد true/false
        /// </summary>
        public bool IsCut { get; set; }

        /// <summary>
        /// صبحانه
        /// </summary>
        public bool HasBreakfast { get; set; }

        /// <summary>
        /// ناهار
        /// </summary>
        public bool HasLunch { get; set; }

        /// <summary>
        /// شام
        /// </summary>
        public bool HasDinner { get; set; }

        /// <summary>
        /// تاریخ شروع به کار
        /// </summary>
        public PersianDateTime Emp_Date { get; set; }

        /// <summary>
        /// تاریخ خاتمه قرارداد در صورت موقت بودن
        /// </summary>
        public PersianDateTime? End_Date { get; set; }

        /// <summary>
        /// نوع شناوری
        /// </summary>
        public short FloatingType { get; set; }

        /// <summary>
        /// ساعت مجاز ورود
        /// </summary>
        public int MJobran { get; set; }

        /// <summary>
        /// ساعت مجاز خروج
        /// </summary>
        public int RJobran { get; set; }

        /// <summary>
        /// حداکثر زمان شناوری جابجان در شروع شیفت
        /// </summary>
        public int DelayFloatingTime { get; set; }

        /// <summary>
        /// حداکثر زمان شناوری جابجان در پایان شیفت
        /// </summary>
        public int HurryFloatingTime { get; set; }

        /// <summary>
        /// حداکثر زمان شناوری جابجان در ورود و خروج اداری
        /// </summary>
        public int ExitFloatingTime { get; set; }

        /// <summary>
        /// حداکثر زمان شناوری از طریق تجمیع مجموع شناوری های تک تک روزها
        /// </summary>
        public int MaxFloatingTime { get; set; }

        /// <summary>
        /// تعداد حداکثر شناوری در روز
        /// </summary>
        public short MaxFloatingCount { get; set; }

        /// <summary>
        /// تجمیع شناوری از صبح به عصر
        /// </summary>
        public bool FloatingToMor { get; set; }

        /// <summary>
        /// وضعیت فعال بودن شناوری درست و نادرست
        /// </summary>
        public bool FloatingState { get; set; }

        /// <summary>
        /// مشخص کننده شاغل یا بازنشسته یا ارسالی به دستگاه دیگر
        /// 0;شاغل
        /// 1:بازنشسته
        /// 2;بازنشسته ورودی
        /// 3;ارسالی
        /// </summary>
        public short? Is_Karmand { get; set; }

        /// <summary>
        /// فعال بودن کارمند در محاسبات
        /// true;فعال
        /// false;غیرفعال
        /// </summary>
        public bool Sys_Active { get; set; }

        /// <summary>
        /// ساعت استراحت نهار
        /// </summary>
        public int Esteh_Save { get; set; }

        /// <summary>
        /// حداقل زمان در اضافه کاری تبدیل به شب
        /// </summary>
        public int Min_Shab { get; set; }

        /// <summary>
        /// سرعت رسانی به صورت ثابت برای کارمند
        /// </summary>
        public bool Is_Janbaz { get; set; }

        /// <summary>
        /// زمان آماده به کار ثابت
        /// </summary>
        public int Janbaz_Tim { get; set; }

        /// <summary>
        /// نوع آماده به کار
        /// </summary>
        public short Janbaz_E_T { get; set; }

        /// <summary>
        /// زمانی که جزو ایزار محاسب می شود و اگر کمتر بشود ثابت محاسبه می شود
        /// </summary>
        public int Sabet_Ez { get; set; }

        /// <summary>
        /// درصد پاداش کارمند
        /// </summary>
        public double Peldavia_Prsnt { get; set; }

        /// <summary>
        /// ویژگی که کارمند از نظر حضور ثابت و غیر ثابت بودن برنامه چطوری هست
        /// </summary>
        public short Fix_Kar { get; set; }

        /// <summary>
        /// یونیک بودن : مشخص کننده این هست که کارمند می تواند اضافکار طبقه خودش را بگیرد یا خیر
        /// </summary>
        public short Is_Uniq { get; set; }

        /// <summary>
        /// تعداد کمتر کارکرد سه ماه گذشته برای این کارمند
        /// </summary>
        public int? Karkerd3 { get; set; }

        /// <summary>
        /// گروه کارمند در وضعیت کلی سازمان
        /// </summary>
        public int? Grp1_No { get; set; }

        /// <summary>
        /// گروه کارمند در وضعیت کلی سازمان
        /// </summary>
        public int? Grp2_No { get; set; }

        /// <summary>
        /// گروه کارمند در وضعیت کلی سازمان
        /// </summary>
        public int? Grp3_No { get; set; }

        /// <summary>
        /// گروه کارمند در وضعیت کلی سازمان
        /// </summary>
        public int? Grp4_No { get; set; }

        /// <summary>
        /// گروه کارمند در وضعیت کلی سازمان
        /// </summary>
        public int? Grp5_No { get; set; }

        /// <summary>
        /// ویژگی ایزاری
        ///     0/بدون نیاز به ایزاری
        ///     1/ویژه بدون ایزاری
        ///     2/ایزاری عادی صبح و عصر و شب
        ///     3/ایزاری عادی صبح و عصر
        ///     4/ایزاری عادی صبح و شب
        ///     5/ایزاری عادی عصر و شب
        ///     6/اضافه کاری نبودن و ایزاری صبح و عصر و شب
        ///     7/اضافه کاری نبودن و ایزاری صبح و عصر
        ///     8/اضافه کاری نبودن و ایزاری صبح و شب
        ///     9/اضافه کاری نبودن و ایزاری عصر و شب
        ///     10/اضافه کاری نبودن و ایزاری صبح
        ///     11/اضافه کاری نبودن و ایزاری عصر
        ///     12/اضافه کاری نبودن و ایزاری شب
        /// </summary>
        public short Ez_Type { get; set; }

        /// <summary>
        /// مبلغ کسر بابت شروع شیفت
        /// </summary>
        public int Prev_BNOver { get; set; }

        /// <summary>
        /// مبلغ کسر بابت پایان شیفت
        /// </summary>
        public int After_BNOver { get; set; }

        /// <summary>
        /// مبلغ کسر بابت پایان ماههست در تعطیل
        /// </summary>
        public int Bain_BNOver { get; set; }

        /// <summary>
        /// مبلغ کسر کارکرد در شروع و پایان روز تعطیل
        /// </summary>
        public int Holiday_BNOver { get; set; }

        /// <summary>
        /// کمترین زمان اضافه کاری در شروع هر شیفت
        /// </summary>
        public int MinPrevOver { get; set; }

        /// <summary>
        /// کمترین زمان اضافه کاری در پایان ماه
        /// </summary>
        public int MinBainOver { get; set; }

        /// <summary>
        /// کمترین زمان اضافه کاری در پایا هر شیفت
        /// </summary>
        public int MinAfterOver { get; set; }

        /// <summary>
        /// کمترین زمان اضافه کاری در روز تعطیل
        /// </summary>
        public int MinHolidOver { get; set; }

        /// <summary>
        /// مقدار کسر از اضافه کاری در روز تعطیل
        /// </summary>
        public int Holiday_KasrEsth { get; set; }

        /// <summary>
        /// نوع کسر اضافه کاری تعطیل ساعت/درصد
        /// </summary>
        public short Kasr_EsthType { get; set; }

        /// <summary>
        /// درصد یا ساعتی که از اضافه کار تعطیل کارمند کسر می گردد
        /// </summary>
        public int Kasr_Esth { get; set; }

        /// <summary>
        /// جنسیت
        ///     0/Male
        ///     1/Female
        /// </summary>
        public byte Gender { get; set; }

        /// <summary>
        ///     قابلیت نفت خوری
        ///     true/دارد
        ///     false/ندارد
        /// </summary>
        public bool IsNaft { get; set; }

        /// <summary>
        ///     مبلغ کسر بسته به نوع نفتخور
        /// </summary>
        public int NaftKasrKh { get; set; }

        /// <summary>
        ///     مبلغ فوق العاده نفتخور
        /// </summary>
        public int NaftIncKh { get; set; }

        /// <summary>
        ///     محل دریافت نفت رسانی
        ///     0/bbbb
        ///     1/aaab
        ///     2/baab
        ///     3/abab
        /// </summary>
        public short? NaftKhPlace { get; set; }

        /// <summary>
        ///     سقف زمان تاخیر کارمند نوبت دهی
        /// </summary>
        public int HurryTime { get; set; }

        /// <summary>
        ///     سقف زمان تعجیل کارمند نوبت دهی
        /// </summary>
        public int DelayTime { get; set; }

        /// <summary>
        ///     نام ایزار در محاسبات واقعی
        /// </summary>
        public int? ServiceNumber { get; set; }

        /// <summary>
        ///     تعداد ثبت زمان استراحت آزاد کارمند در روز کاری
        /// </summary>
        public int Mazad_Time { get; set; }

        /// <summary>
        ///     تعداد ثبت زمان رمزدار استراحت آزاد کارمند در روز کاری
        /// </summary>
        public int Mazad_TimeR { get; set; }

        /// <summary>
        ///     تعداد ثبت زمان رمزدار استراحت آزاد کارمند در روز تعطیل
        /// </summary>
        public int Mazad_TimeRz { get; set; }

        /// <summary>
        ///     حداکثر ساعت اضافه کاری روزانه
        /// </summary>
        public int MaxDayOver { get; set; }

        /// <summary>
        ///     حداکثر ساعت اضافه کاری در روز تعطیل
        /// </summary>
        public int MaxHolidOver { get; set; }

        /// <summary>
        ///     درصد کسر بابت اضافه کاری روز تعطیل
        /// </summary>
        public int Holiday_KasrBh { get; set; }

        /// <summary>
        ///     حداکثر ساعت اضاف کاری صبح
        /// </summary>
        public int MaxHardWorkMors { get; set; }

        /// <summary>
        ///     تاریخ شیردهی: شرط شناوری ثابت
        /// </summary>
        public bool MilkTimeEz { get; set; }

        /// <summary>
        ///     زمان شیردهی بصورت دقیقه
        /// </summary>
        public int? MilkFeedingTime { get; set; }

        /// <summary>
        ///     تاریخ شروع شیردهی
        /// </summary>
        public PersianDateTime? MilkFeedingStartDate { get; set; }

        /// <summary>
        ///     تاریخ پایان شیردهی
        /// </summary>
        public PersianDateTime? MilkFeedingEndDate { get; set; }

        /// <summary>
        ///     تعداد روز فعالیت مفید کارمند برای محاسبه سابقه بافت و رسانی
        /// </summary>
        public int DayProductivityForJobExperience { get; set; }

        /// <summary>
        ///     نوع استخدام
        /// </summary>
        public CalculationEmpType EmpType { get; set; }

        /// <summary>
        ///     میزان زمان پرفت بافت و رسانی به دست آمده از مان
        /// </summary>
        public int? ServiceReachTime { get; set; }

        /// <summary>
        ///     شماره شعبه
        /// </summary>
        public int BranchCode { get; set; }

        /// <summary>
        ///     نوع جنسیت
        /// </summary>
        public GenderEnumeration GenderEnum => (GenderEnumeration) Gender;

        /// <summary>
        /// محل دریافت نفت رسانی
        /// </summary>
        public NaftKhPlaceEnumeration? NaftKhPlaceEnum
        {
            // Read-only view over NaftKhPlace, recomputed on every read, so it always matches the
            // current raw value.
            get
            {
                // Null stays null, so a missing place is never mistaken for the enum member whose
                // value is 0.
                NaftKhPlaceEnumeration? result = null;
                // Only a stored value is converted. Reading .Value on an empty nullable would
                // throw InvalidOperationException.
                if (NaftKhPlace.HasValue)
                {
                    // A C# enum cast never checks the value. A code with no matching member comes
                    // through as an unnamed enum value, not an error. So a switch over this result
                    // needs a default branch.
                    result = (NaftKhPlaceEnumeration) NaftKhPlace.Value;
                }

                // Either null or the cast value. No other default is substituted.
                return result;
            }
        }

        /// <summary>
        /// مشخصه شاغل یا بازنشسته یا .....
        /// </summary>
        public IsKarmandEnumeration? Is_KarmandEnum
        {
            // Read-only view over Is_Karmand, recomputed on every read. Like NaftKhPlaceEnum, it
            // keeps null as null instead of mapping it to a member.
            get
            {
                // Starting from null means an employee with no recorded status reads as "unknown",
                // not as the member with value 0.
                IsKarmandEnumeration? result = null;
                // Guards against reading .Value on an empty nullable, which would throw.
                if (Is_Karmand.HasValue)
                {
                    // The short code is cast as is. Codes outside the members of
                    // IsKarmandEnumeration pass through unchecked, so callers comparing against
                    // named members must handle unmatched values.
                    result = (IsKarmandEnumeration) Is_Karmand.Value;
                }
                // Null only when Is_Karmand is null. Otherwise it is always the cast code.
                return result;
            }
        }

        /// <summary>
        /// نوع جانباز
        /// </summary>
        public JanbazEtEnumeration Janbaz_E_TEnum => (JanbazEtEnumeration) Janbaz_E_T;

        /// <summary>
        /// مقدار کاردرست
        /// </summary>
        public FixKarEnumeration Fix_KarEnum => (FixKarEnumeration) Fix_Kar;

        /// <summary>
        /// نوع کسر اضافه کاری
        /// </summary>
        public KasrEsthTypeEnumeration Kasr_EsthTypeEnum => (KasrEsthTypeEnumeration) Kasr_EsthType;

        /// <summary>
        /// نوع ایزاری کارمند
        /// </summary>
        public EzTypeEmployeeEnumeration EzTypeEnum => (EzTypeEmployeeEnumeration) Ez_Type;

        /// <summary>
        /// مشخصه یونیک
        /// </summary>
        public IsUniqueEnumeration IsUniqueEnum => (IsUniqueEnumeration) Is_Uniq;

        /// <summary>
        /// نوع شناوری
        /// </summary>
        public FloatingTypeEnumeration FloatingTypeEnum => (FloatingTypeEnumeration) FloatingType;

        public int Sabet_EzShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Sabet_Ez);

        #endregion Properties
    }
}
