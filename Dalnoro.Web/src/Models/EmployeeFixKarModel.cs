/*
 * Adds a single short Fix_Kar value to the employee summary model.
 */
namespace Dalnoro.Web.Models
{
	public class EmployeeFixKarModel : EmployeeSummaryInformationModel
	{
		public short Fix_Kar { get; set; }
	}
}
