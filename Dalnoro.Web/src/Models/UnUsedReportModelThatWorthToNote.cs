/*
 * Report option models that inherit BaseReportModel. Most filter values are held as formatted
 * strings. Attributes give each one a column name, a default and a validation rule. Several models
 * keep a parsed counterpart next to the string: ints for the interval hours and a PersianDateTime
 * for the date. Choices from select lists travel as JSON strings.
 */
using MD.PersianDateTime;
using System.Collections.Generic;
using System.Web.Mvc;
using Support;

namespace Dalnoro.Web.Models
{
    public class EzafeInDateReportModel : BaseReportModel
    {
        /// <summary>
        /// Column name Less sits on the Max property and More on the Min property. The defaults
        /// 99:00 and 00:00 follow the property names. Both bounds set NegativeAbility, which the
        /// employees report bounds leave unset.
        /// </summary>
        [ColumnName("Less")]
        [SettingMetadata(DefaultValue = "99:00", ValueWarning = -1, MaxValueWarning = int.MaxValue, MinValueWarning = -1)]
        [TimeSpanValidation(DigitNumber = 2, NegativeAbility = true)]
        public string MaxTimeFormatted { get; set; }

        [ColumnName("More")]
        [TimeSpanValidation(DigitNumber = 2, NegativeAbility = true)]
        [SettingMetadata(DefaultValue = "00:00", ValueWarning = -1, MaxValueWarning = int.MaxValue, MinValueWarning = -1)]
        public string MinTimeFormatted { get; set; }

        [ColumnName("Traffic")]
        public bool ReportMovements { get; set; }

        [ColumnName("NotDoneOverWorkLicenses")]
        public bool NotDoneOverWorkLicenses { get; set; }
        [ColumnName("IllegalOverWorks")]
        public bool IllegalOverWorks { get; set; }

    }

    public class DailyMovementsTrubleshootingReportModel : BaseReportModel
    {
        /// <summary>
        /// Because it is static, a single list would be shared by every instance of this model.
        /// </summary>
        private static List<SelectableCards2Model> CardItemsSource;

        [ColumnName("ReportFullTimeKarkardEmployees")]
        public bool ReportFullTimeKarkardEmployees { get; set; }

        [ColumnName("ReportManualKarkardEmployees")]
        public bool ReportManualKarkardEmployees { get; set; }
    }

    public class TradodModifyReportModel : BaseReportModel
    {
        public string SelectedTradodModifyTypeInJsonFormat { get; set; }
        public List<SelectListItem> ReportDataFileModifyTypeSelectListItems { get; set; }
    }

    public class TradodInIntervalReportModel : BaseReportModel
    {
        /// <summary>
        /// The defaults 00:00 and 24:00 cover a whole day. Unlike the span bounds, this field uses
        /// TimeValidation and is also marked required.
        /// </summary>
        [ColumnName("StartHour")]
        [TimeValidation]
        [SettingMetadata(DefaultValue = "00:00")]
        [RequiredValidation("")]
        public string StartTimeFormatted { get; set; }

        /// <summary>
        /// This is the integer counterpart of StartTimeFormatted. The model does not link the two,
        /// so whatever fills them must keep them consistent. The same holds for EndTime.
        /// </summary>
        public int StartTime { get; set; }

        [ColumnName("EndHour")]
        [TimeValidation]
        [SettingMetadata(DefaultValue = "24:00")]
        [RequiredValidation("")]
        public string EndTimeFormatted { get; set; }

        public int EndTime { get; set; }

        /// <summary>
        /// The selection is held as a JSON string, and the list items supply the options for the
        /// select list.
        /// </summary>
        public string SelectedTradodTypeInJsonFormat { get; set; }
        public List<SelectListItem> ReportDataFileTypeSelectListItems { get; set; }

        [ColumnName("ReportJustTradodInHourInterval")]
        public bool ReportJustTradodInHourInterval { get; set; }

        public int ShiftSelectType { get; set; }
        public int TradodType { get; set; }
        public int EvenOdd { get; set; }


        [ColumnName("ReportWithoutTradod")]
        public bool ReportWithoutTradod { get; set; }
    }

    public class UsedYearlyVacationsReportModel : BaseReportModel
    {
        [ColumnName("Year")]
        [ClientInteger]
        public int Year { get; set; }

        [ColumnName("ResponsibleName")]
        public string ResponsibleName { get; set; }

        [ColumnName("ResponsibleOrganizationalUnit")]
        public string ResponsibleOrganizationalUnit { get; set; }
    }

    public partial class EmployeesInVacationOrMissionReportModel : BaseReportModel
    {

        /// <summary>
        /// The private setter means this list can be assigned only from inside the class. Outside
        /// code can only read it or change its contents.
        /// </summary>
        public List<short> CardTypes { get; private set; }

        [ColumnName("Date")]
        [PersianDateValidation]
        public string DateFormatted { get; set; }

        /// <summary>
        /// This is the parsed date beside DateFormatted. Nothing in this model sets one from the
        /// other.
        /// </summary>
        public PersianDateTime PersianDate { get; set; }

    }

    public class KardexEsthInIntervalReportModel : BaseReportModel
    {
        public string MmDate { get; set; }
    }

    public partial class DailyVacationMissionReportModel : BaseReportModel
    {
        public List<short> CardTypes { get; private set; }

        public bool ColumnFor { get; set; }

    }

    public class KardexEsthReportModel : BaseReportModel
    {
        /// <summary>
        /// The constructor is empty, so the properties keep their defaults apart from whatever the
        /// BaseReportModel constructor sets.
        /// </summary>
        public KardexEsthReportModel()
        {
        }
    }
}
