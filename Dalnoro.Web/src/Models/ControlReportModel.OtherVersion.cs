using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    // Stays out of the build: another version's. The control factors' card lists name
    // ControlReportModelFactorsEnum (ExceedControl, DeficitControl, FineControl...), which stands in no part and
    // whose numbers no enumeration here holds; moved unchanged from ControlReportModel.cs.
    public partial class ControlReportModel
    {
        public List<short> CardTypes
        {
            // Every read returns a fresh list, so a caller that edits it cannot change what later
            // reads return.
            get
            {
                return new List<short>
                {
                    (short)ControlReportModelFactorsEnum.ExceedControl,
                    (short)ControlReportModelFactorsEnum.DeficitControl,
                    (short)ControlReportModelFactorsEnum.FineControl,
                    (short)ControlReportModelFactorsEnum.TradodControl,
                    (short)ControlReportModelFactorsEnum.SignificantFineControl,
                    (short)ControlReportModelFactorsEnum.DayWorkControl,
                    (short)ControlReportModelFactorsEnum.DailyRequiredControl,
                    (short)ControlReportModelFactorsEnum.DailyNotRequiredControl,
                    (short)ControlReportModelFactorsEnum.HoliDayWorkControl,
                    (short)ControlReportModelFactorsEnum.OverRequiredTimeControl
                };
            }
        }
        public List<short> CardNoes
        {
            get
            {
                // Holds the same ten factors in the same order as CardTypes, and is also rebuilt
                // on every read.
                return new List<short>()
                {   (short)ControlReportModelFactorsEnum.ExceedControl,
                    (short)ControlReportModelFactorsEnum.DeficitControl,
                    (short)ControlReportModelFactorsEnum.FineControl,
                    (short)ControlReportModelFactorsEnum.TradodControl,
                    (short)ControlReportModelFactorsEnum.SignificantFineControl,
                    (short)ControlReportModelFactorsEnum.DayWorkControl,
                    (short)ControlReportModelFactorsEnum.DailyRequiredControl,
                    (short)ControlReportModelFactorsEnum.DailyNotRequiredControl,
                    (short)ControlReportModelFactorsEnum.HoliDayWorkControl,
                    (short)ControlReportModelFactorsEnum.OverRequiredTimeControl
                };
            }
        }
    }
}
