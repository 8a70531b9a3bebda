#region Using


#endregion

namespace Dalnoro.ServiceShared.Dto.Shared
{
    /// <summary>
    /// کارمند
    /// </summary>
    public class NewEmployee
    {
        /// <summary>
        ///کد کارمند
        /// </summary>
        public long Emp_No { get; set; }

        /// <summary>
        ///شماره پرسنلی
        /// </summary>
        public long Pers_No { get; set; }

        /// <summary>
        ///نام
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///نام خانوادگی
        /// </summary>
        public string Family { get; set; }

        /// <summary>
        ///شماره ملی
        /// </summary>
        public string NationalId { get; set; }

        /// <summary>
        ///شماره تلفن همراه
        /// </summary>
        public string MobileNumber { get; set; }

        /// <summary>
        ///ایمیل
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        ///آدرس
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        ///شماره تلفن ثابت
        /// </summary>
        public string Tel { get; set; }

        /// <summary>
        ///تاریخ استخدام
        /// </summary>
        public int Emp_Date { get; set; }

        /// <summary>
        ///تاریخ پایان استخدام
        /// </summary>
        public int? End_Date { get; set; }

        /// <summary>
        ///تاریخ تولد
        /// </summary>
        public int? Birth_Date { get; set; }

        /// <summary>
        ///شماره پست
        /// </summary>
        public int? Pos_No { get; set; }

        /// <summary>
        ///شماره بخش
        /// </summary>
        public int Sec_No { get; set; }

        /// <summary>
        ///شماره درجه
        /// </summary>
        public int Grade_No { get; set; }

        /// <summary>
        ///نوع استخدام
        /// </summary>
        public int Emp_Type { get; set; }

        /// <summary>
        ///جنسیت
        /// </summary>
        public byte Gender { get; set; }

        /// <summary>
        ///قطع همکاری
        /// </summary>
        public bool IsCut { get; set; }

        /// <summary>
        ///دلیل قطع همکاری
        /// </summary>
        public string Cut_Reason { get; set; }

        /// <summary>
        ///روش تماس با کارمند
        /// </summary>
        public short InformWay { get; set; }

        /// <summary>
        ///تماس با مدیریت کل
        /// </summary>
        public bool InformGh { get; set; }

        /// <summary>
        ///تماس با مدیر یا مدیر بالاتر
        /// </summary>
        public bool InformMorMam { get; set; }

        /// <summary>
        ///تماس با سرپرست
        /// </summary>
        public bool InformIO { get; set; }

        /// <summary>
        ///فعال حساب سیستم
        /// </summary>
        public bool Sys_Active { get; set; }

        /// <summary>
        ///جانباز
        /// </summary>
        public bool Is_Janbaz { get; set; }

        /// <summary>
        ///درجه 1
        /// </summary>
        public int? Grp1_No { get; set; }

        /// <summary>
        ///درجه 2
        /// </summary>
        public int? Grp2_No { get; set; }

        /// <summary>
        ///درجه 3
        /// </summary>
        public int? Grp3_No { get; set; }

        /// <summary>
        ///درجه 4
        /// </summary>
        public int? Grp4_No { get; set; }

        /// <summary>
        ///درجه 5
        /// </summary>
        public int? Grp5_No { get; set; }

        /// <summary>
        ///پسورد دستگاه
        /// </summary>
        public string UserDevicePassword { get; set; }

        /// <summary>
        ///دسترسی دستگاه
        /// </summary>
        public short UserDevicePrivilage { get; set; }

        /// <summary>
        ///قابل استفاده دستگاه
        /// </summary>
        public bool UserDeviceEnabled { get; set; }

        /// <summary>
        ///نوع احراز دستگاه
        /// </summary>
        public int UserDeviceAuth { get; set; }

        /// <summary>
        ///شماره کارت دستگاه
        /// </summary>
        public long? UserDeviceCardId { get; set; }


        /// <summary>
        /// Plain stored string, not computed from Name and Family. Changing either of those leaves
        /// this value as it was, so whoever fills the record must set it too, or it stays null.
        /// </summary>
        public string NameFamily { get; set; }

        /// <summary>
        /// Also an independent stored string with no link to Name, Family or NameFamily. Nothing
        /// here keeps the four consistent, and each can be null on its own.
        /// </summary>
        public string FamilyName { get; set; }


    }

}
