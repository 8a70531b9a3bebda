/*
 * Holds one year's settings for a branch: a required Ramezan start and end date, and an optional
 * second pair that is null when not set.
 */
using MD.PersianDateTime;
namespace Dalnoro.ServiceShared.HelperAndUtilities.SharedDto
{
    public class ParamFileYearlyInfo
    {
        public int Year { get; set; }
        public PersianDateTime RamezanSDate { get; set; }
        public PersianDateTime RamezanEDate { get; set; }
        public int BranchCode { get; set; }
        public PersianDateTime? RamezanSDate2 { get; set; }
        public PersianDateTime? RamezanEDate2 { get; set; }
    }
}
