/*
 * Employee summary extended with an optional Ejbari_Mor value, which stays null when it is not
 * set.
 */
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class EmployeeMazadMorFullInformation : EmployeeSummaryInformation
    {
        public int? Ejbari_Mor { get; set; }
    }
}
