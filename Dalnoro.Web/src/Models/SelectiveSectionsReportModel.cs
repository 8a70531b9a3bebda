/*
 * A report model that adds a year, a report kind from ReportsType5Enum, and the chosen section
 * numbers, which are held as a single JSON string rather than as a list.
 */
using Support;
using System.Web;

namespace Dalnoro.Web.Models
{
    public class SelectiveSectionsReportModel : BaseReportModel
    {
        public SelectiveSectionsReportModel()
        {
        }

        [ColumnName("Year")]
        [ClientInteger]
        public int Year { get; set; }
        public string SelectedSectionNumbersInJsonFormat { get; set; }
        public ReportsType5Enum ReportType { get; set; }
    }   
}
