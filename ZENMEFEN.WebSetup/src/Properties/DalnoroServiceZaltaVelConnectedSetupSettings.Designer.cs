namespace ZENMEFEN.WebSetup.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.8.1.0")]
    internal sealed partial class DalnoroServiceZaltaVelConnectedSetupSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static DalnoroServiceZaltaVelConnectedSetupSettings defaultInstance = ((DalnoroServiceZaltaVelConnectedSetupSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new DalnoroServiceZaltaVelConnectedSetupSettings())));
        
        public static DalnoroServiceZaltaVelConnectedSetupSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DalnoroService")]
        public string SourceFolderPath {
            get {
                return ((string)(this["SourceFolderPath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DalnoroSerivce")]
        public string ApplicationName {
            get {
                return ((string)(this["ApplicationName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DalnoroService.exe.config")]
        public string ConfigFileRelativePath {
            get {
                return ((string)(this["ConfigFileRelativePath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ZaltaVel")]
        public string DatabaseName {
            get {
                return ((string)(this["DatabaseName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DalnoroService.exe")]
        public string MainFileRelativePath {
            get {
                return ((string)(this["MainFileRelativePath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Dalnoro.bin")]
        public string BinFileRelativePath {
            get {
                return ((string)(this["BinFileRelativePath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DalnoroService")]
        public string DefaultDestinationFolderName {
            get {
                return ((string)(this["DefaultDestinationFolderName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\PwSoftware")]
        public string DefaultSetupPath {
            get {
                return ((string)(this["DefaultSetupPath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DalnoroService")]
        public string ServiceName {
            get {
                return ((string)(this["ServiceName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DalnoroModel")]
        public string ModelNameDalnoro {
            get {
                return ((string)(this["ModelNameDalnoro"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DalnoroEntities")]
        public string ConnectionStringNameDalnoro {
            get {
                return ((string)(this["ConnectionStringNameDalnoro"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SelfModel")]
        public string ModelNameSelf {
            get {
                return ((string)(this["ModelNameSelf"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SelfEntities")]
        public string ConnectionStringNameSelf {
            get {
                return ((string)(this["ConnectionStringNameSelf"]));
            }
        }
    }
}
