/*
 * Gathers everything one employee view works with into a single object: the employee record, a
 * history id, image state, group titles, counts, month-spec data, a next-and-previous model, and
 * two history lists. A block of numbered Grp slots follows. Slots 1 to 5 each offer SelectListItem
 * options, while slots 10 and 11 carry a single string value instead.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using System.Web.Mvc;
using Support;

namespace Dalnoro.Web.Models
{
    public class EmployeeViewModel
    {
        public int HistoryId { get; set; }

        public EmployeeModel Employee { get; set; }

        /// <summary>
        /// The end date appears here as text and again as an integer in EndDateIntInNewModel;
        /// nothing in this class keeps the two in step.
        /// </summary>
        public string EndDateStringInNewModel { get; set; }

        public int EndDateIntInNewModel { get; set; }

        public string ImagePath { get; set; }

        public bool IsImageDeleted { get; set; }

        public bool IsNew { get; set; }

        public string OriginalGroupTitle { get; set; }

        public string CurrentGroupTitle { get; set; }

        /// <summary>
        /// The count likewise has a separate string form in TotalEmployeesCountString, set
        /// independently.
        /// </summary>
        public int TotalEmployeesCount { get; set; }

        public string TotalEmployeesCountString { get; set; }

        /// <summary>
        /// The attribute names this property ScrollingSorting, so anything reading it sees that
        /// name, not SortingType.
        /// </summary>
        [ColumnName("ScrollingSorting")]
        public int SortingType { get; set; }

        public EmployeeMonthSpecViewModel EmployeeMonthSpecs { get; set; }

        public EmployeeNextAndPreviousModel EmployeeNextAndPrevious { get; set; }

        public List<LogEmployeeInfoForEditModel> HistoryRecords { get; set; }

        public List<EmploymentHistoryModel> EmploymentHistoryRecords { get; set; }

        /// <summary>
        /// Grp1 through Grp5 each repeat the same triple: an active flag, a title and a list of
        /// options.
        /// </summary>
        public bool IsGrp1Active { get; set; }

        public string Grp1Title { get; set; }

        public List<SelectListItem> Grp1SelectListItems { get; set; }

        public bool IsGrp2Active { get; set; }

        public string Grp2Title { get; set; }

        public List<SelectListItem> Grp2SelectListItems { get; set; }

        public bool IsGrp3Active { get; set; }

        public string Grp3Title { get; set; }

        public List<SelectListItem> Grp3SelectListItems { get; set; }

        public bool IsGrp4Active { get; set; }

        public string Grp4Title { get; set; }

        public List<SelectListItem> Grp4SelectListItems { get; set; }

        public bool IsGrp5Active { get; set; }

        public string Grp5Title { get; set; }

        public List<SelectListItem> Grp5SelectListItems { get; set; }

        /// <summary>
        /// Grp10 and Grp11 keep the flag and title but hold one string value in place of an options
        /// list.
        /// </summary>
        public bool IsGrp10Active { get; set; }

        public string Grp10Title { get; set; }

        public string Grp10Value { get; set; }

        public bool IsGrp11Active { get; set; }

        public string Grp11Title { get; set; }

        public string Grp11Value { get; set; }
        public string P10 { get; set; }
        public string P11 { get; set; }
    }
}
