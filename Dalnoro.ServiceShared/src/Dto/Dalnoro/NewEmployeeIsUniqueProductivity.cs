
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// Links an employee's unit to a hospital productivity code and whether it is unique or
    /// dependent.
    /// </summary>
    public class NewEmployeeIsUniqueProductivity : NewDalnoroEmployeeSummary
    {
        /// <summary>
        /// کد بهره وری بیمارستان که واحد سازمانی شخص به آن مرتبط شده است
        /// </summary>
        public int? HospitalProductivityId { get; set; }

        /// <summary>
        /// 0 (Dependant) زیر مجموعه بودن یا 1 (Uniq) یکتا بودن
        /// </summary>
        public short Is_Uniq { get; set; }
    }
}
