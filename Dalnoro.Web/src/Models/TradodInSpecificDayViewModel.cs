/*
 * Holds the search criteria, lookup lists and change strings for the Tradod-in-a-specific-day
 * page, along with its grid.
 */
using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    public class TradodInSpecificDayViewModel
    {
        #region Search Criteria
        /// <summary>
        /// The date is carried three ways, as two strings and an int, and nothing in this type
        /// keeps them in step.
        /// </summary>
        public string PersianDate { get; set; }
        public string PersianDate1 { get; set; }
        public int PersianIntDate { get; set; }
        public bool DailyOverType { get; set; }
        public short DailyOverShowType { get; set; }

        public List<CardNameValueModel> AllBranchCards { get; set; }
        public List<ShiftSummaryInformationModel> AllShifts { get; set; }
        /// <summary>
        /// Each group is a pair with a short key and a string value.
        /// </summary>
        public List<System.Collections.Generic.KeyValuePair<short, string>> AllGroups { get; set; }

        public string TradodTimesChanging { get; set; }
        public string MorMamChanging { get; set; }
        public string ShiftsChanging { get; set; }
        public string OversChanging { get; set; }

        /// <summary>
        /// ViewOnlyMode is a plain flag; this type does not enforce it.
        /// </summary>
        public bool ViewOnlyMode { get; set; }
        #endregion
        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }
}
