namespace Dalnoro.Business.Dalnoro.Dto
{
    /// <summary>
    /// این کلاس برای بارگیری اطلاعات موجود در جدول 
    /// TBEmpGRP
    /// که تاریخ های تغییرات گروه  می باشد
    /// در الگوریتم محاسباتی کارکرد استفاده می شود
    /// </summary>
    public class EmpGrpChangeData
    {
        /// <summary>
        /// One row per group change; this class holds no rule on how ChangeDate values are ordered.
        /// </summary>
        public int ChangeDate { get; set; }
        public short Grp_No { get; set; }
    }
}
