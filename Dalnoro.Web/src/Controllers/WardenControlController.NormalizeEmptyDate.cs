/*
 * Swaps the "0001/01/01" date string for StringHolder.Text and passes other dates through.
 */
using Support;

namespace Dalnoro.Web.Controllers
{
    public partial class WardenControlController : BaseController
    {
        internal static string NormalizeEmptyDate(string date)
        {
            // Exact match only, so "0001-01-01" or null come back unchanged.
            return date == "0001/01/01" ? StringHolder.Text : date;
        }
    }
}
