using System;

#pragma warning disable
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// اراده ای  بودن واحد سازمانی
    /// </summary>
    public class NewWorkflowSection
    {
        /// <summary>
        /// شماره واحد سازمانی
        /// </summary>
        public int Sec_No { get; set; }
        /// <summary>
        /// نام واحد سازمانی
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// داخلی رئیس واحد سازمانی
        /// </summary>
        public string LocalTel { get; set; }
        /// <summary>
        /// شماره واحد سازمانی پدر
        /// </summary>
        public Nullable<int> TFather { get; set; }
        /// <summary>
        /// شماره کارمندی رئیس واحد سازمانی
        /// </summary>
        public Nullable<int> ManagerEmp_No { get; set; }
        /// <summary>
        /// شماره کارمندی جانشین رئیس واحد سازمانی
        /// </summary>
        public Nullable<int> WF_SubstituteEmp_No { get; set; }
        /// <summary>
        /// نشانگر تعیین سمت جدیل برای پست مدیریت واحد
        /// </summary>
        public Nullable<bool> WF_SetManager { get; set; }
        /// <summary>
        /// نشانگر تعیین سمت جدیل برای پست های اراده ای
        /// </summary>
        public Nullable<bool> WF_SetConferment { get; set; }
        /// <summary>
        /// حد اعلای اضافه کار واحد
        /// </summary>
        public int WF_LimitOverTime { get; set; }
        /// <summary>
        /// شماره کارمندی تائیدکننده موازی فرآیند
        /// </summary>
        public Nullable<int> WF_ParallelApproveEmp_No { get; set; }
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
        /// <summary>
        /// Organizational rank of the unit, matching RadehId in NewDalnoroSection. Both are int, so
        /// rank values copy across directly. The employee-number fields differ: they are int? here
        /// but long? in NewDalnoroSection. Copying from that class into this one needs an explicit
        /// narrowing cast, and a value above int.MaxValue would be lost or raise an error in a
        /// checked context. A value of 0 here means the rank was never assigned, not that it is
        /// missing.
        /// </summary>
        public int RadehId { get; set; }
    }
}
