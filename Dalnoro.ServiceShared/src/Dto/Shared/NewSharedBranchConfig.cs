#region Using


#endregion

namespace Dalnoro.ServiceShared.Dto.Shared
{
    /// <summary>
    /// مشخصات عمومی شعبه
    /// </summary>
    public class NewSharedBranchConfig
    {
        #region OneToMany

        #endregion

        #region ManyToOne

        #endregion

        /// <summary>
        ///شماره شعبه
        /// </summary>
        public int BranchCode { get; set; }

        /// <summary>
        ///کد پرسنلی کارت ها همه کارمندان یکی می شود
        /// </summary>
        public bool Cno_Eq_Pno { get; set; }

        /// <summary>
        ///روزانه ای تبدیل نشود
        /// </summary>
        public bool Conv_C2P { get; set; }

        /// <summary>
        ///بعداز عبور کارت ارتباط برای بازبینی خودکار برای محاسبه ایجاد کند
        /// </summary>
        public bool ActiveDirectory { get; set; }

        /// <summary>
        ///بازخوانی کردن ساعت در شروع عملیات ابتدای صبح
        /// </summary>
        public bool ReadClock { get; set; }

        /// <summary>
        ///تعداد دروازه
        /// </summary>
        public int NumberOfGates { get; set; }

        /// <summary>
        ///نمایش بخش در لیست بخش های سازمانی
        /// </summary>
        public bool SectionView { get; set; }

        /// <summary>
        ///نمایش کشور در لیست مشخصات کارمند
        /// </summary>
        public bool NationCodeView { get; set; }

        /// <summary>
        ///روز شروع هفته  0 شنبه
        /// </summary>
        public int Start_Day { get; set; }

        /// <summary>
        ///نشانی صندوق پستی
        /// </summary>
        public string SmtpAddress { get; set; }

        /// <summary>
        ///پورت صندوق پستی
        /// </summary>
        public int? SmtpPort { get; set; }

        /// <summary>
        ///ایمیل
        /// </summary>
        public string SmtpEmail { get; set; }

        /// <summary>
        ///رمز ایمیل
        /// </summary>
        public string SmtpEmailPassword { get; set; }

        /// <summary>
        ///امضا ایمیل
        /// </summary>
        public string EmailSignture { get; set; }

        /// <summary>
        ///استفاده از امنیت سسل
        /// </summary>
        public bool? SmtpEnableSsl { get; set; }

        /// <summary>
        ///استفاده از درگاه های پیشفرض
        /// </summary>
        public bool? SmtpUseDefaultCredential { get; set; }

        /// <summary>
        ///حتماً نوع پست استخدامی ارسال شود
        /// </summary>
        public bool Pos_Need { get; set; }

        /// <summary>
        ///آدرس فایل پرسنلی
        /// </summary>
        public string PersFilePath { get; set; }

        /// <summary>
        ///تعداد روزی که پسورد رمز عبور تغییر می یابد
        /// </summary>
        public int PasswordChangeDays { get; set; }

    }

}
