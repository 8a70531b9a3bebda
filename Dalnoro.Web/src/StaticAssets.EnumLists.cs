using System.Collections.Generic;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web
{
    /// <summary>
    /// The lookup lists the device and user pages bind and read titles from, given as
    /// CardTypeSelectListItems gives the card types: Value is the member's number, Text its title.
    /// </summary>
    public static partial class StaticAssets
    {
        /// <summary>The device producers; Value is the producer number a product's ProducerNo holds.</summary>
        public static List<SelectListItem> AllProducersSelectListItems
        {
            get { return ShortEnumSelectListItems<ProducerEnumeration>(); }
        }

        /// <summary>The ways a device is reached; Value is the number a device's ConnectionType holds.</summary>
        public static List<SelectListItem> DeviceConnectionTypeSelectListItems
        {
            get { return ShortEnumSelectListItems<ConnectionTypeEnumeration>(); }
        }

        /// <summary>The privileges an employee can hold on a clock.</summary>
        public static List<SelectListItem> ClockPrivilegeSelectListItems
        {
            get { return ShortEnumSelectListItems<ClockPrivilegeEnumeration>(); }
        }

        /// <summary>The floating (jobran) kinds of an employee's working time.</summary>
        public static List<SelectListItem> FloatingTypeSelectListItem
        {
            get { return ShortEnumSelectListItems<FloatingTypeEnumeration>(); }
        }

        /// <summary>A user's access domains.</summary>
        public static List<SelectListItem> AccessDomainSelectListItems
        {
            get { return ShortEnumSelectListItems<AccessDomainEnumeration>(); }
        }

        /// <summary>A user's access levels on a function.</summary>
        public static List<SelectListItem> AccessLevelsSelectListItems
        {
            get { return ShortEnumSelectListItems<AccessLevelEnumeration>(); }
        }

        /// <summary>When a user may sign in.</summary>
        public static List<SelectListItem> AccessTimeSelectListItems
        {
            get { return ShortEnumSelectListItems<AccessTimeEnumeration>(); }
        }
    }
}
