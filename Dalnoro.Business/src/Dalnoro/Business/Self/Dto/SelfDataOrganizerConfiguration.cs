/*
 * Holds a set of load switches, seven booleans and two integers, all supplied through one
 * constructor and still writable afterward through public setters.
 */
namespace Dalnoro.Business.Self.Dto
{
    public class SelfDataOrganizerConfiguration
    {
        /// <summary>
        /// All eight parameters are positional and share only two types, so swapping two bool
        /// arguments such as loadDataFile and loadMorMam still compiles; callers must keep this
        /// order, which differs from the property order below.
        /// </summary>
        public SelfDataOrganizerConfiguration(bool loadCurrentState, int loadBeforeStartDate, int loadAfterEndDate, bool loadDataFile, bool loadMorMam, bool loadCalendar, bool loadEmployeeSelfRelatedData, bool loadOnlyInterval)
        {
            LoadCurrentState = loadCurrentState;
            LoadBeforeStartDate = loadBeforeStartDate;
            LoadAfterEndDate = loadAfterEndDate;
            LoadDataFile = loadDataFile;
            LoadMorMam = loadMorMam;
            LoadCalendar = loadCalendar;
            LoadEmployeeSelfRelatedData = loadEmployeeSelfRelatedData;
            LoadOnlyInterval = loadOnlyInterval;
        }

        public bool LoadCurrentState { get; set; }
        /// <summary>
        /// Plain int with no range check, so negative or zero values are stored as given.
        /// </summary>
        public int LoadBeforeStartDate { get; set; }
        public int LoadAfterEndDate { get; set; }
        public bool LoadCalendar { get; set; }
        public bool LoadDataFile { get; set; }
        public bool LoadMorMam { get; set; }
        public bool LoadEmployeeSelfRelatedData { get; set; }
        public bool LoadOnlyInterval { get; set; }
    }
}
