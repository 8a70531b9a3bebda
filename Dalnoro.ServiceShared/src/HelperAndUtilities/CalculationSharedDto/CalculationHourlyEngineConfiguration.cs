/*
 * Bundles the switches that steer one run of the hourly calculation engine: what to load, whether
 * to calculate, and which results to save. The single constructor requires all twelve values at
 * once, so every caller must state each option explicitly. All properties stay publicly settable
 * after construction, so a run's configuration can still be changed before use.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class CalculationHourlyEngineConfiguration
    {
        /// <summary>
        /// Most of these parameters are adjacent bools matched only by position. A reordering here
        /// would still compile at positional call sites while silently changing their meaning, so
        /// named arguments are the safer call style.
        /// </summary>
        public CalculationHourlyEngineConfiguration(int loadAfterEndDate
            , bool loadMorMam
            , bool loadDataFile
            , bool doCalculationProcess
            , CalculationSaveProcessEumeration saveProcessType
            , bool doMonthlyDataSaveProcess
            , bool doDataFileSaveProcess
            , CalculationHourlyEngineOverwriteableConfiguration overwritableConfigs
            , bool excludeAllNotEmployeeFromResult
            , bool doDailyDataSaveProcess
            , CalculationLoadTypeEumeration loadType
            , bool loadOnlyInterval)
        {

            LoadAfterEndDate = loadAfterEndDate;
            LoadMorMam = loadMorMam;
            LoadDataFile = loadDataFile;
            DoCalculationProcess = doCalculationProcess;
            DoMonthlyDataSaveProcess = doMonthlyDataSaveProcess;
            DoDataFileSaveProcess = doDataFileSaveProcess;
            // The assignment order differs from the parameter order but has no effect, since each
            // line only copies one argument into its own property.
            SaveProcessType = saveProcessType;
            OverwritableConfigs = overwritableConfigs;
            ExcludeAllNotEmployeeFromResult = excludeAllNotEmployeeFromResult;
            DoDailyDataSaveProcess = doDailyDataSaveProcess;
            LoadType = loadType;
            LoadOnlyInterval = loadOnlyInterval;
        }

        public CalculationHourlyEngineOverwriteableConfiguration OverwritableConfigs { get; set; }
        /// <summary>
        /// Unlike the bool Load* switches, this is an int value rather than an on/off flag.
        /// </summary>
        public int LoadAfterEndDate { get; set; }
        public bool LoadMorMam { get; set; }
        public bool LoadDataFile { get; set; }
        public bool DoCalculationProcess { get; set; }
        public bool DoDailyDataSaveProcess { get; set; }
        public CalculationSaveProcessEumeration SaveProcessType { get; set; }
        public bool DoMonthlyDataSaveProcess { get; set; }
        public bool DoDataFileSaveProcess { get; set; }
        public bool ExcludeAllNotEmployeeFromResult { get; set; }
        /// <summary>
        /// LoadType and LoadOnlyInterval are kept independently, and nothing in this class checks
        /// that they agree.
        /// </summary>
        public CalculationLoadTypeEumeration LoadType { get; set; }
        public bool LoadOnlyInterval { get; set; }
    }
}
