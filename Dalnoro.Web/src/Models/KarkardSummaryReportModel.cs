/*
 * Adds five boolean options to the fields inherited from BaseReportModel. Each is false unless
 * set, and none carries attributes.
 */
namespace Dalnoro.Web.Models
{
    public class KarkardSummaryReportModel : BaseReportModel
    {
        public bool SubmitInKardex { get; set; }
        public bool PrintReportCulomnTitleOnlyOnce { get; set; }

        public bool PrintReportHeaderTitleOnlyOnce { get; set; }

        public bool PrintReportInterruptedPersonnel { get; set; }

        public bool PrintNationalCode { get; set; }
    }
}
