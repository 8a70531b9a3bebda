namespace ZENMEFEN.WebSetup.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.8.1.0")]
    internal sealed partial class SetupSharedSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static SetupSharedSettings defaultInstance = ((SetupSharedSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SetupSharedSettings())));
        
        public static SetupSharedSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOFTWARE\\PwSoftware")]
        public string RegistryRootName {
            get {
                return ((string)(this["RegistryRootName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PhysicalPath")]
        public string RegistryPhysicalPathName {
            get {
                return ((string)(this["RegistryPhysicalPathName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Shared")]
        public string RegistryObriliaSharedPlace {
            get {
                return ((string)(this["RegistryObriliaSharedPlace"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NotCorp")]
        public string RegistryNotCorpName {
            get {
                return ((string)(this["RegistryNotCorpName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RebuildIndex")]
        public string RegistryRebuildIndexName {
            get {
                return ((string)(this["RegistryRebuildIndexName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WebAppsSiteName")]
        public string RegistryWebAppsSiteName {
            get {
                return ((string)(this["RegistryWebAppsSiteName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WebAppsSitePortNumber")]
        public string RegistryWebAppsSitePortNumber {
            get {
                return ((string)(this["RegistryWebAppsSitePortNumber"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("YOUR_CONNECTION_STRING_KEY")]
        public string DecryptionKey {
            get {
                return ((string)(this["DecryptionKey"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost")]
        public string ConnectionStringDefaultIpAddress {
            get {
                return ((string)(this["ConnectionStringDefaultIpAddress"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("sa")]
        public string ConnectionStringDefaultLoginName {
            get {
                return ((string)(this["ConnectionStringDefaultLoginName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Dalnoro")]
        public string DatabaseNameOnNewSetup {
            get {
                return ((string)(this["DatabaseNameOnNewSetup"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("524288000")]
        public long MinimumDiskRequirement {
            get {
                return ((long)(this["MinimumDiskRequirement"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost")]
        public string ServiceDafultIp {
            get {
                return ((string)(this["ServiceDafultIp"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2551")]
        public string ServiceDafultPort {
            get {
                return ((string)(this["ServiceDafultPort"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost")]
        public string SelleZoServiceDefaultIp {
            get {
                return ((string)(this["SelleZoServiceDefaultIp"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2552")]
        public string SelleZoServiceDefaultPort {
            get {
                return ((string)(this["SelleZoServiceDefaultPort"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost")]
        public string SelfServiceSelleZoDefaultIp {
            get {
                return ((string)(this["SelfServiceSelleZoDefaultIp"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2552")]
        public string SelfServiceSelleZoDefaultPort {
            get {
                return ((string)(this["SelfServiceSelleZoDefaultPort"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost")]
        public string SelfServiceDalnoroDefaultIp {
            get {
                return ((string)(this["SelfServiceDalnoroDefaultIp"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2551")]
        public string SelfServiceDalnoroDefaultPort {
            get {
                return ((string)(this["SelfServiceDalnoroDefaultPort"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("EventReporter")]
        public string ServiceUrlNameForEventReporter {
            get {
                return ((string)(this["ServiceUrlNameForEventReporter"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("HardwareCommunicationService")]
        public string ServiceUrlNameForHardwareCommunicationService {
            get {
                return ((string)(this["ServiceUrlNameForHardwareCommunicationService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("HardwareService")]
        public string ServiceUrlNameForHardwareService {
            get {
                return ((string)(this["ServiceUrlNameForHardwareService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("KarkardService")]
        public string ServiceUrlNameForKarkardService {
            get {
                return ((string)(this["ServiceUrlNameForKarkardService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MonitoringService")]
        public string ServiceUrlNameForMonitoringService {
            get {
                return ((string)(this["ServiceUrlNameForMonitoringService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ResourceInformationService")]
        public string ServiceUrlNameForResourceInformationService {
            get {
                return ((string)(this["ServiceUrlNameForResourceInformationService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SelfCommunicationService")]
        public string ServiceUrlNameForSelfCommunicationService {
            get {
                return ((string)(this["ServiceUrlNameForSelfCommunicationService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SelfService")]
        public string ServiceUrlNameForSelfService {
            get {
                return ((string)(this["ServiceUrlNameForSelfService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WorkFlowService")]
        public string ServiceUrlNameForWorkFlowService {
            get {
                return ((string)(this["ServiceUrlNameForWorkFlowService"]));
            }
        }
    }
}
