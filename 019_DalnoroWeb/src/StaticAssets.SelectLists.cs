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
        public static List<SelectListItem> DayStatusCalenSelectListItems => ShortEnumSelectListItems<DayStatusCalenEnumeration>();

        public static List<SelectListItem> DayStatusEmployeeWorkProgramSelectListItems => ShortEnumSelectListItems<DayStatusEmployeeWorkProgramEnumeration>();

        public static List<SelectListItem> AccessDomainSelectListItems => ShortEnumSelectListItems<AccessDomainEnumeration>();

        public static List<SelectListItem> AccessLevelsSelectListItems => ShortEnumSelectListItems<AccessLevelEnumeration>();

        public static List<SelectListItem> AccessTimeSelectListItems => ShortEnumSelectListItems<AccessTimeEnumeration>();

        public static List<SelectListItem> AllProducersSelectListItems => ShortEnumSelectListItems<ProducerEnumeration>();

        public static List<SelectListItem> DeviceConnectionTypeSelectListItems => ShortEnumSelectListItems<ConnectionTypeEnumeration>();

        public static List<SelectListItem> ClockPrivilegeSelectListItems => ShortEnumSelectListItems<ClockPrivilegeEnumeration>();

        public static List<SelectListItem> DataFileTypeSelectListItems => ShortEnumSelectListItems<DataFileTypeEnumeration>();

        public static List<SelectListItem> FloatingTypeSelectListItem => ShortEnumSelectListItems<FloatingTypeEnumeration>();

        public static List<SelectListItem> GenderSelectListItems => ShortEnumSelectListItems<GenderEnumeration>();
    }
}
