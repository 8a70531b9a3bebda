/*
 * Holds process-wide settings for the service in static state of two kinds. License and product
 * values (software type, lock data, customer, counts, enabled applications and services) sit in
 * plain fields. Other code assigns them through setters that do no checks, and they are read back
 * unchanged. Operational settings such as command timeouts, logging switches and tolerances are
 * read lazily from the application configuration through ConfigurationHelper on first access and
 * then kept in nullable backing fields. Later edits to the configuration are therefore not seen
 * until the process restarts. HasWorkflow and HasSelf derive from ValidApplication, so they follow
 * whatever was last assigned to it.
 */
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;

namespace Dalnoro.ServiceShared
{
    public static class DalnoroSettingAndConfigurationManager
    {
        /// <summary>
        /// License and product state: every field keeps its type's default (false, zero, null, or
        /// the enum's zero value) until some caller assigns it through the matching property.
        /// </summary>
        private static SoftwareTypeEnumeration _TypeOfSoftware;
        private static bool _IsMultiBranch;
        private static LockTypeEnumeration _LockTypeEnum;
        private static string _CustomerName;
        private static int _SerialNumber;
        private static int _CustomerNumber;
        private static PersianDateTime _CodingDate;
        private static EmployeeCountEnumeration _MaxEmployeeCountForDalnoro;
        private static MobileUserCountEnumeration _MaxMobileUserCount;
        private static ApplicationEnum _ValidApplication;
        private static long _SoftwareLockValue;
        private static bool _HasNonCorp;
        private static bool _IsAutoCalcActive;
        private static AdditionalServiceEnumeration _AdditionalServiceActivated;
        private static string _ServiceVersion;
        private static bool _IsAdvanceProductActive;
        /// <summary>
        /// Caches for configuration-backed settings: null means the setting has not been read yet,
        /// and the first getter call fills the field.
        /// </summary>
        private static int? _CommandTimeout;
        private static int? _CommandTimeoutForLongOperation;
        private static int? _CommandTimeoutForVeryLongOperation;
        private static string _LockCheckIp;
        private static string _ShortMessageBaseAddress;
        private static bool? _LogLiveModuleInfo;
        private static bool? _ConvertMode;
        private static bool? _LogEngineTime;
        private static bool? _LogSystemData;
        private static bool? _OperationOnLogEmployeeIsBaseOnCalMonth;
        private static bool? _PayKasrOfViolatedMorMamInPermittedIntervals;
        private static byte? _ShiftTermTolerance;
        private static bool? _IsMaintainActive;
        private static bool? _IsZaltaVelConnected;

        /// <summary>
        /// Pass-through accessors over the fields above; because the storage is static, a setter
        /// replaces the value for every caller in the process.
        /// </summary>
        public static SoftwareTypeEnumeration TypeOfSoftware { get => _TypeOfSoftware; set => _TypeOfSoftware = value; }
        public static bool IsMultiBranch { get => _IsMultiBranch; set => _IsMultiBranch = value; }
        public static LockTypeEnumeration LockTypeEnum { get => _LockTypeEnum; set => _LockTypeEnum = value; }
        public static string CustomerName { get => _CustomerName; set => _CustomerName = value; }
        public static int SerialNumber { get => _SerialNumber; set => _SerialNumber = value; }
        public static int CustomerNumber { get => _CustomerNumber; set => _CustomerNumber = value; }
        public static PersianDateTime CodingDate { get => _CodingDate; set => _CodingDate = value; }
        public static EmployeeCountEnumeration MaxEmployeeCountForDalnoro { get => _MaxEmployeeCountForDalnoro; set => _MaxEmployeeCountForDalnoro = value; }
        public static MobileUserCountEnumeration MaxMobileUserCount { get => _MaxMobileUserCount; set => _MaxMobileUserCount = value; }
        public static ApplicationEnum ValidApplication { get => _ValidApplication; set => _ValidApplication = value; }
        public static long SoftwareLockValue { get => _SoftwareLockValue; set => _SoftwareLockValue = value; }
        public static bool HasNonCorp { get => _HasNonCorp; set => _HasNonCorp = value; }
        public static bool IsAutoCalcActive { get => _IsAutoCalcActive; set => _IsAutoCalcActive = value; }
        /// <summary>
        /// True for Rah or Full. With ValidApplication set to Full this returns true while HasSelf
        /// returns false, because HasSelf matches Self alone.
        /// </summary>
        public static bool HasWorkflow { get => ((ValidApplication) == ApplicationEnum.Rah) || ValidApplication == ApplicationEnum.Full; }
        public static bool HasSelf { get => (ValidApplication == ApplicationEnum.Self); }
        /// <summary>
        /// The applications of the basic edition (the web and windows Dalnoro, no workflow or self),
        /// which the service's fixed default settings take.
        /// </summary>
        public static ApplicationEnum ApplicationDefualtSetting()
        {
            return ApplicationEnum.WebAndWindowsDalnoro;
        }
        public static AdditionalServiceEnumeration AdditionalServiceActivated { get => _AdditionalServiceActivated; set => _AdditionalServiceActivated = value; }
        public static string ServiceVersion { get => _ServiceVersion; set => _ServiceVersion = value; }
        public static bool IsAdvanceProductActive { get => _IsAdvanceProductActive; set => _IsAdvanceProductActive = value; }
        /// <summary>
        /// The first get reads the integer setting from configuration and stores it, so every later
        /// get returns that stored number without touching configuration again. The two
        /// longer-operation timeouts below follow the same pattern with their own keys.
        /// </summary>
        public static int CommandTimeout
        {
            get
            {
                if (_CommandTimeout == null)
                    _CommandTimeout = ConfigurationHelper.GetApplicationSettingValue<int>("CommandTimeout");
                return _CommandTimeout.Value;
            }
        }
        public static int CommandTimeoutForLongOperation
        {
            get
            {
                if (_CommandTimeoutForLongOperation == null)
                    _CommandTimeoutForLongOperation = ConfigurationHelper.GetApplicationSettingValue<int>("CommandTimeoutForLongOperation");
                return _CommandTimeoutForLongOperation.Value;
            }
        }

