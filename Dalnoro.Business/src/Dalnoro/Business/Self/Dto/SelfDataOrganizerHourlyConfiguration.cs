/*
 * Holds the options for an hourly data-organizing step: boolean flags that choose which kinds of
 * data to load, and two integer offsets for before the start date and after the end date. The
 * constructor sets every property, and the public setters let callers change them afterwards.
 */
using Dalnoro.Common;

namespace Dalnoro.Business.Self.Dto
{
    public class SelfDataOrganizerHourlyConfiguration
    {
        /// <summary>
        /// The parameter order differs from the property order because loadDataFile and loadMorMam
        /// come before loadCalendar, so positional callers must follow this signature.
        /// </summary>
        public SelfDataOrganizerHourlyConfiguration(bool loadCurrentState, int loadBeforeStartDate, int loadAfterEndDate, bool loadDataFile, bool loadMorMam, bool loadCalendar, bool loadEmployeeSelfRelatedData)
        {
            LoadCurrentState = loadCurrentState;
            LoadBeforeStartDate = loadBeforeStartDate;
            LoadAfterEndDate = loadAfterEndDate;
            LoadDataFile = loadDataFile;
            LoadMorMam = loadMorMam;
            LoadCalendar = loadCalendar;
            LoadEmployeeSelfRelatedData = loadEmployeeSelfRelatedData;
        }
        public bool LoadCurrentState { get; set; }
        public int LoadBeforeStartDate { get; set; }
        public int LoadAfterEndDate { get; set; }
        public bool LoadCalendar { get; set; }
        public bool LoadDataFile { get; set; }
        public bool LoadMorMam { get; set; }
        public bool LoadEmployeeSelfRelatedData { get; set; }
    }

}
