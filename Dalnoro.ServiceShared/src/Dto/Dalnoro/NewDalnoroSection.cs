using System;

#pragma warning disable
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// واحد سازمانی
    /// </summary>
    public class NewDalnoroSection
    {
        /// <summary>
        /// شماره واحد سازمانی
        /// </summary>
        public int Sec_No { get; set; }
        /// <summary>
        /// عنوان
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// داخلی رئیس واحد سازمانی
        /// </summary>
        public string LocalTel { get; set; }
        /// <summary>
        /// واحد سازمانی بالاتر
        /// </summary>
        public Nullable<int> TFather { get; set; }
        /// <summary>
        /// شماره کارمندی رئیس واحد سازمانی در سمت مدیریت واحد
        /// </summary>
        public Nullable<long> ManagerEmp_No { get; set; }
        /// <summary>
        /// رده سازمانی
        /// </summary>
        public int RadehId { get; set; }
        /// <summary>
        /// شماره کارمندی جانشین رئیس واحد سازمانی
        /// </summary>
        public Nullable<long> WF_SubstituteEmp_No { get; set; }
        /// <summary>
        /// نشانگر تعیین سمت جدیل برای پست مدیریت واحد
        /// </summary>
        public Nullable<bool> WF_SetManager { get; set; }
        /// <summary>
        /// نشانگر تعیین سمت جدیل برای پست های اراده ای
        /// </summary>
        public Nullable<bool> WF_SetConferment { get; set; }
        /// <summary>
        /// حد اعلای اضافه کار
        /// </summary>
        public int WF_LimitOverTime { get; set; }
        /// <summary>
        /// شماره کارمندی تائیدکننده موازی فرآیند
        /// </summary>
        public Nullable<long> WF_ParallelApproveEmp_No { get; set; }
        /// <summary>
        /// تاریخ شروع تائیدکننده موازی فرآیند
        /// </summary>
        public Nullable<DateTime> WF_ParallelApproveStartDate { get; set; }
        /// <summary>
        /// نشانگر تعریف شیفت واحد سازمانی
        /// </summary>
        public Boolean ShiftAccess { get; set; }
        /// <summary>
        /// کد شعبه
        /// </summary>
        public int BranchCode { get; set; }
    }
}
