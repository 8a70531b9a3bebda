/*
 * Pairs the data-file adapters for one day with position information for the next day; both are
 * settable references left null until assigned.
 */
using System.Collections.Generic;

using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Singletons
{
    internal sealed class DayFileSet
    {
        #region ================================= Propery ==================================
        public List<DataFileAdapter>                        DataFileOfDay { get; set; }

        public CalculationDayPositionInfo                   NextDayPostion { get; set; }
        #endregion
    }
}