        public static int CommandTimeoutForVeryLongOperation
        {
            get
            {
                if (_CommandTimeoutForVeryLongOperation == null)
                    _CommandTimeoutForVeryLongOperation = ConfigurationHelper.GetApplicationSettingValue<int>("CommandTimeoutForVeryLongOperation");
                return _CommandTimeoutForVeryLongOperation.Value;
            }
        }

        public static string LockCheckIp
        {
            get
            {
                // Only a non-null result is effectively cached: if configuration yields null, the
                // field stays null and the setting is read again on each later access.
                if (_LockCheckIp == null)
                    _LockCheckIp = ConfigurationHelper.GetApplicationSettingValue<string>("LockCheckIp");
                return _LockCheckIp;
            }
        }

        public static string ShortMessageBaseAddress
        {
            get
            {
                if (_ShortMessageBaseAddress == null)
                    _ShortMessageBaseAddress = ConfigurationHelper.GetApplicationSettingValue<string>("ShortMessageBaseAddress");
                return _ShortMessageBaseAddress;
            }
        }

        public static bool LogLiveModuleInfo
        {
            get
            {
                // The key string is spelled differently from the property name, so the
                // configuration entry must match the key exactly as written here.
                if (_LogLiveModuleInfo == null)
                    _LogLiveModuleInfo = ConfigurationHelper.GetApplicationSettingValue<bool>("LogLiveMaduleInfo");
                return _LogLiveModuleInfo.Value;
            }
        }

        public static bool ConvertMode
        {
            get
            {
                if (_ConvertMode == null)
                    _ConvertMode = ConfigurationHelper.GetApplicationSettingValue<bool>("ConvertMode");
                return _ConvertMode.Value;
            }
        }


        public static bool LogEngineTime
        {
            get
            {
                if (_LogEngineTime == null)
                    _LogEngineTime = ConfigurationHelper.GetApplicationSettingValue<bool>("LogEnginTime");
                return _LogEngineTime.Value;
            }
        }

        public static bool LogSystemData
        {
            get
            {
                if (_LogSystemData == null)
                    _LogSystemData = ConfigurationHelper.GetApplicationSettingValue<bool>("LogSystemData");
                return _LogSystemData.Value;
            }
        }

        public static bool OperationOnLogEmployeeIsBaseOnCalMonth
        {
            get
            {
                if (_OperationOnLogEmployeeIsBaseOnCalMonth == null)
                    _OperationOnLogEmployeeIsBaseOnCalMonth = ConfigurationHelper.GetApplicationSettingValue<bool>("OperationOnLogEmployeeIsBaseOnCalMonth");
                return _OperationOnLogEmployeeIsBaseOnCalMonth.Value;
            }
        }

        public static bool PayKasrOfViolatedMorMamInPermittedIntervals
        {
            get
            {
                // Read under the short key PKOVMIPI rather than the property name, and cached once
                // like the other switches.
                if (_PayKasrOfViolatedMorMamInPermittedIntervals == null)
                    _PayKasrOfViolatedMorMamInPermittedIntervals = ConfigurationHelper.GetApplicationSettingValue<bool>("PKOVMIPI");
                return _PayKasrOfViolatedMorMamInPermittedIntervals.Value;
            }
        }

        public static byte ShiftTermTolerance
        {
            get
            {
                // Validated only once, on first read: the configured byte is checked against the
                // bounds in Constants before it is cached, so later gets skip the checks.
                if (_ShiftTermTolerance == null)
                {
                    _ShiftTermTolerance = ConfigurationHelper.GetApplicationSettingValue<byte>("SST");
                    int? configuredTolerance = _ShiftTermTolerance;
                    // A value below the minimum is replaced by the default tolerance rather than
                    // raised to the minimum, while a value above the maximum is lowered to the
                    // maximum itself; anything in range is kept as configured. For illustration,
                    // if the minimum were 5, the default 10 and the maximum 60, a configured 2
                    // would become 10, 90 would become 60 and 30 would stay 30.
                    if (configuredTolerance < Constants.MinShiftTermTolerance)
                        _ShiftTermTolerance = (byte)Constants.DefaultShiftTermTolerance;
                    else
                        if (configuredTolerance > Constants.MaxValidShiftTermTolerance)
                        _ShiftTermTolerance = (byte)Constants.MaxValidShiftTermTolerance;
                }
                return _ShiftTermTolerance.Value;
            }
        }

        public static bool IsMaintainActive
        {
            get
            {
                if (_IsMaintainActive == null)
                    _IsMaintainActive = ConfigurationHelper.GetApplicationSettingValue<bool>("MA");
                return _IsMaintainActive.Value;
            }
        }

        public static bool IsZaltaVelConnected
        {
            get
            {
                // Until the setter runs, the first get reads the IPKC key and caches the result.
                if (_IsZaltaVelConnected == null)
                    _IsZaltaVelConnected = ConfigurationHelper.GetApplicationSettingValue<bool>("IPKC");
                return _IsZaltaVelConnected.Value;
            }
            // An assigned bool is stored as a non-null value, so it overrides configuration. If it
            // is set before the first get, the configuration is never read; if set after, it
            // replaces the cached value.
            set
            {
                _IsZaltaVelConnected = value;
            }
        }
    }
}
