/*
 * Serializable record holding remaining and saved time as integers, each paired with a formatted
 * string, plus a changed flag.
 */
using System;
using Support;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class KardexRecordModel : MorMamModel
    {
        /// <summary>
        /// The attribute ties this text to RemainTime through SourcePropertyName, and
        /// SaveTimeFormatted below uses the same settings for SaveTime.
        /// </summary>
        [TimeSpanValidation(RemoveLeftZeroes = true,
        NegativeAbility = true, IsTotalMinutes = true, SourcePropertyName = "RemainTime",
        DigitNumber = 4)]
        public string RemainTimeFormatted { get; set; }

        public int RemainTime { get; set; }

        [TimeSpanValidation(RemoveLeftZeroes = true,
         NegativeAbility = true, IsTotalMinutes = true, SourcePropertyName = "SaveTime"
         , DigitNumber = 4)]
        public string SaveTimeFormatted { get; set; }

        public int SaveTime { get; set; }

        public bool IsChanged { get; set; }

    }
}
