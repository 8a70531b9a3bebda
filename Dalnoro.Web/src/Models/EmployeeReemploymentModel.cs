/*
 * Serializable employee summary extended with a cut reason and a list of employment history
 * records.
 */
namespace Dalnoro.Web.Models
{
    [System.Serializable]
    public class EmployeeReemploymentModel : EmployeeSummaryInformationModel
    {
        public EmployeeReemploymentModel()
        {
            // Starts as an empty list rather than null.
            EmploymentHistoryRecords = new System.Collections.Generic.List<EmploymentHistoryModel>();
        }

        public string Cut_Reason { get; set; }
        public System.Collections.Generic.List<EmploymentHistoryModel> EmploymentHistoryRecords { get; set; }
    }
}
