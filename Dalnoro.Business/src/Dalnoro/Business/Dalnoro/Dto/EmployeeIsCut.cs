/*
 * Extends the employee summary with a cut flag, the reason text and an optional end date.
 */
using Dalnoro.Common;
using Dalnoro.Data;


namespace Dalnoro.Business.Dalnoro.Dto
{
    public class EmployeeIsCut : EmployeeSummaryInformation
    {
        public EmployeeIsCut()
        {

        }
        public string Cut_Reason { get; set; }
        public int? End_Date { get; set; }
        public bool IsCut { get; set; }
    }
}
