/*
 * Holds data for the overs limitation page. The management model bundles the grid view, its
 * filtering string, changes sent back as a JSON string, and one EmployeeOversLimitationModel for
 * all employees. OversLimitationModel is a per-employee row keyed by EmpNo.
 */
using Support;
using Dalnoro.SharedConcepts;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace Dalnoro.Web.Models
{
    public class OversLimitationEmployeesManagementModel
    {
        #region properties

        public string ChangedDataInJsonFormat { get; set; }

        public string GridViewFilteringString { get; set; }

        public EmployeeOversLimitationModel EmployeeOversLimitationForAll { get; set; }

        public MdsKnockoutGridViewModel GridViewModel { get; set; }

        #endregion
    }

    public class OversLimitationModel
    {
        public int EmpNo { get; set; }

        /// <summary>
        /// Every limit here is kept as a preformatted string, not a numeric time value.
        /// </summary>
        public string PrevBnOverFormatted { get; set; }

        public string AfterBnOverFormatted { get; set; }

        public string BainBnOverFormatted { get; set; }

        public string HolidayBnOverFormatted { get; set; }

        public string MinHolidOverFormatted { get; set; }

        public string MaxHolidOverFormatted { get; set; }

        public string MaxDayOverFormatted { get; set; }
    }
}
