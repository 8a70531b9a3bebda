/*
 * Mutable holder of two integer settings; both read zero until a caller sets them.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.SharedDto
{
    public class DalnoroConfigInfo
    {
        public DalnoroConfigInfo()
        {
        }

        public int CalculationItemPerPage { get; set; }
        public int CalculationBeforeShiftTelorance { get; set; }
    }
}
