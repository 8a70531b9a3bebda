/*
 * Holds a main date and a formatted date, a filter string, and maximum and minimum times kept both
 * as text and as minute counts, plus a JSON string and a grid model. EstehSaveJsonFormat pairs an
 * employee number with a formatted time.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using Support;

namespace Dalnoro.Web.Models
{
    public class EstehSaveViewModel
    {
        public EstehSaveViewModel()
        {
        }

        public string MMDateMainFormatted { get; set; }

        [ColumnName("M_M_Date")]
        public string MMDateFormatted { get; set; }

        public string GridViewFilteringString { get; set; }

        /// <summary>
        /// The default "99999:00" has five digits before the colon, matching DigitNumber = 5.
        /// </summary>
        [SettingMetadata(DefaultValue = "99999:00")]
        [TimeSpanValidation(DigitNumber = 5, NegativeAbility = true)]
        public string MaxTimeFormatted { get; set; }

        /// <summary>
        /// Nothing here derives this from MaxTimeFormatted; whoever fills the model must keep the
        /// text and minute values in step, and likewise for the minimum pair.
        /// </summary>
        public int MaxTimeTotalMinutes { get; set; }

        [SettingMetadata(DefaultValue = "-9999:00")]
        [TimeSpanValidation(DigitNumber = 5, NegativeAbility = true)]
        public string MinTimeFormatted { get; set; }

        public int MinTimeTotalMinutes { get; set; }

        public string EstehSaveInJsonFormat { get; set; }

        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }

    public class EstehSaveJsonFormat
    {
        public int EmpNo { get; set; }

        public string TimeFormatted { get; set; }
    }
}
