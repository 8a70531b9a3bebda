/*
 * Pairs a text title with a short group number and derives from no base type.
 */
namespace Dalnoro.Business.Dalnoro.Dto
{
    public class GroupSummaryInformation
    {
        public string Title { get; set; }
        public short Grp_No { get; set; }
    }
}
