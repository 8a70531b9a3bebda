/*
 * Carries the options for one calculation engine run: day counts to load around the interval, load
 * switches, a process switch, save switches with a save type, a load type, and a nested set of
 * three-state overrides. The constructor takes every value positionally and copies each into its
 * property. All setters stay public, so a caller may change any option after construction.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
   public class NewCalculationEngineConfiguration
    {
        /// <summary>
        /// Arguments are positional, and their order differs from the property order below, with
        /// saveProcessType between doCalcuationProcess and userValueForSave. Reordering parameters
        /// silently shifts values between same-typed bool arguments at every call site.
        /// </summary>
        public NewCalculationEngineConfiguration(int loadBeforeStartDate ,int loadAfterEndDate , bool applyHandwork ,bool applyFullWork ,bool calulateEndDateRemainKardex,bool loadMorMam,bool loadOver,
         bool loadOverTime ,bool loadDataFile ,bool loadEmpYearSpecs ,bool doCalcuationProcess , CalculationSaveProcessEumeration saveProcessType ,bool userValueForSave
            ,bool doDailyDataSaveProcess ,bool doMonthlyDataSaveProcess ,bool doMorMamSaveProcess ,bool doDataFileSaveProcess, bool loadMonthZaAndBim,
            NewCalculationEngineOverwriteableConfiguration overwriteableConfig,bool excludeAllNotEmployeeFromResult,CalculationLoadTypeEumeration loadType,bool loadOnlyInterval)
        {
            // Both day counts are stored without range checks, so zero or negative values pass
            // through unchanged.
            LoadBeforeStartDate = loadBeforeStartDate;
            LoadAfterEndDate = loadAfterEndDate;
            ApplyHandwork = applyHandwork;
            ApplyFullWork = applyFullWork;
            CalulateEndDateRemainKardex = calulateEndDateRemainKardex;
            LoadMorMam = loadMorMam;
            LoadOver = loadOver;
            LoadOverTime = loadOverTime;
            LoadDataFile = loadDataFile;
            LoadEmpYearSpecs = loadEmpYearSpecs;
            DoCalcuationProcess = doCalcuationProcess;
            DoDailyDataSaveProcess = doDailyDataSaveProcess;
            DoMonthlyDataSaveProcess = doMonthlyDataSaveProcess;
            DoMorMamSaveProcess = doMorMamSaveProcess;
            DoDataFileSaveProcess = doDataFileSaveProcess;
            // The override object is stored by reference, not copied, and may be null; later edits
            // made through the caller's reference show up here.
            OverwriteableConfig = overwriteableConfig;
            SaveProcessType = saveProcessType;
            // The userValueForSave argument lands in UserValueForSaveKardex.
            UserValueForSaveKardex = userValueForSave;
            LoadMonthZaAndBim = loadMonthZaAndBim;
            ExcludeAllNotEmployeeFromResult = excludeAllNotEmployeeFromResult;
            LoadType = loadType;
            LoadOnlyInterval = loadOnlyInterval;

        }
        public bool LoadMonthZaAndBim { get; set; }
        public int LoadBeforeStartDate { get; set; }
        public int LoadAfterEndDate { get; set; }
        public bool ApplyHandwork { get; set; }
        public bool ApplyFullWork { get; set; }
        public bool CalulateEndDateRemainKardex { get; set; }
        public bool LoadMorMam { get; set; }
        public bool LoadOver { get; set; }
        public bool LoadOverTime { get; set; }
        public bool LoadDataFile { get; set; }
        public bool LoadEmpYearSpecs { get; set; }
        public bool DoCalcuationProcess { get; set; }
        public CalculationSaveProcessEumeration SaveProcessType { get; set; }
        public bool UserValueForSaveKardex { get; set; }
        public bool DoDailyDataSaveProcess { get; set; }
        public bool DoMonthlyDataSaveProcess { get; set; }
        public bool DoMorMamSaveProcess { get; set; }
        public bool DoDataFileSaveProcess { get; set; }
        public NewCalculationEngineOverwriteableConfiguration OverwriteableConfig { get; set; }
        public bool ExcludeAllNotEmployeeFromResult { get; set; }
        public CalculationLoadTypeEumeration LoadType { get; set; }
        public bool LoadOnlyInterval { get; set; }
    }
   /// <summary>
   /// Has the same three nullable flags as CalculationEngineOverwriteableConfiguration but is a
   /// separate type, so an instance of one cannot be assigned where the other is expected.
   /// </summary>
   public class NewCalculationEngineOverwriteableConfiguration
    {
        public NewCalculationEngineOverwriteableConfiguration()
        {

        }
        public bool? ParamFIleMonthlyBreakfastFromEz { get; set; }
        public bool? ParamFIleMonthlyLunchFromEz { get; set; }
        public bool? ParamFIleMonthlyDinnerFromEz { get; set; }
    }
}
