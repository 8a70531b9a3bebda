using System.Collections.Generic;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Controllers
{
    public partial class SampleController
    {
        /// <summary>
        /// Every shift's summary, read from the shift service on first use and kept for the request.
        /// </summary>
        private List<ShiftSummaryInformationModel> Shifts
        {
            get { return _shifts ?? (_shifts = _shiftService.GetAllShiftsSummaryInformations()); }
        }
    }
}
