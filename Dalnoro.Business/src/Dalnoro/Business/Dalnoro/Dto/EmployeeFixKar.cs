/*
 * Employee summary extended with a single short Fix_Kar value.
 */
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class EmployeeFixKar : EmployeeSummaryInformation
    {
        public short Fix_Kar { get; set; }
    }
}
