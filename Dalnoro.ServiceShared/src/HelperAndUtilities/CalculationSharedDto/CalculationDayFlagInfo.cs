/*
 * Holds one Persian calendar date together with the calculation process flags recorded for that
 * day.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// Plain data holder with no logic; Flags stays null until assigned, since no constructor fills
    /// it.
    /// </summary>
    public class CalculationDayFlagInfo
    {
        #region Public

        /// <summary>
        /// تاریخ
        /// </summary>
        public PersianDateTime Date { get; set; }

        /// <summary>
        /// پرچم ها
        /// </summary>
        public CalculationProcessFlags[] Flags { get; set; }

        #endregion
    }
}
