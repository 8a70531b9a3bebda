using System.Threading.Tasks;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController
    {
        /// <summary>
        /// The report pages' sorting and separation box (continuous report, grouping, sort direction and
        /// item, and the box's extra option) is kept as the user's SortingSeparation1State setting.
        /// </summary>
        private Task GenerateReportAsync(bool? isReportContinuous, int? groupById, int? sortDirectionId, int? sortItemId, bool? option)
        {
            var sortingSeparationState = new object[] { isReportContinuous, groupById, sortDirectionId, sortItemId, option };
            return userProfileService.SaveUserSettingAsync(sortingSeparationState, WebUserProfileSettingCodesEnumeration.SortingSeparation1State);
        }
    }
}
