using System.Collections.Generic;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web
{
    /// <summary>
    /// The pickers' lists of the site's enumerations, given as CardTypeSelectListItems gives the card
    /// types: Value is the member's number, Text its title from the site's resources (the member's
    /// WebExpositor resource id, else its name).
    /// </summary>
    public static partial class StaticAssets
    {
        public static List<SelectListItem> DayStatusEmployeeWorkProgramSelectListItems => ShortEnumSelectListItems<DayStatusEmployeeWorkProgramEnumeration>();

        public static List<SelectListItem> DataFileTypeSelectListItems => ShortEnumSelectListItems<DataFileTypeEnumeration>();

        /// <summary>The kinds of change to a data file that the change report selects (the flags 023's DataFileReports.GetChanges takes).</summary>
        public static List<SelectListItem> ReportDataFileModifyTypeSelectListItems => ShortEnumSelectListItems<ReportLogDataFileTypeEnumeration>();

        public static List<SelectListItem> GenderSelectListItems => ShortEnumSelectListItems<GenderEnumeration>();
    }
}
