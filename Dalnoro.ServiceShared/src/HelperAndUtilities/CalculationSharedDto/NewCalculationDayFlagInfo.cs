/*
 * Pairs one day with the calculation process flags recorded for it; both properties are plain
 * settable data.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    using System;

    using MD.PersianDateTime;

    using Dalnoro.SharedConcepts.DalnoroDefinitions;


    public class NewCalculationDayFlagInfo
    {
        public PersianDateTime Date { get; set; }

        public CalculationProcessFlags[] Flags { get; set; }
    }
}
