/*
 * Minimal group reference holding only a title and number.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewGroupSummaryInfo
    {
        public string Title { get; set; }

        public short Grp_No { get; set; }
    }
}
