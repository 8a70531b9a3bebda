namespace Dalnoro.Web.Models
{
    using System.Collections.Generic;

    /// <summary>
    /// قطع همکاری کارمند
    /// </summary>
    public class EmployeeIsCutModel : EmployeeSummaryInformationModel
    {
        /// <summary>
        /// Required here, unlike the reemployment model's Cut_Reason, so the form cannot submit an
        /// empty reason.
        /// </summary>
        [Support.ColumnName("Cut_Reason")]
        [Support.RequiredValidation("")]
        public string Cut_Reason { get; set; }

        /// <summary>
        /// سابقه قطع و وصل شدن کارمند
        /// </summary>
        public List<EmployeeLogIsCutViewModel> History { get; set; }
    }
}
