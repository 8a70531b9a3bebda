/*
 * Data holders for web pages: the cartable filter, the weekly shift table, official clock change
 * times and operational card management. They contain no logic. Four of them carry a knockout grid
 * model beside their own filter or selection values. Several pass values as strings that need
 * parsing, such as JSON text or numeric ids.
 */
using System.Collections.Generic;
using Dalnoro.SharedConcepts;
using System;
using Support;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;


namespace Dalnoro.Web.Models
{
    public class CartableViewModel
    {
        /// <summary>
        /// Each entry pairs a short key with a display label, while CardTypeId is a string, so
        /// matching a selection against these keys needs a conversion.
        /// </summary>
        public List<KeyValuePair<short, string>> CardTypes { get; set; }
        public List<KeyValuePair<short, string>> Sections { get; set; }
        public DateTime FromDate { get; set; }
        /// <summary>
        /// The PersianDateValidation attribute checks this text during model validation; nothing
        /// here keeps it in step with FromDate.
        /// </summary>
        [PersianDateValidation] public string FromDateString { get; set; }
        public string Requester { get; set; }
        public string SectionId { get; set; }
        public string CardTypeId { get; set; }
        public string DailyHourly { get; set; }
        public int RequestsReviewed { get; set; }
        public Dalnoro.Web.Models.MdsKnockoutGridViewModel GridViewModel { get; set; }
    }


    public class WeeklyTimeShiftViewModel
    {
        public Dalnoro.Web.Models.MdsKnockoutGridViewModel GridViewModel { get; set; }
        public int Year { get; set; }
        public int Week { get; set; }
        public List<object> Days { get; set; }

        /// <summary>
        /// The selected sections are held as JSON text rather than a list, so readers must parse it
        /// before use.
        /// </summary>
        public string SelectedSectionNumbersInJsonFormat { get; set; }
        public bool ViewOnlyMode { get; set; }
        public List<CardNameValueModel> AllBranchCards { get; set; }
        public List<ShiftSummaryInformationModel> AllShifts { get; set; }
        public string ShiftsChanging { get; set; }
    }

    public class WeeklyTimeShiftSaveModel
    {
        public int EmpNo { get; set; }
        public short ShiftNumber { get; set; }
        public short WorkProgram { get; set; }
        /// <summary>
        /// The date is held as an int rather than a DateTime, so readers and writers must agree on
        /// how it is encoded.
        /// </summary>
        public int Date { get; set; }
    }
    public class OfficialClockChangeTimesViewModel
    {
        public int DeviceNumber { get; set; }
        public bool TheTimesOfTheOfficialClockChangeWillBeDisabled { get; set; }
        public Dalnoro.Web.Models.MdsKnockoutGridViewModel DevicesGridViewModel { get; set; }
    }
    public class OperationalCardsManagementModel
    {
        /// <summary>
        /// Edited rows arrive as a single JSON string and must be deserialised before use.
        /// </summary>
        public string ChangedDataInJsonFormat { get; set; }
        public int DeviceNumber { get; set; }
        public bool HasAnyDevices { get; set; }
        public Dalnoro.Web.Models.MdsKnockoutGridViewModel GridViewModel { get; set; }
    }
    public class OperationalCard
    {
        /// <summary>
        /// The key is typed by the shared device key enumeration.
        /// </summary>
        public DalnoroDefinitions.DeviceKeyEnumeration DeviceKey { get; set; }

        public int CardNo
        {
            get; set;
        }

        public bool Active
        {
            get; set;
        }

        public bool PasswordKey
        {
            get; set;
        }
        public bool PasswordCard
        {
            get; set;
        }
    }
}
