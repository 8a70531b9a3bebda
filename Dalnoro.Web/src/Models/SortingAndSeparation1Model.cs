/*
 * Carries sort and separation choices for a report: two id–title item lists, the selected item
 * ids, a direction and a sorting type as integers, and print and chart flags. Two print options
 * each have a Show flag beside them. The constructor fills the three chart flags from
 * EmbeddedDataReader, so they start from the values it reads rather than from false.
 */
using System.Collections.Generic;
using Support;

namespace Dalnoro.Web.Models
{
    public class SortingAndSeparation1Model
    {
        public List<KeyValuePair<int, string>> SortingAndSeparation1SeparationItems { get; set; }
        public List<KeyValuePair<int, string>> SortingAndSeparation1SortingItems { get; set; }
        public int SortingAndSeparation1SelectedSortItemId { get; set; }

        public int SortingAndSeparation1SelectedSeparationItemId { get; set; }


        public int SortingAndSeparation1SelectedSortDirection { get; set; }

        public int SortingAndSeparation1SortingType { get; set; }

        [ColumnName("ReportIsContinuous")]
        public bool SortingAndSeparation1IsReportContinuous { get; set; }

        /// <summary>
        /// The ColumnName here differs from the property name and matches the property
        /// PrintReportTitleOnlyOnce in SortingAndSeparation1ProfileModel.
        /// </summary>
        [ColumnName("PrintReportTitleOnlyOnce")]
        public bool PrintReportCulomnTitleOnlyOnce { get; set; }
        public bool ShowPrintReportCulomnTitleOnlyOnce { get; set; }

        [ColumnName("PrintNationalCode")]
        public bool PrintNationalCode { get; set; }
        public bool ShowPrintNationalCode { get; set; }

        public bool PrintReportHeaderTitleOnlyOnce { get; set; }

        public bool ShowReportChartModeOn { get; set; }
        public bool ChartModeOn { get; set; }
        public bool ChartModeByCount { get; set; }

        public SortingAndSeparation1Model()
        {
            // Each flag becomes true when the integer read for its fixed argument is nonzero.
            ShowReportChartModeOn = EmbeddedDataReader.ReadInt32(12036) != 0;
            ChartModeOn = EmbeddedDataReader.ReadInt32(12040) != 0;
            ChartModeByCount = EmbeddedDataReader.ReadInt32(12044) != 0;
        }
    }
}
