namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// تاریخچه درصد نوبت کاری های تاخیر و تعجیل
    /// </summary>
    public class NewEmployeePeldaviaHistory
    {
        /// <summary>
        /// شخص
        /// </summary>
        public long Emp_No { get; set; }

        /// <summary>
        /// درصد
        /// </summary>
        public double Peldavia_Prsnt { get; set; }

        /// <summary>
        /// سال
        /// </summary>
        public int Year { get; set; }

        /// <summary>
        /// ماه
        /// </summary>
        public int Month { get; set; }
    }
}
