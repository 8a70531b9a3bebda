/*
 * Holds the parameters that a report page posts and reads back. Filter selections arrive as JSON
 * strings, each next to its own filtering string. Dates are kept both as text and as
 * PersianDateTime, and time limits both as formatted text and as total minutes. Grouping and
 * sorting choices are stored as integers that read-only properties cast to enums. The constructor
 * seeds ChartModeByCount from an embedded constant. ShowReportViewer drives two opposite CSS class
 * properties, so exactly one of the parameter panel and the viewer gets "collapse".
 */
using Dalnoro.Common.Predicate;
using Dalnoro.Report.Base;
using MD.PersianDateTime;
using Support;
using System.Collections.Generic;
namespace Dalnoro.Web.Models
{
    public class BaseReportModel
    {
        public BaseReportModel()
        {
            // Any nonzero value returned for constant 12032 turns this flag on. The setter is
            // public, so callers can still overwrite it after construction.
            this.ChartModeByCount = EmbeddedDataReader.GetConstant(12032) != 0;
        }

        /// <summary>
        /// This class never parses the JSON selections. Each one and its paired filtering string
        /// are stored independently.
        /// </summary>
        public string SelectedShiftNoesInJsonFormat { get; set; }

        public string SelectedShiftsFiltering { get; set; }

        public string SelectedEzReasonNoesInJsonFormat { get; set; }

        public string SelectedEzReasonsFiltering { get; set; }


        public string SelectedGrpNoesInJsonFormat { get; set; }

        public string SelectedGroupsFiltering { get; set; }


        public string SelectedEmpTypesInJsonFormat { get; set; }

        public string SelectedEmpTypesFiltering { get; set; }


        public string SelectedEmployeesEmpNoInJsonFormat { get; set; }

        public string SelectedEmployeesFiltering { get; set; }


        [ClientInteger]
        [ColumnName("Month")]
        public int Month { get; set; }


        [ClientInteger]
        [ColumnName("Year")]
        public int Year { get; set; }

        [ColumnName("StartDate")]
        public string StartDate { get; set; }

        /// <summary>
        /// Nothing here converts StartDate into StartPersianDateTime, or EndDate into
        /// EndPersianDateTime. Each pair has to be filled separately.
        /// </summary>
        public PersianDateTime StartPersianDateTime { get; set; }

        public string EndDate { get; set; }

        public PersianDateTime EndPersianDateTime { get; set; }

        /// <summary>
        /// The metadata default for this upper bound is 9999, and the matching lower bound below
        /// defaults to -9999.
        /// </summary>
        [SettingMetadata(DefaultValue = "9999")]
        public int MaxTimeFormatted1 { get; set; }
        [SettingMetadata(DefaultValue = "-9999")]
        public int MinTimeFormatted1 { get; set; }

        /// <summary>
        /// Validation allows up to four digits and a leading minus. MaxTimeTotalMinutes is not
        /// derived from this text within the class.
        /// </summary>
        [SettingMetadata(DefaultValue = "9999:00")]
        [TimeSpanValidation(DigitNumber = 4, NegativeAbility = true)]
        public string MaxTimeFormatted { get; set; }

        public int MaxTimeTotalMinutes { get; set; }


        [SettingMetadata(DefaultValue = "-999:00")]
        [TimeSpanValidation(DigitNumber = 4, NegativeAbility = true)]
        public string MinTimeFormatted { get; set; }

        public int MinTimeTotalMinutes { get; set; }

        [PersianDateValidation()]
        [ColumnName("Date")]
        public string DateFormatted { get; set; }


        public PersianDateTime PersianDateTime { get; set; }


        public int StartMonth { get; set; }

        public int EndMonth { get; set; }

        public int StartYear { get; set; }

        public int EndYear { get; set; }


        public string SelectedCardNos1InJsonFormat { get; set; }

        public string SelectedCardNos2InJsonFormat { get; set; }

        public string SelectedDeviceNumbers1InJsonFormat { get; set; }


        public string SelectedKarkardReportsColumns1InJsonFormat { get; set; }

        public string SelectedReportItems1InJsonFormat { get; set; }


        public int GroupById { get; set; }

        /// <summary>
        /// The cast is unchecked, so any GroupById yields an enum value, even one with no named
        /// member. The default 0 maps to whatever member has value 0, if one exists.
        /// </summary>
        public ReportsGroupByItemEnum ReportsGroupByItemEnum
        {
            get
            {
                return (ReportsGroupByItemEnum)GroupById;
            }
        }


        public int SortItemId { get; set; }


        /// <summary>
        /// SortItemId is cast without range checks, as with the grouping property above.
        /// </summary>
        public ReportsOrderByItemEnum ReportsOrderByItemEnum
        {
            get
            {
                return (ReportsOrderByItemEnum)SortItemId;
            }
        }


        public int SortDirectionId { get; set; }


        /// <summary>
        /// SortDirectionId is cast unchecked to SortDirection, so undefined integers pass through
        /// as unnamed values.
        /// </summary>
        public SortDirection SortDirectionEnum
        {
            get
            {
                return (SortDirection)SortDirectionId;
            }
        }

        public bool IsReportContinuous { get; set; }

        public List<KeyValuePair<int, string>> SortingItems { get; set; }

        public List<KeyValuePair<int, string>> SeparationItems { get; set; }

        public bool ShowReportViewer { get; set; }

        public bool Print { get; set; }

        public bool ExcelOutput { get; set; }

        public string ReportParametersVisibilityCssClass
        {
            get
            {
                if (ShowReportViewer)
                    return "collapse";
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns the opposite of ReportParametersVisibilityCssClass. For example,
        /// ShowReportViewer true gives an empty string here and "collapse" for the parameters.
        /// </summary>
        public string ReportViewerVisibilityCssClass
        {
            get
            {
                if (ShowReportViewer)
                    return string.Empty;
                else
                    return "collapse";
            }
        }

        public bool ContainsHourlyContract { get; set; }

        public bool OnlyHourlyContract { get; set; }

        public bool ChartModeOn { get; set; }

        public bool ChartModeByCount { get; set; }

        public bool IsInProgress { get; set; }

        public bool IsApproved { get; set; }

        public bool IsRejected { get; set; }
        public bool IsExpired { get; set; }


        public string SelectedActionsInJsonFormat { get; set; }


        public string SelectedActionsFiltering { get; set; }


        public bool PrintReportHeaderTitleOnlyOnce { get; set; }

    }

}
