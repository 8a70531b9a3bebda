
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// برای صفحه درصد نوبت کاری های تاخیر و تعجیل
    /// </summary>
    public class NewEmployeePeldavia : NewDalnoroEmployeeSummary
    {
        /// <summary>
        /// درصد
        /// </summary>
        public double Peldavia_Prsnt { get; set; }
    }
}
