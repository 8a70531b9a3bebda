#region

using Dalnoro.Common;
using MD.PersianDateTime;
using Support;

#endregion

namespace Dalnoro.Web.Models {
    public class KarkardMultiMonthsReportModel: BaseReportModel {
        public int Year { get; set; }

        /// <summary>
        /// Month numbers and their PersianDateTime values are set independently; nothing in this
        /// model keeps StartMonth/EndMonth consistent with the date-time properties.
        /// </summary>
        public int StartMonth { get; set; }
        public PersianDateTime StartPersianDateTime { get; set; }
        public int EndMonth { get; set; }
        public PersianDateTime EndPersianDateTime { get; set; }

        [ColumnName("Provisional")]
        [ClientInteger]
        [RequiredValidation("")]
        public short Provisional { get; set; }

        public ReportsType1Enum ReportType { get; set; }

        [ColumnName("DecreaseHourlyKasrkarFromKarkard")]
        public bool DecreaseHourlyKasrkarFromKarkard { get; set; }

        /// <summary>
        /// The formatted time string is validated separately from KasrkarInMinutes, which this
        /// model does not derive from it.
        /// </summary>
        [TimeValidation]
        public string KasrkarTimeFormatted { get; set; }

        public int KasrkarInMinutes { get; set; }

        #region Properties Only For View

        /// <summary>
        /// View-only helper that returns an empty class when DecreaseHourlyKasrkarFromKarkard is
        /// true, and "collapse" otherwise.
        /// </summary>
        public string KarskarTimeFormattedVisibilityCssClass {
            get {
                if(DecreaseHourlyKasrkarFromKarkard)
                    return string.Empty;

                return "collapse";
            }
        }
        #endregion

    }
}
