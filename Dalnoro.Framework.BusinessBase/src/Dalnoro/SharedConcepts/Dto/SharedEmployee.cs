namespace Dalnoro.SharedConcepts.Dto
{
    ///<summary>
    ///کارمندان
    ///</summary>
    public class SharedEmployee
    {
        /// <summary>
        /// شماره شبارز
        /// </summary>
        public int Emp_No { get; set; }

        /// <summary>
        /// شماره پرسنلی
        /// </summary>
        public long Pers_No { get; set; }

        /// <summary>
        /// نام
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// فامیل
        /// </summary>
        public string Family { get; set; }

        /// <summary>
        /// نام فامیل
        /// </summary>
        public string NameFamily { get; set; }

        /// <summary>
        /// فامیل نام
        /// </summary>
        public string FamilyName { get; set; }

        /// <summary>
        /// کد ملی
        /// </summary>
        public string NationalId { get; set; }

        /// <summary>
        /// تاریخ استخدام
        /// </summary>
        public int Emp_Date { get; set; }

        /// <summary>
        /// تاریخ ترک
        /// </summary>
        public int? End_Date { get; set; }

        /// <summary>
        /// جنسیت
        /// </summary>
        public byte Gender { get; set; }

        /// <summary>
        /// قطع همکاری
        /// </summary>
        public bool IsCut { get; set; }

        /// <summary>
        /// فعال
        /// </summary>
        public bool Sys_Active { get; set; }

        /// <summary>
        /// یکتا
        /// </summary>
        public short Is_Uniq { get; set; }

        /// <summary>
        /// قابل ثبت جبران خدمت
        /// </summary>
        public short Fix_Kar { get; set; }

        /// <summary>
        /// Section number. Being a non-nullable int, an unset value reads as 0 rather than null,
        /// unlike Pos_No and End_Date, so code cannot tell "no section" apart from a section
        /// numbered 0.
        /// </summary>
        public int Sec_No { get; set; }

        /// <summary>
        /// Section title, kept beside Sec_No like GradeTitle and PositionTitle. This class does not
        /// derive or check it, so changing Sec_No leaves the title stale unless both are set
        /// together, and it stays null when never assigned.
        /// </summary>
        public string SectionTitle { get; set; }

        /// <summary>
        /// ایمیل
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// تلفن ثابت
        /// </summary>
        public string Tel { get; set; }

        /// <summary>
        /// تلفن همراه
        /// </summary>
        public string MobileNumber { get; set; }

        /// <summary>
        /// نوع
        /// 
        /// 3- یک سالن غذا خوری
        /// 5- پشتیبانی
        /// 1- کارمند پشتیبانی فنی
        /// 6- کارمندان نمایشگاهی ساکن خارج
        /// 7- کارمندان نمایشگاهی تبریز
        /// 2- کارمند پرسنل مستقر در سایت مشتری
        /// 4- کارمندان نمایشگاهی تهران
        /// </summary>
        public int Emp_Type { get; set; }

        /// <summary>
        /// عنوان نوع
        /// </summary>
        public string EmpTypeTitle { get; set; }

        /// <summary>
        /// گره شغلی
        /// </summary>
        public int Grade_No { get; set; }

        /// <summary>
        /// عنوان گره شغلی
        /// </summary>
        public string GradeTitle { get; set; }

        /// <summary>
        /// شماره پست
        /// </summary>
        public int? Pos_No { get; set; }

        /// <summary>
        /// عنوان شماره پست
        /// </summary>
        public string PositionTitle { get; set; }

        /// <summary>
        /// شماره شعبه
        /// </summary>
        public int BranchCode { get; set; }  
    }
}
