
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// Saved leave entitlement for one employee, kept separately from this year's main entitlement.
    /// </summary>
    public class NewEmployeeEstehSave : NewDalnoroEmployeeSummary
    {
        /// <summary>
        /// استحقاقی اصلی امسال
        /// </summary>
        public int Esteh_Save_Main { get; set; }

        /// <summary>
        /// ذخیره استحقاقی
        /// </summary>
        public int Esteh_Save { get; set; }
    }
}
