/*
 * Holds five of SortingAndSeparation1Model's settings without their prefix: three integer
 * selections and two boolean print options, with no attributes.
 */
namespace Dalnoro.Web.Models
{
    public class SortingAndSeparation1ProfileModel
    {
        public int SelectedSortItemId { get; set; }

        public int SelectedSeparationItemId { get; set; }


        public int SelectedSortDirection { get; set; }

        public bool IsReportContinuous { get; set; }

        public bool PrintReportTitleOnlyOnce { get; set; }
    }
}
