using System;
using System.Runtime.Serialization;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.SelfDefinitions
{
    /// <summary>
    /// واژگان بخش سلف سرويس
    /// </summary>
    [DataContract, Flags]
    public enum IoControlEnumeration : short
    {
        /// <summary>
        /// هیچگونه سنجشی انجام نمی شود
        /// </summary>
        [EnumMember]
        NotCheck = 0x01,

        /// <summary>
        /// کسی که براي سلف تردد مي زند مي تواند از هر ميزان که بدون شيفت تنظيم شده براي وضعيت منفي و مثبت سلف تردد بزند
        /// </summary>
        [EnumMember]
        CheckShiftTime = 0x02,

        /// <summary>
        /// سيستم فقط بررسي مي نمايد که آن شخص در سيستم وجود دارد تا به او وعده فروخته شود و حتي اگر کارت او مدت هاست که اعتبارش تمام شده باز هم به او وعده فروخته مي شوئد 
        /// </summary>
        [EnumMember]
        CheckPresence = 0x03,

        /// <summary>
        /// سيستم فقط بررسي مي نمايد که آن شخص در سيستم وجود دارد تا به او وعده فروخته شود مشروط بر اينکه کارت او معتبر باشد و در داخل بازه شيفتي تنظيم شده که در  جدول "سلف_مبلغ_شيفت" مشخص شده است تردد صورت گرفته باشد در غير اينصورت پيغام مربوطه بر اساس قراردادهاي موجود در برنامه نمايش داده مي شود تا زمانيکه كارت استفاده كننده تمام نشده است مشكلي از نظر قيمت و زمان براي شخص پيش نمي آيد
        /// </summary>
        [EnumMember]
        CheckPresenceInShift = 0x04,

        /// <summary>
        /// هنگام تعيين وعده و کسر اعتبار براي وعده هاي سلف مانند غذا و نوشيدني شرايط حالت سيستم سلف بررسي شود که اگر حالت سلف مربوطه فعال باشد عمليات قابل انجام خواهد بود و در غير اينصورت سيستم پيام مربوطه ي مربوطه را نمايش خواهد داد
        /// </summary>
        [EnumMember]
        CheckTrafic = 0x05,

        /// <summary>
        /// با استفاده از اين حالت کنترل بر روي حداقل ميزان حضور فرد در محل کار به منظور برخورداري از وعده غذايي سلف صورت مي گيرد به اين صورت که آن شخص اگر در طول روزي که تردد مي زند به مدت زماني کمتر از حداقل زمان تعريف شده در بخش سلف باشد قادر به تهيه وعده غذائي نمي باشد
        /// </summary>
        [EnumMember]
        CheckMinHozoor = 0x06
    }

    /// <summary>
    /// چگونگی صدور این سند حسابداری
    /// </summary>
    [DataContract, Flags]
    public enum IssuTypeEnumeration : short
    {
        /// <summary>
        /// از طریق تردد دستگاه ها صورت گرفته است
        /// </summary>
        [EnumMember]
        FromDevice = 0,

        /// <summary>
        /// اين مقدار از طريق پيش فروش آورده شده است در اينصورت براي نشان دادن مقدار هزينه شده از پيش تعيين شده از فلد هزينه پيش فروش استفاده مي شود
        /// </summary>
        [EnumMember]
        FromPresale = 1,

        /// <summary>
        /// از طریق کارت ویزیت صادر شده است
        /// </summary>
        [EnumMember]
        FromVisitCard = 2,

        /// <summary>
        /// از طریق فرم راننده صادر شده است
        /// </summary>
        [EnumMember]
        FromDrivertForm = 3,

        /// <summary>
        /// از طریق فرم دستی صادر شده است
        /// </summary>
        [EnumMember]
        FromHandlyForm = 4,

        /// <summary>
        /// از طریق تردد از طریق سخت افزار موبایل تعیین هویت شده است
        /// </summary>
        [EnumMember]
        FromMobile = 5
    }

    /// <summary>
    /// روش پرداخت وعده سلف
    /// </summary>
    [DataContract, Flags]
    public enum MealPriceTypeEnumeration : short
    {
        /// <summary>
        /// قيمت وعده بسته به نوع شيفت طبق جدول مربوطه محاسبه مي شود
        /// </summary>
        [EnumMember]
        Worker = 1,

        /// <summary>
        /// در اين حالت با فرض مقدار يک ريال وعده يا به عبارتي واحد قيمت تنظيم شده به اين معني که چنانچه واحد قيمت به ازاي هر نفر يک غذا در نظر گرفته شود در صورت انتخاب گزينه غذا يک ريال و نوشيدني يک ريال حالتي در پيش روي سيستم قرار مي گيرد که هنگام تردد به ازاي هر نفر 2 ريال کسر اعتبار صورت گرفته و مبلغ وعده نمايش داده مي شود
        /// </summary>
        [EnumMember]
        FullPrice = 2,

        /// <summary>
        /// تنظيمات مربوط به يارانه که در فرم دائمي و موقت مربوط به اشخاص در صورت در نظر گرفتهن پرداخت يارانه اعمال مي شود
        /// </summary>
        [EnumMember]
        Subside = 3,

        /// <summary>
        /// قيمت تعيين شده براي آن وعده
        /// </summary>
        [EnumMember]
        FixPrice = 4
    }

    /// <summary>
    /// متد پرداخت در سلف سرويس
    /// </summary>
    [DataContract, Flags]
    public enum PayMethodEnumeration : short
    {
        /// <summary>
        /// رایگان
        /// </summary>
        [EnumMember]
        Free = 1,

        /// <summary>
        /// نقد
        /// </summary>
        [EnumMember]
        Cash = 2,

        /// <summary>
        /// اعتباری
        /// </summary>
        [EnumMember]
        Credit = 3
    }

    ///<summary>
    /// بازه شیفتی مجاز برای اهداف مختلف
    /// </summary>
    [DataContract]
    public enum PersonelByShiftResult
    {
        /// <summary>
        ///ثبت تردد مجاز است
        ///</summary>
        [EnumMember]
        Allowed = 0,

        /// <summary>
        ///ثبت تردد مجاز نیست
        ///</summary>
        [EnumMember]
        NotAllowed = 1,

        /// <summary>
        ///مهم نیست
        ///</summary>
        [EnumMember]
        DontCare = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        HaveCustomShift = 3,
        [EnumMember]
        MehmanAndHourlyAreNotAttendances = 4,
        [EnumMember]
        NotFilter = 5,
        [EnumMember]
        NotFound = 6,
        [EnumMember]
        NotFoundInShift = 7,
        [EnumMember]
        NotPermittedInShift = 8,
        [EnumMember]
        PermittedInShift = 9,
        [EnumMember]
        ThereIsNotForCutting = 10
    }
}
