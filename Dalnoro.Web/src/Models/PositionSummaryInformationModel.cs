/*
 * Plain data holder pairing a position number with its title.
 */
namespace Dalnoro.Web.Models
{
	public class PositionSummaryInformationModel
	{
		public int Pos_No { get; set; }

		public string Title { get; set; }
	}
}
