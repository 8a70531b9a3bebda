/*
 * Carries the settings for a calculation run: two integers named for loading before the start date
 * and after the end date, a set of bool flags named for loading and saving steps, a save process
 * type, a load type and a nested overwriteable settings object. The constructor takes every value
 * positionally and writes each one through its public property, so a new instance is fully
 * populated. Every property keeps a public setter, so any value can be changed after construction.
 * Nothing here validates a value or checks one setting against another.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class CalculationEngineConfiguration
    {
        /// <summary>
        /// Each backing field is written only through its same-named property, except
        /// _userValueForSave, whose property is UserValueForSaveKardex.
        /// </summary>
        bool _loadMonthZaAndBim;
        int _loadBeforeStartDate;
        int _loadAfterEndDate;
        bool _applyHandwork;
        bool _applyFullWork;
        bool _calulateEndDateRemainKardex;
        bool _loadMorMam;
        bool _loadOver;
        bool _loadOverTime;
        bool _loadDataFile;
        bool _loadEmpYearSpecs;
        bool _doCalcuationProcess;
        CalculationSaveProcessEumeration _saveProcessType;
        bool _userValueForSave;
        bool _doDailyDataSaveProcess;
        bool _doMonthlyDataSaveProcess;
        bool _doMorMamSaveProcess;
        bool _doDataFileSaveProcess;
        /// <summary>
        /// Stored exactly as passed, with no check.
        /// </summary>
        CalculationEngineOverwriteableConfiguration _overwriteableConfig;
        bool _excludeAllNotEmployeeFromResult;
        CalculationLoadTypeEumeration _loadType;
        bool _loadOnlyInterval;


        /// <summary>
        /// The parameter order differs from the field order: loadMonthZaAndBim comes after the save
        /// flags near the end, and saveProcessType sits between doCalcuationProcess and
        /// userValueForSave. With twenty-two positional arguments, most of them bool, a call that
        /// swaps two neighbouring flags still compiles, so named arguments keep calls readable.
        /// </summary>
        public CalculationEngineConfiguration(
            int loadBeforeStartDate,
            int loadAfterEndDate,
            bool applyHandwork,
            bool applyFullWork,
            bool calulateEndDateRemainKardex,
            bool loadMorMam,
            bool loadOver,
            bool loadOverTime,
            bool loadDataFile,
            bool loadEmpYearSpecs,
            bool doCalcuationProcess,
            CalculationSaveProcessEumeration saveProcessType,
            bool userValueForSave,
            bool doDailyDataSaveProcess,
            bool doMonthlyDataSaveProcess,
            bool doMorMamSaveProcess,
            bool doDataFileSaveProcess,            
            bool loadMonthZaAndBim,
            CalculationEngineOverwriteableConfiguration overwriteableConfig,
            bool excludeAllNotEmployeeFromResult,
            CalculationLoadTypeEumeration loadType,
            bool loadOnlyInterval
            )
        {
            // Assignments go through the properties rather than the fields, so any logic later
            // added to a setter also runs at construction; their order has no effect because no
            // setter reads another property.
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
            OverwriteableConfig = overwriteableConfig;
            SaveProcessType = saveProcessType;
            // The userValueForSave parameter is stored in UserValueForSaveKardex, whose name
            // differs from the parameter's.
            UserValueForSaveKardex = userValueForSave;
            LoadMonthZaAndBim = loadMonthZaAndBim;
            ExcludeAllNotEmployeeFromResult = excludeAllNotEmployeeFromResult;
            LoadType = loadType;
            LoadOnlyInterval = loadOnlyInterval;
        }

        public bool LoadMonthZaAndBim
        {
            get { return _loadMonthZaAndBim; }
            set { _loadMonthZaAndBim = value; }
        }

        /// <summary>
        /// There is no range check, so negative or zero values are stored as given.
        /// </summary>
        public int LoadBeforeStartDate
        {
            get { return _loadBeforeStartDate; }
            set { _loadBeforeStartDate = value; }
        }

        public int LoadAfterEndDate
        {
            get { return _loadAfterEndDate; }
            set { _loadAfterEndDate = value; }
        }

        public bool ApplyHandwork
        {
            get { return _applyHandwork; }
            set { _applyHandwork = value; }
        }

        public bool ApplyFullWork
        {
            get { return _applyFullWork; }
            set { _applyFullWork = value; }
        }

        public bool CalulateEndDateRemainKardex
        {
            get { return _calulateEndDateRemainKardex; }
            set { _calulateEndDateRemainKardex = value; }
        }

        public bool LoadMorMam
        {
            get { return _loadMorMam; }
            set { _loadMorMam = value; }
        }

        public bool LoadOver
        {
            get { return _loadOver; }
            set { _loadOver = value; }
        }

        public bool LoadOverTime
        {
            get { return _loadOverTime; }
            set { _loadOverTime = value; }
        }

        public bool LoadDataFile
        {
            get { return _loadDataFile; }
            set { _loadDataFile = value; }
        }

        public bool LoadEmpYearSpecs
        {
            get { return _loadEmpYearSpecs; }
            set { _loadEmpYearSpecs = value; }
        }

        public bool DoCalcuationProcess
        {
            get { return _doCalcuationProcess; }
            set { _doCalcuationProcess = value; }
        }

        /// <summary>
        /// Enum values are stored without checking that they name a defined member, since C# allows
        /// any underlying integer to be cast to an enum.
        /// </summary>
        public CalculationSaveProcessEumeration SaveProcessType
        {
            get { return _saveProcessType; }
            set { _saveProcessType = value; }
        }

        public bool UserValueForSaveKardex
        {
            get { return _userValueForSave; }
            set { _userValueForSave = value; }
        }

        public bool DoDailyDataSaveProcess
        {
            get { return _doDailyDataSaveProcess; }
            set { _doDailyDataSaveProcess = value; }
        }

        public bool DoMonthlyDataSaveProcess
        {
            get { return _doMonthlyDataSaveProcess; }
            set { _doMonthlyDataSaveProcess = value; }
        }

        public bool DoMorMamSaveProcess
        {
            get { return _doMorMamSaveProcess; }
            set { _doMorMamSaveProcess = value; }
        }

        public bool DoDataFileSaveProcess
        {
            get { return _doDataFileSaveProcess; }
            set { _doDataFileSaveProcess = value; }
        }

        /// <summary>
        /// The setter only stores the value, with no validation or change notification.
        /// </summary>
        public CalculationEngineOverwriteableConfiguration OverwriteableConfig
        {
            get { return _overwriteableConfig; }
            set
            {
                _overwriteableConfig = value;
            }
        }

        public bool ExcludeAllNotEmployeeFromResult
        {
            get { return _excludeAllNotEmployeeFromResult; }
            set { _excludeAllNotEmployeeFromResult = value; }
        }

        public CalculationLoadTypeEumeration LoadType
        {
            get { return _loadType; }
            set { _loadType = value; }
        }

        public bool LoadOnlyInterval
        {
            get { return _loadOnlyInterval; }
            set { _loadOnlyInterval = value; }
        }
    }
}
