/*
 * Holds the settings for an hourly calculation run as a plain settable object. The constructor
 * stores each of its twelve arguments unchanged in a matching property, one of which is a nested
 * object of nullable overrides. Nothing is validated or derived, so any property can be changed
 * after construction.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class NewCalculationHourlyEngineConfiguration
    {
        /// <summary>
        /// Each assignment is independent of the others, so their order does not matter.
        /// </summary>
        public NewCalculationHourlyEngineConfiguration(int loadAfterEndDate, bool loadMorMam, bool loadDataFile,
            bool doCalcuationProcess, CalculationSaveProcessEumeration saveProcessType, bool doMonthlyDataSaveProcess,
            bool doDataFileSaveProcess, NewCalculationHourlyEngineOverwriteableConfiguration overwritableConfigs,
            bool excludeAllNotEmployeeFromResult, bool doDailyDataSaveProcess, CalculationLoadTypeEumeration loadType,bool loadOnlyInterval)
        {
            LoadAfterEndDate = loadAfterEndDate;
            LoadMorMam = loadMorMam;
            LoadDataFile = loadDataFile;
            DoCalcuationProcess = doCalcuationProcess;
            DoMonthlyDataSaveProcess = doMonthlyDataSaveProcess;
            DoDataFileSaveProcess = doDataFileSaveProcess;
            SaveProcessType = saveProcessType;
            // The reference is kept as passed. A null argument leaves this property null, and
            // later changes to the passed object show through here.
            OverwritableConfigs = overwritableConfigs;
            ExcludeAllNotEmployeeFromResult = excludeAllNotEmployeeFromResult;
            DoDailyDataSaveProcess = doDailyDataSaveProcess;
            LoadType = loadType;
            LoadOnlyInterval = loadOnlyInterval;
        }

        public NewCalculationHourlyEngineOverwriteableConfiguration OverwritableConfigs { get; set; }
        /// <summary>
        /// Any int is accepted, including zero and negative values.
        /// </summary>
        public int LoadAfterEndDate { get; set; }

        public bool LoadMorMam { get; set; }

        public bool LoadDataFile { get; set; }

        public bool DoCalcuationProcess { get; set; }

        public bool DoDailyDataSaveProcess { get; set; }

        public CalculationSaveProcessEumeration SaveProcessType { get; set; }

        public bool DoMonthlyDataSaveProcess { get; set; }

        public bool DoDataFileSaveProcess { get; set; }

        public bool ExcludeAllNotEmployeeFromResult { get; set; }
        public CalculationLoadTypeEumeration LoadType { get; set; }
        public bool LoadOnlyInterval { get; set; }
    }
}
