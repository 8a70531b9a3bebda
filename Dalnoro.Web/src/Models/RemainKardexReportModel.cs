/*
 * Declares no members of its own, so all its data comes from BaseReportModel.
 */
namespace Dalnoro.Web.Models
{
    public class RemainKardexReportModel : BaseReportModel
    {
    }
}
