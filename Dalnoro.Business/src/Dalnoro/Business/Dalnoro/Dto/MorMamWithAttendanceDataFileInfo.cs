namespace Dalnoro.Business.Dalnoro.Dto
{
    /// <summary>
    /// ساخت کلاس دیتای مطلاعات مرتبط با جدول
    /// دیتافایل های مطاقبق با مرخصی و ماموریت وکار جاری 
    /// عمدتا برای صدور مرخصی و ماموریت و کار لازم است
    /// </summary>
    public class MorMamWithAttendanceDataFileInfo
    {
        public long Id { get; set; }
        /// <summary>
        /// Time and Status are kept as raw numbers; this class gives them no unit or range.
        /// </summary>
        public int Time { get; set; }
        public short Status { get; set; }
    }
}
