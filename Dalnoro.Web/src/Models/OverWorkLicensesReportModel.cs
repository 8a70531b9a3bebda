/*
 * Declares no members, so it carries only what BaseReportModel defines.
 */
namespace Dalnoro.Web.Models
{
    public class OverWorkLicensesReportModel : BaseReportModel
    {
    }
}
