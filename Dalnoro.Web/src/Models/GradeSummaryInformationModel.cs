/*
 * Plain data holder for a grade's number, title and sequence value.
 */
namespace Dalnoro.Web.Models
{
	public class GradeSummaryInformationModel
	{
		public int Grade_No { get; set; }

		public string Title { get; set; }

		public short Sequence { get; set; }
	}
}
