/*
 * A Windows service that, on start, fills the shared static settings in
 * DalnoroSettingAndConfigurationManager from a packed licence string, then opens WCF service hosts
 * chosen by those settings, logs the resulting configuration and starts three cache updaters on
 * one shared scheduler. The host fields are the state shared between OnStart and OnStop: OnStart
 * creates and opens them, and OnStop closes the ones it checks that are still open, then stops the
 * updaters. SetProtection must run before any host is chosen, because the flags that gate the
 * optional hosts are assigned there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Linq;
using System.ServiceModel;
using System.ServiceProcess;
using System.Text;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using Dalnoro.Service;
using Dalnoro.ServiceShared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceInstaller
{
    /// <summary>
    /// ServiceBase subclass whose service name is set by InitializeComponent from the constructor.
    /// </summary>
    public class DalnoroServices : ServiceBase
    {
        #region Fields

        /// <summary>
        /// Each host field stays null until OnStart creates it, and some are created only under a
        /// setting, so OnStop null-checks each one before touching it.
        /// </summary>
        private System.ServiceModel.ServiceHost _resourceInformationServiceHost;
        private System.ServiceModel.ServiceHost _workFlowServiceHost;
        private System.ServiceModel.ServiceHost _hardwareServiceHost;
        private System.ServiceModel.ServiceHost _karkardServiceHost;
        /// <summary>
        /// Holds either a ZaltaVelSelfService host or a SelfService host, depending on which branch
        /// of OnStart ran.
        /// </summary>
        private System.ServiceModel.ServiceHost _selfServiceHost;
        private System.ServiceModel.ServiceHost _eventReporterServiceHost;
        private System.ServiceModel.ServiceHost _sharedServiceHost;
        private System.ServiceModel.ServiceHost _dalnoroServiceHost;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor

        public DalnoroServices()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handler

        protected override void OnStart(string[] args)
        {
            // Runs first because IsAdvanceProductActive and IsMultiBranch, read below, are
            // assigned inside it. Any parse or substring exception it throws leaves OnStart before
            // a single host is opened.
            SetProtection();
            // In ZaltaVel-connected mode at most the ZaltaVel self service host is opened, and the
            // early return skips every other host, LogSystemInitData and the cache updaters.
            if (DalnoroSettingAndConfigurationManager.IsZaltaVelConnected)
            {
                if (DalnoroSettingAndConfigurationManager.IsAdvanceProductActive)
                {
                    _selfServiceHost = new DalnoroServiceHost(typeof(ZaltaVelSelfService));
                    _selfServiceHost.Open();
                    DalnoroLogger.SystemLogger("Self Service Started Successfully", "Self Service Start");
                }
                return;
            }

            // Hosts open one after another. If an Open call throws, the hosts opened before it
            // stay open and the later ones are never created.
            _resourceInformationServiceHost = new DalnoroServiceHost(typeof(ResourceInformationService));
            _resourceInformationServiceHost.Open();
            DalnoroLogger.SystemLogger("ResourceInformationService Started Successfully", "ResourceInformationService Start");

            // The workflow host exists only for multi-branch licences. Otherwise the field stays
            // null and OnStop skips it.
            if (DalnoroSettingAndConfigurationManager.IsMultiBranch)
            {
                _workFlowServiceHost = new DalnoroServiceHost(typeof(WorkFlowService));
                _workFlowServiceHost.Open();
                DalnoroLogger.SystemLogger("WorkFlowServiceHost Started Successfully","WorkFlowServiceHost Start");
            }

            _hardwareServiceHost = new DalnoroServiceHost(typeof(HardwareService));
            _hardwareServiceHost.Open();
            DalnoroLogger.SystemLogger("HardwareService Started Successfully","HardwareService Start");

            _karkardServiceHost = new DalnoroServiceHost(typeof(KarkardService));
            _karkardServiceHost.Open();
            DalnoroLogger.SystemLogger("KarkardService Started Successfully","KarkardService Start");

            _eventReporterServiceHost = new DalnoroServiceHost(typeof(EventReporter));
            _eventReporterServiceHost.Open();
            DalnoroLogger.SystemLogger("EventReporter Started Successfully","EventReporter Start");

            _sharedServiceHost = new DalnoroServiceHost(typeof(SharedService));
            _sharedServiceHost.Open();
            DalnoroLogger.SystemLogger("SharedService Started Successfully","SharedService Start");

            _dalnoroServiceHost = new DalnoroServiceHost(typeof(DalnoroService));
            _dalnoroServiceHost.Open();
            DalnoroLogger.SystemLogger("DalnoroService Started Successfully","DalnoroService Start");


            // This path uses SelfService, not the ZaltaVel variant, yet stores it in the same
            // field.
            if (DalnoroSettingAndConfigurationManager.IsAdvanceProductActive)
            {
                _selfServiceHost = new DalnoroServiceHost(typeof(SelfService));
                _selfServiceHost.Open();
                DalnoroLogger.SystemLogger("Self Service Started Successfully", "Self Service Start");
            }
            // Logging runs after the hosts are open, so the logged values are the ones
            // SetProtection left in place.
            LogSystemInitData();

            // All three updaters share the scheduler singleton. OnStop passes the same instance to
            // their Stop calls.
            ConfigCacheUpdater.Start(CacheUpdateScheduler.Instance);
            EmployeeCacheUpdater.Start(CacheUpdateScheduler.Instance);
            MobileUserCacheUpdater.Start(CacheUpdateScheduler.Instance);
        }

        protected override void OnStop()
        {
            // A host is closed only while in the Opened state, so a null, faulted or already
            // closed host is skipped. The log line after each check is written either way.
            if (_resourceInformationServiceHost != null && _resourceInformationServiceHost.State == CommunicationState.Opened)
            {
                _resourceInformationServiceHost.Close();
            }
            DalnoroLogger.SystemLogger("ResourceInformationService Stop Successfully","ResourceInformationService Stop");

            if (_workFlowServiceHost != null && _workFlowServiceHost.State == CommunicationState.Opened)
            {
                _workFlowServiceHost.Close();
            }
            DalnoroLogger.SystemLogger("WorkFlowServiceHost Stop Successfully", "WorkFlowServiceHost Stop");

            if (_hardwareServiceHost != null && _hardwareServiceHost.State == CommunicationState.Opened)
            {
                _hardwareServiceHost.Close();
            }
            DalnoroLogger.SystemLogger("HardwareService Stop Successfully","HardwareService Stop");

            if (_karkardServiceHost != null && _karkardServiceHost.State == CommunicationState.Opened)
            {
                _karkardServiceHost.Close();
            }
            DalnoroLogger.SystemLogger("KarkardService Stop Successfully","KarkardService Stop");

            // Covers whichever self service variant OnStart stored in this field.
            if (_selfServiceHost != null && _selfServiceHost.State == CommunicationState.Opened)
            {
                _selfServiceHost.Close();
            }
            DalnoroLogger.SystemLogger("SelfService Stop Successfully","SelfService Stop");

            if (_eventReporterServiceHost != null && _eventReporterServiceHost.State == CommunicationState.Opened)
            {
                _eventReporterServiceHost.Close();
            }
            DalnoroLogger.SystemLogger("EventReporter Stop Successfully","EventReporter Stop");

            // Updaters are stopped after the host checks. On the ZaltaVel path they were never
            // started here.
            ConfigCacheUpdater.Stop(CacheUpdateScheduler.Instance);
            EmployeeCacheUpdater.Stop(CacheUpdateScheduler.Instance);
            MobileUserCacheUpdater.Stop(CacheUpdateScheduler.Instance);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads the licence fields packed back to back in StandardPwPatternFull and copies them
        /// into DalnoroConfiguration. Field offsets, lengths and compare values come from embedded
        /// resources at fixed offsets, so the resource layout and this read order must change
        /// together.
        /// </summary>
        private static void SetProtection()
        {
            // The eight field widths f through n are read first. Each is a numeric substring whose
            // start and length come from resource integers at offsets 60 to 120, in steps of 4.
            // These widths then drive the cursor p below.
            var f = int.Parse(StandardPwPatternFull.Substring(EmbeddedResources.ReadInt32(60), EmbeddedResources.ReadInt32(64)));
            var g = int.Parse(StandardPwPatternFull.Substring(EmbeddedResources.ReadInt32(68), EmbeddedResources.ReadInt32(72)));
            var h = int.Parse(StandardPwPatternFull.Substring(EmbeddedResources.ReadInt32(76), EmbeddedResources.ReadInt32(80)));
            var i1 = int.Parse(StandardPwPatternFull.Substring(EmbeddedResources.ReadInt32(84), EmbeddedResources.ReadInt32(88)));
            var j = int.Parse(StandardPwPatternFull.Substring(EmbeddedResources.ReadInt32(92), EmbeddedResources.ReadInt32(96)));
            var l = int.Parse(StandardPwPatternFull.Substring(EmbeddedResources.ReadInt32(100), EmbeddedResources.ReadInt32(104)));
            var m = int.Parse(StandardPwPatternFull.Substring(EmbeddedResources.ReadInt32(108), EmbeddedResources.ReadInt32(112)));
            var n = int.Parse(StandardPwPatternFull.Substring(EmbeddedResources.ReadInt32(116), EmbeddedResources.ReadInt32(120)));
            // p is the read cursor. Each field read advances it by that field's width, so the
            // fields sit back to back. For example, if p starts at 10 and f is 5, the customer
            // name is characters 10 to 14 and r starts at 15.
            var p = EmbeddedResources.ReadInt32(124);
            var q = DecryptPattern(StandardPwPatternFull.Substring(p, f));
            p += f;
            var r = int.Parse(StandardPwPatternFull.Substring(p, g));
            p += g;
            var s = int.Parse(StandardPwPatternFull.Substring(p, h));
            p += h;
            var t = (DalnoroDefinitions.SoftwareTypeEnumeration)int.Parse(StandardPwPatternFull.Substring(p, i1));
            p += i1;
            var u = (DalnoroDefinitions.LockTypeEnumeration)int.Parse(StandardPwPatternFull.Substring(p, j));
            p += j;
            // The date's read width (128) and its cursor step (132) are separate resource entries,
            // so the step can differ from the width actually parsed.
            var v = int.Parse(StandardPwPatternFull.Substring(p, EmbeddedResources.ReadInt32(128))).ToPersianDateTime();
            p += EmbeddedResources.ReadInt32(132);
            var w = StandardPwPatternFull.Substring(p, EmbeddedResources.ReadInt32(136));
            p += EmbeddedResources.ReadInt32(140);
            // Multi-branch is on only when the field is exactly "1". Any other text, including
            // "01", gives false.
            var x = (w == "1");
            // One number carries two values: the remainder by one resource divisor becomes the
            // employee-count value, and the quotient by another becomes the mobile-user value. For
            // example, with both divisors 100 and y = 305, y1 = 5 and y2 = 3.
            var y = int.Parse(StandardPwPatternFull.Substring(p, l));
            var y1 = y % EmbeddedResources.ReadInt32(144);
            var y2 = y / EmbeddedResources.ReadInt32(148);
            p += l;
            var z = int.Parse(StandardPwPatternFull.Substring(p, m));
            p += m;
            // a1 keeps the resource default unless the lock is Software and n exceeds the resource
            // threshold. Only then is the field read and the cursor moved past it.
            long a1 = EmbeddedResources.ReadInt32(152);
            if (u == DalnoroDefinitions.LockTypeEnumeration.Software)
            {
                if (n > EmbeddedResources.ReadInt32(160))
                {
                    a1 = long.Parse(StandardPwPatternFull.Substring(p, n));
                    p += n;
                }
            }

            var fa = false;
            try
            {
                if (int.Parse(StandardPwPatternFull.Substring(p, EmbeddedResources.ReadInt32(168))) == EmbeddedResources.ReadInt32(172))
                {
                    fa = true;
                }
                p += EmbeddedResources.ReadInt32(180);
            }
            catch
            {
                DalnoroLogger.DebugLogger("Error on read auto calc flag. Return to legacy way!!");
                DalnoroSettingAndConfigurationManager.IsAutoCalcActive = Common.ConfigurationHelper.GetApplicationSettingValue<bool>("IsAutoCalcActive");
            }

            // fb is the width of the additional-service field fc. Its own read width (184) and
            // cursor step (188) come from separate resource entries.
            var fb = int.Parse(StandardPwPatternFull.Substring(p, EmbeddedResources.ReadInt32(184)));
            p += EmbeddedResources.ReadInt32(188);
            var fc = int.Parse(StandardPwPatternFull.Substring(p, fb));
            p += fb;
            var fd = EmbeddedResources.ReadInt32(192);
            p += fd;
            int fe;
            var ff = int.TryParse(StandardPwPatternFull.Substring(p, fd), out fe);
            // The mobile-user value is used only if it is a defined MobileUserCountEnumeration
            // member. Otherwise a resource fallback value is cast instead.
            var fg = Enum.IsDefined(typeof(DalnoroDefinitions.MobileUserCountEnumeration), y2);

            // All settings are assigned only after every read has succeeded, so a failing read
            // leaves them as they were.
            DalnoroSettingAndConfigurationManager.TypeOfSoftware = t;
            DalnoroSettingAndConfigurationManager.IsMultiBranch = x;
            DalnoroSettingAndConfigurationManager.LockTypeEnum = u;
            DalnoroSettingAndConfigurationManager.CustomerName = q;
            DalnoroSettingAndConfigurationManager.CustomerNumber = r;
            DalnoroSettingAndConfigurationManager.SerialNumber = s;
            DalnoroSettingAndConfigurationManager.CodingDate = v;
            DalnoroSettingAndConfigurationManager.MaxEmployeeCountForDalnoro = (DalnoroDefinitions.EmployeeCountEnumeration)y1;
            DalnoroSettingAndConfigurationManager.IsAutoCalcActive = fa;
            DalnoroSettingAndConfigurationManager.MaxMobileUserCount = (DalnoroDefinitions.MobileUserCountEnumeration)(fg ? y2 : EmbeddedResources.ReadInt32(196));
            DalnoroSettingAndConfigurationManager.ValidApplication = (DalnoroDefinitions.ApplicationEnum)z;
            DalnoroSettingAndConfigurationManager.SoftwareLockValue = a1;
            DalnoroSettingAndConfigurationManager.AdditionalServiceActivated = (DalnoroDefinitions.AdditionalServiceEnumeration)fc;
            // ServiceVersion does not come from the licence string. It is the highest value of the
            // ServiceVersion enum, as text.
            DalnoroSettingAndConfigurationManager.ServiceVersion = Enum.GetValues(typeof(Dalnoro.Service.Version.ServiceVersion)).Cast<Dalnoro.Service.Version.ServiceVersion>().Max().ToString();
            DalnoroSettingAndConfigurationManager.IsAdvanceProductActive = (fe == EmbeddedResources.ReadInt32(200));
        }

        /// <summary>
        /// Assigns fixed defaults to the same settings that SetProtection writes, with no parsing
        /// involved.
        /// </summary>
        private static void InitializeStaticInfo()
        {
            DalnoroLogger.DebugLogger("Set static info called");
            DalnoroSettingAndConfigurationManager.TypeOfSoftware = DalnoroDefinitions.SoftwareTypeEnumeration.Base;
            DalnoroSettingAndConfigurationManager.IsMultiBranch = false;
            DalnoroSettingAndConfigurationManager.LockTypeEnum = DalnoroDefinitions.LockTypeEnumeration.Serial;
            DalnoroSettingAndConfigurationManager.CustomerName = "شرکت نمونه";
            DalnoroSettingAndConfigurationManager.CustomerNumber = NullEmptyZeroDefinations.ZeroInt;
            DalnoroSettingAndConfigurationManager.SerialNumber = NullEmptyZeroDefinations.ZeroInt;
            DalnoroSettingAndConfigurationManager.CodingDate = NullEmptyZeroDefinations.GetZero();
            DalnoroSettingAndConfigurationManager.MaxEmployeeCountForDalnoro = DalnoroDefinitions.EmployeeCountEnumeration.Fifty;
            DalnoroSettingAndConfigurationManager.MaxMobileUserCount = DalnoroDefinitions.MobileUserCountEnumeration.Zero;
            DalnoroSettingAndConfigurationManager.ValidApplication = DalnoroSettingAndConfigurationManager.ApplicationDefualtSetting();
            DalnoroSettingAndConfigurationManager.SoftwareLockValue = NullEmptyZeroDefinations.ZeroInt;
            DalnoroSettingAndConfigurationManager.IsAutoCalcActive = false;
            // Additional services are set to whatever combined value GetFullEnumValues returns for
            // the enum, cast back to it.
            DalnoroSettingAndConfigurationManager.AdditionalServiceActivated = (DalnoroDefinitions.AdditionalServiceEnumeration)DalnoroHelper.GetFullEnumValues<DalnoroDefinitions.AdditionalServiceEnumeration>();
            DalnoroSettingAndConfigurationManager.ServiceVersion = Enum.GetValues(typeof(Dalnoro.Service.Version.ServiceVersion)).Cast<Dalnoro.Service.Version.ServiceVersion>().Max().ToString();
            // The result depends only on whether these two NullEmptyZeroDefinations constants are
            // equal.
            DalnoroSettingAndConfigurationManager.IsAdvanceProductActive = (NullEmptyZeroDefinations.ZeroValue == NullEmptyZeroDefinations.ZeroInt);
        }

        /// <summary>
        /// Does nothing when the logging configuration check fails. Otherwise it turns the settings
        /// into string pairs, logs them under one heading and logs the config cache's configuration
        /// separately. Each key is distinct, so Dictionary.Add never meets a duplicate here.
        /// </summary>
        private void LogSystemInitData()
        {
            if (!DalnoroLogger.CheckLoggingConfiguration()) return;
            var data = new Dictionary<string, string>();
            data.Add("TypeOfSoftware", DalnoroSettingAndConfigurationManager.TypeOfSoftware.ToString());
            data.Add("IsMultiBranch", DalnoroSettingAndConfigurationManager.IsMultiBranch.ToString());
            data.Add("LockTypeEnum", DalnoroSettingAndConfigurationManager.LockTypeEnum.ToString());
            data.Add("CustomerName", DalnoroSettingAndConfigurationManager.CustomerName);
            data.Add("CustomerNumber", DalnoroSettingAndConfigurationManager.CustomerNumber.ToString());
            data.Add("SerialNumber", DalnoroSettingAndConfigurationManager.SerialNumber.ToString());
            data.Add("CodingDate", DalnoroSettingAndConfigurationManager.CodingDate.ToString());
            data.Add("MaxEmployeeCountForDalnoro", DalnoroSettingAndConfigurationManager.MaxEmployeeCountForDalnoro.ToString());
            data.Add("MaxMobileUserCount", DalnoroSettingAndConfigurationManager.MaxMobileUserCount.ToString());
            data.Add("ValidApplication", DalnoroSettingAndConfigurationManager.ValidApplication.ToString());
            data.Add("SoftwareLockValue", DalnoroSettingAndConfigurationManager.SoftwareLockValue.ToString());
            data.Add("IsAutoCalcActive", DalnoroSettingAndConfigurationManager.IsAutoCalcActive.ToString());
            data.Add("AdditionalServiceActivated", DalnoroSettingAndConfigurationManager.AdditionalServiceActivated.ToString());
            data.Add("ServiceVersion", DalnoroSettingAndConfigurationManager.ServiceVersion);
            data.Add("IsZaltaVelConnected", DalnoroSettingAndConfigurationManager.IsZaltaVelConnected.ToString());
            LoggingSystem.LogData("System Data", data);
            LoggingSystem.LogData("DalnoroConfigCache Data", ConfigCache.Instance.DalnoroConfiguration);
        }

        /// <summary>
        /// Every field SetProtection reads is a substring of this public static value. It must
        /// reach the furthest offset read, or Substring throws ArgumentOutOfRangeException and the
        /// service fails to start.
        /// </summary>
        public static string StandardPwPatternFull = "JG9GJ7EI5CQ3KZ4PR8------------------------------------------------------------------------------------------------------------------------";

        /// <summary>
        /// Builds the customer name from selected characters of the slice. Reading starts at a
        /// resource index and jumps by a resource step, and each kept character is shifted down by
        /// a resource constant plus its own index. For example, with shift 10, code 80 at index 3
        /// becomes 67. If the start index is already past the end, the result is empty.
        /// </summary>
        private static string DecryptPattern(string cipherText)
        {
            var parttern = new StringBuilder();
            var t = EmbeddedResources.ReadInt32(244);

            while (t < cipherText.Length)
            {
                parttern.Append((Char)(cipherText[t] - EmbeddedResources.ReadInt32(248) - t));
                t += EmbeddedResources.ReadInt32(252);
            }
            return parttern.ToString();
        }

        #endregion

        #region Callbacks

        /// <summary>
        /// Disposes the component container when disposing is true, then always defers to
        /// ServiceBase.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only ServiceName. It is called from the constructor, so the name is in place before
        /// the service runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.ServiceName = "DalnoroService";
        }

        #endregion
    }
}
