/*
 * Works out what kind of setup to run and fills the shared SetupParameters from three sources: the
 * packaged program, the registry and any existing installation. It first reads the package's
 * main-file version and two shared registry flags. Then, for each application, it compares
 * embedded data from the packaged main file with data from the copy found at the registry's
 * physical path, chooses OnlyInstall, OnlyUpdate or UpdateAndDelete, and on updates reads
 * connection strings, service addresses and settings from the installed config. After that it
 * refuses an OnlyUpdate over a newer installed version and checks the serial against a licence
 * file beside the setup. It returns true when setup may continue; every false return first stores
 * a message in _errorMessage, and a missing package file ends the process instead.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Properties;
using ZENMEFEN.WebSetup.Utilities;

namespace ZENMEFEN.WebSetup
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Returns true when setup may continue, false with _errorMessage set otherwise. The steps
        /// depend on each other in order. The first switch must fix SetupType,
        /// ApplicationSerialNumber and the destination paths. The version comparison then needs
        /// SetupType and DestinationMainFilePath. The licence-file switch needs the serial and, for
        /// some applications, the setup type. SetupParameters is written throughout, so values from
        /// earlier branches or earlier calls stay in place wherever a step does not overwrite them.
        /// </summary>
        private bool DetectInstallationParameters()
        {
            // All three source values come from per-application settings. The package folder is
            // resolved against the setup program's startup folder.
            SetupParameters.SourceFolderPath = Path.Combine(Application.StartupPath, SetupHelper.GetSettingForCurrentApplication("SourceFolderPath"));
            SetupParameters.CurrentApplicationName = SetupHelper.GetSettingForCurrentApplication("ApplicationName");
            // Depends on SourceFolderPath from two lines above, so it must stay after that
            // assignment. The same MainFileRelativePath setting is reused later to find the main
            // file inside the installed folder.
            SetupParameters.SourceMainFilePath = Path.Combine(SetupParameters.SourceFolderPath, SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));

            // Nothing below can work without the packaged main file, because its version and
            // embedded data are read next. So this case shows an error box and ends the process
            // instead of returning false with a message.
            if (!File.Exists(SetupParameters.SourceMainFilePath))
            {
                MessageBox.Show(@".پوشه برنامه یافت نشد", @"خطا", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Environment.Exit ends the whole process with exit code 0, so the caller never
                // sees a return value for this case.
                Environment.Exit(0);
            }

            // The four version parts go into an array because the comparison loop after the first
            // switch walks them by index against the installed copy's four parts. That loop
            // depends on this array keeping all four parts in major, minor, build, private order.
            FileVersionInfo sourceMainFileVersionInfo = FileHelper.GetFileVersion(SetupParameters.SourceMainFilePath);
            int[] sourceMainFileVersion = { sourceMainFileVersionInfo.FileMajorPart, sourceMainFileVersionInfo.FileMinorPart, sourceMainFileVersionInfo.FileBuildPart, sourceMainFileVersionInfo.FilePrivatePart };
            SetupParameters.SourceFileVersion = string.Join(".", sourceMainFileVersion.Take(3).Select(row => row.ToString()).ToArray());
            SetupParameters.SourceFileVersionFull = string.Join(".", sourceMainFileVersion.Select(row => row.ToString()).ToArray());

            // The shared registry key may be missing. In that case the null-conditional read
            // yields null, and Convert.ToBoolean(null) returns false, so NoneCorpSectionsExists
            // defaults to false. When the key exists but a value is missing, both flags read as
            // false.
            RegistryKey obriliaSharedPlaceKey = RegistryHelper.GetKeyFromLocalMachine(SetupSharedSettings.Default.RegistryRootName + @"\" + SetupSharedSettings.Default.RegistryObriliaSharedPlace);
            SetupParameters.NoneCorpSectionsExists = Convert.ToBoolean(obriliaSharedPlaceKey?.GetValue(SetupSharedSettings.Default.RegistryNotCorpName));
            // The short-circuit makes RebuildIndex true whenever the shared key is missing. The
            // second operand is evaluated only when the key exists, so that GetValue call is never
            // made on a null key.
            SetupParameters.RebuildIndex = (obriliaSharedPlaceKey == null) || Convert.ToBoolean(obriliaSharedPlaceKey.GetValue(SetupSharedSettings.Default.RegistryRebuildIndexName));

            // Declared here but assigned only after the first switch. There it is set to the
            // licence file path that the second switch reads entries from.
            string binInfoFilePath;
            // Most cases follow one pattern. They read embedded data from the packaged main file,
            // look up the installed copy through the registry, choose the setup type from which of
            // the two was found, reject serials below 1, and on updates read settings from the
            // installed config. MobileServices and ZkMonitoring skip the embedded data and the
            // serial check. An enum value with no case here leaves SetupType and the serial as
            // they already were.
            switch (SetupParameters.CurrentInstallingApplication)
            {
                // DalnoroService carries the fullest licence data in its embedded information and
                // reads the most settings back from an installed config.
                case SupportedAppsEnumeration.DalnoroService:
                    {
                        // Embedded data from the packaged main file. If this is null and no
                        // installed copy is found either, the case fails below with
                        // ErrorNoInstalledForUpdate.
                        DalnoroServiceProgramInfo sourceProgramInfo = SetupHelper.GetDalnoroAppEmbeddedDataFullInfo(SetupParameters.SourceMainFilePath);
                        DalnoroServiceProgramInfo destProgramInfo = null;
                        // The installed location is the physical-path value under the
                        // application's own registry key. If the key or the value is missing,
                        // destProgramInfo stays null and the machine is treated as having no
                        // installed copy.
                        object destinationMainFilePath = RegistryHelper.GetKeyFromLocalMachine(SetupSharedSettings.Default.RegistryRootName + @"\" + SetupParameters.CurrentApplicationName)?.GetValue(SetupSharedSettings.Default.RegistryPhysicalPathName);
                        if (destinationMainFilePath != null)
                        {
                            string destPath = destinationMainFilePath.ToString();
                            string destFullPath = Path.Combine(destPath, SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
                            // A registry entry alone is not enough. The folder and the main file
                            // inside it must both exist; otherwise the entry is ignored and the
                            // destination paths are not set.
                            if (!string.IsNullOrEmpty(destPath) && Directory.Exists(destPath) && File.Exists(destFullPath))
                            {
                                // The destination paths are set only on this path. The config
                                // reads below and the version comparison after the switch rely on
                                // them.
                                SetupParameters.DestinationFolderPath = destPath;
                                SetupParameters.DestinationMainFilePath = destFullPath;
                                destProgramInfo = SetupHelper.GetDalnoroAppEmbeddedDataFullInfo(SetupParameters.DestinationMainFilePath);
                            }
                        }

                        // When neither copy yields embedded data there is nothing to install from
                        // and nothing to update, so setup stops.
                        if (sourceProgramInfo == null && destProgramInfo == null)
                        {
                            _errorMessage = SetupSharedResource.ErrorNoInstalledForUpdate;
                            return false;
                        }

                        // When both exist, the serial and customer details come from the installed
                        // copy, so the existing licence identity carries over. The ZENMEFEN flag
                        // still comes from the new package.
                        if (sourceProgramInfo != null && destProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.UpdateAndDelete;
                            SetupParameters.ApplicationSerialNumber = destProgramInfo.SerialNumber;
                            SetupParameters.CustomerName = destProgramInfo.CustomerName;
                            SetupParameters.CustomerNumber = destProgramInfo.CustomerNumber;
                            SetupParameters.DalnoroCodeingDate = destProgramInfo.CodeingDate;

                            SetupParameters.IsForZaltaVel = sourceProgramInfo.IsForZaltaVel;
                        }
                        else if (sourceProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.OnlyInstall;
                            SetupParameters.ApplicationSerialNumber = sourceProgramInfo.SerialNumber;
                            SetupParameters.CustomerName = sourceProgramInfo.CustomerName;
                            SetupParameters.CustomerNumber = sourceProgramInfo.CustomerNumber;
                            SetupParameters.DalnoroCodeingDate = sourceProgramInfo.CodeingDate;
                            // Licence counts, lock and software type, valid applications and
                            // activated services are taken from the package only on a fresh
                            // install. A fresh DalnoroService install later skips the licence-file
                            // lookup, so these package values are the ones that stay in effect.
                            SetupParameters.DalnoroEmployeeAndMobileUserCount = sourceProgramInfo.EmployeeAndMobileUserCount;
                            SetupParameters.DalnoroEmployeeCountEnum = sourceProgramInfo.EmployeeCountEnum;
                            SetupParameters.DalnoroMobileUserCountEnum = sourceProgramInfo.MobileUserCountEnum;
                            SetupParameters.DalnoroIsHolding = sourceProgramInfo.IsHolding;
                            SetupParameters.HasDalnoroView = sourceProgramInfo.HasDalnoroView;
                            SetupParameters.DalnoroLockType = sourceProgramInfo.LockType;
                            SetupParameters.DalnoroSoftwareType = sourceProgramInfo.SoftwareType;
                            SetupParameters.ValidApplications = sourceProgramInfo.ValidApplication;
                            SetupParameters.ActivatedServices = sourceProgramInfo.ActivatedServices;

                            SetupParameters.IsForZaltaVel = sourceProgramInfo.IsForZaltaVel;
                        }
                        else if (destProgramInfo != null)
                        {
                            // With no package data but a valid installed copy, only an update is
                            // possible. Identity and IsForZaltaVel then come from the installed
                            // copy.
                            SetupParameters.SetupType = SetupTypeEnumeration.OnlyUpdate;
                            SetupParameters.ApplicationSerialNumber = destProgramInfo.SerialNumber;
                            SetupParameters.CustomerName = destProgramInfo.CustomerName;
                            SetupParameters.CustomerNumber = destProgramInfo.CustomerNumber;
                            SetupParameters.DalnoroCodeingDate = destProgramInfo.CodeingDate;

                            SetupParameters.IsForZaltaVel = destProgramInfo.IsForZaltaVel;
                        }

                        // This check applies to all three setup types, so an installed copy whose
                        // embedded serial is below 1 also blocks an update. The offending value is
                        // logged before failing.
                        if (SetupParameters.ApplicationSerialNumber < 1)
                        {
                            MyLogger.LogError($"Value : {SetupParameters.ApplicationSerialNumber}", "Serial number invalid");
                            _errorMessage = SetupSharedResource.ErrorNotValidToSetup;
                            return false;
                        }

                        // The installed config is read only when an installed copy was found. Each
                        // read sits in its own try, so a missing or unreadable entry leaves that
                        // parameter as it was without stopping the reads after it.
                        if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyUpdate || SetupParameters.SetupType == SetupTypeEnumeration.UpdateAndDelete)
                        {
                            // The config is resolved inside the installed folder, using the same
                            // relative-path setting as for the package.
                            string destConfigFilePath = Path.Combine(SetupParameters.DestinationFolderPath, SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath"));
                            try
                            {
                                // The named connection string is read from the installed config
                                // and decrypted with the shared DecryptionKey. Only server, login
                                // and password are kept; the database name is not copied in this
                                // case.
                                SqlConnectionStringBuilder connectionDalnoro = ConfigFileHelper.GetConnectionString(destConfigFilePath, DalnoroServiceSetupSettings.Default.ConnectionStringNameDalnoro, SetupSharedSettings.Default.DecryptionKey);
                                SetupParameters.ConnectionStringDataSource = connectionDalnoro.DataSource;
                                SetupParameters.ConnectionStringLoginName = connectionDalnoro.UserID;
                                SetupParameters.ConnectionStringPassword = connectionDalnoro.Password;
                            }
                            catch
                            {
                                // ignored
                            }

                            try
                            {
                                // The Dalnoro service address is read from the service side of the
                                // config, but the hardware-communication address is read from the
                                // client side. Because both sit in one try, a failure in the first
                                // leaves the second unread.
                                IpPortInfo dalnoroServiceInfo = ConfigFileHelper.GetServiceSideIpAndPort(destConfigFilePath, SetupSharedSettings.Default.ServiceUrlNameForResourceInformationService);
                                SetupParameters.DalnoroServiceIpAddress = dalnoroServiceInfo.IpAddress;
                                SetupParameters.DalnoroServicePortNumber = dalnoroServiceInfo.PortNumber;

                                IpPortInfo selleZoServiceInfo = ConfigFileHelper.GetClientIpAndPort(destConfigFilePath, SetupSharedSettings.Default.ServiceUrlNameForHardwareCommunicationService);
                                SetupParameters.SelleZoServiceIpAddress = selleZoServiceInfo.IpAddress;
                                SetupParameters.SelleZoServicePortNumber = selleZoServiceInfo.PortNumber;
                            }
                            catch
                            {
                                // ignored
                            }

                            try
                            {
                                // The lock IP and short-message address are plain app settings in
                                // the installed config. Each is read in its own try.
                                SetupParameters.DalnoroLockIp = ConfigFileHelper.GetAppSetting(destConfigFilePath, DalnoroServiceSetupSettings.Default.LockIpSettingName);
                            }
                            catch
                            {
                                // ignored
                            }


                            try
                            {
                                SetupParameters.DalnoroShortMessageAddress = ConfigFileHelper.GetAppSetting(destConfigFilePath, DalnoroServiceSetupSettings.Default.ShortMessageAddressSettingName);
                            }
                            catch
                            {
                                // ignored
                            }
                        }
                            
                        break;
                    }
                // WebDalnoro uses the same detection steps as DalnoroService. It also reads the
                // web site name and port from the registry and keeps only the serial from the
                // embedded data.
                case SupportedAppsEnumeration.WebDalnoro:
                    {
                        // The web embedded data is read by a different helper than DalnoroService
                        // uses, so the two applications' main files are not interchangeable here.
                        DalnoroWebProgramInfo sourceDalnoroWebProgramInfo = SetupHelper.GetWebDalnoroAppEmbeddedData(SetupParameters.SourceMainFilePath);
                        DalnoroWebProgramInfo destDalnoroWebProgramInfo = null;

                        // The registry key is kept in a variable because the site name and port
                        // are read from it later, after the installed folder is confirmed.
                        RegistryKey destApplicationRegistryKey = RegistryHelper.GetKeyFromLocalMachine(SetupSharedSettings.Default.RegistryRootName + @"\" + SetupParameters.CurrentApplicationName);
                        object destinationMainFilePath = destApplicationRegistryKey?.GetValue(SetupSharedSettings.Default.RegistryPhysicalPathName);
                        if (destinationMainFilePath != null)
                        {
                            // ReSharper disable once AssignNullToNotNullAttribute
                            string destPath = destinationMainFilePath.ToString();
                            string destFolderPath = destPath;
                            string destFullPath = Path.Combine(destFolderPath, SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
                            if (!string.IsNullOrEmpty(destPath) && Directory.Exists(destFolderPath) && File.Exists(destFullPath))
                            {
                                // For web applications the same registry key also holds the site
                                // name and port. They are read only once the installed folder and
                                // main file are confirmed to exist.
                                object sType = destApplicationRegistryKey.GetValue(SetupSharedSettings.Default.RegistryWebAppsSiteName);
                                object pType = destApplicationRegistryKey.GetValue(SetupSharedSettings.Default.RegistryWebAppsSitePortNumber);
                                if (sType != null)
                                {
                                    SetupParameters.WebAppsSiteName = sType.ToString();
                                }
                                if (pType != null)
                                {
                                    // ushort.TryParse sets the out value to 0 when parsing fails.
                                    // So a non-numeric port, or one out of range such as 70000, is
                                    // stored as 0 instead of being skipped.
                                    ushort.TryParse(pType.ToString(), out ushort webPortNumber);
                                    SetupParameters.WebAppsPortNumber = webPortNumber;
                                }

                                // These destination paths are what the config reads below and the
                                // version comparison after the switch use.
                                SetupParameters.DestinationFolderPath = destFolderPath;
                                SetupParameters.DestinationMainFilePath = destFullPath;
                                destDalnoroWebProgramInfo = SetupHelper.GetWebDalnoroAppEmbeddedData(SetupParameters.DestinationMainFilePath);

                            }
                        }

                        if (sourceDalnoroWebProgramInfo == null && destDalnoroWebProgramInfo == null)
                        {
                            _errorMessage = SetupSharedResource.ErrorNoInstalledForUpdate;
                            return false;
                        }

                        // For WebDalnoro only the serial is carried over. No customer details are
                        // read from the embedded data.
                        if (sourceDalnoroWebProgramInfo != null && destDalnoroWebProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.UpdateAndDelete;
                            SetupParameters.ApplicationSerialNumber = destDalnoroWebProgramInfo.SerialNumber;
                        }
                        else if (sourceDalnoroWebProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.OnlyInstall;
                            SetupParameters.ApplicationSerialNumber = sourceDalnoroWebProgramInfo.SerialNumber;
                        }
                        else if (destDalnoroWebProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.OnlyUpdate;
                            SetupParameters.ApplicationSerialNumber = destDalnoroWebProgramInfo.SerialNumber;
                        }

                        // Same serial rule as for DalnoroService, but here the rejected value is
                        // not logged.
                        if (SetupParameters.ApplicationSerialNumber < 1)
                        {
                            _errorMessage = SetupSharedResource.ErrorNotValidToSetup;
                            return false;
                        }

                        if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyUpdate || SetupParameters.SetupType == SetupTypeEnumeration.UpdateAndDelete)
                        {
                            // Every read below uses this installed config path, which exists only
                            // because an installed copy was confirmed above.
                            string destConfigFilePath = Path.Combine(SetupParameters.DestinationFolderPath, SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath"));
                            try
                            {
                                // The resource-information address is read from the client side of
                                // the config here, whereas DalnoroService reads the same name from
                                // the service side.
                                IpPortInfo dalnoroServiceInfo = ConfigFileHelper.GetClientIpAndPort(destConfigFilePath, SetupSharedSettings.Default.ServiceUrlNameForResourceInformationService);
                                SetupParameters.DalnoroServiceIpAddress = dalnoroServiceInfo.IpAddress;
                                SetupParameters.DalnoroServicePortNumber = dalnoroServiceInfo.PortNumber;
                            }
                            catch
                            {
                                // ignored
                            }

                            try
                            {
                                // The monitoring-service client address is stored in the SelleZo
                                // service fields.
                                IpPortInfo selleZoServiceInfo = ConfigFileHelper.GetClientIpAndPort(destConfigFilePath, SetupSharedSettings.Default.ServiceUrlNameForMonitoringService);
                                SetupParameters.SelleZoServiceIpAddress = selleZoServiceInfo.IpAddress;
                                SetupParameters.SelleZoServicePortNumber = selleZoServiceInfo.PortNumber;
                            }
                            catch
                            {
                                // ignored
                            }

                            try
                            {
                                // If the port fails ushort.Parse on the next line, the IP is
                                // already stored, so the pair can end up half filled.
                                SetupParameters.DalnoroAndWorkflowRelationLinkIp = ConfigFileHelper.GetAppSetting(destConfigFilePath, DalnoroWebSetupSettings.Default.SettingNameWorkflowRelationIpOrDomain);
                                SetupParameters.DalnoroAndWorkflowRelationLinkPort = ushort.Parse(ConfigFileHelper.GetAppSetting(destConfigFilePath, DalnoroWebSetupSettings.Default.SettingNameWorkflowRelationPort));
                            }
                            catch
                            {
                                // ignored
                            }

                            try
                            {
                                // The workflow REST base address is kept as one raw string, not
                                // split into IP and port.
                                SetupParameters.WorkFlowIPAndPort =
                                    ConfigFileHelper.GetAppSetting(destConfigFilePath, DalnoroWebSetupSettings.Default.SettingNameWorkFlowRestServiceBaseAddress);
                            }
                            catch
                            {
                                // ignored
                            }

                            try
                            {
                                // bool.Parse accepts only True or False, ignoring case and
                                // surrounding white space. Any other text throws, and then
                                // CasLoginUrl is not read either.
                                SetupParameters.CasLogin =
                                    bool.Parse(ConfigFileHelper.GetAppSetting(destConfigFilePath, DalnoroWebSetupSettings.Default.SettingNameCasLogin));
                                SetupParameters.CasLoginUrl =
                                    ConfigFileHelper.GetAppSetting(destConfigFilePath, DalnoroWebSetupSettings.Default.SettingNameCasLoginURL);
                            }
                            catch
                            {
                                // ignored
                            }

                            try
                            {
                                // The connection type is kept as the raw setting text.
                                SetupParameters.ConnectionType =
                                    ConfigFileHelper.GetAppSetting(destConfigFilePath, DalnoroWebSetupSettings.Default.SettingNameConnectionType);
                            }
                            catch
                            {
                                // ignored
                            }

                            try
                            {
                                // The inner try gives the self UI URL a fixed local default when
                                // its setting cannot be read, so the self service URL read after
                                // it still runs. Only a failure of that second read reaches the
                                // outer catch.
                                try
                                {
                                    SetupParameters.DalnoroWebSelfUiUrl = ConfigFileHelper.GetAppSetting(destConfigFilePath, DalnoroWebSetupSettings.Default.SettingNameSelfUiUrl);
                                }
                                catch (Exception)
                                {
                                    SetupParameters.DalnoroWebSelfUiUrl = "http://localhost:8094/";
                                }
                                SetupParameters.DalnoroWebSelfServiceUrl = ConfigFileHelper.GetAppSetting(destConfigFilePath, DalnoroWebSetupSettings.Default.SettingNameSelfUrlService);
                            }
                            catch
                            {
                                // ignored
                            }
                        }

                        break;
                    }

                // ExternalService uses the same detection steps as the web applications, including
                // the registry site name and port.
                case SupportedAppsEnumeration.ExternalService:
                    {
                        // A null result here is only fatal when the installed copy also yields
                        // nothing.
                        ExternalServiceProgramInfo sourceExtrenalServiceProgramInfo = SetupHelper.GetExternalServiceAppEmbeddedData(SetupParameters.SourceMainFilePath);
                        ExternalServiceProgramInfo destExtrenalServiceProgramInfo = null;

                        RegistryKey destApplicationRegistryKey = RegistryHelper.GetKeyFromLocalMachine(SetupSharedSettings.Default.RegistryRootName + @"\" + SetupParameters.CurrentApplicationName);
                        object destinationMainFilePath = destApplicationRegistryKey?.GetValue(SetupSharedSettings.Default.RegistryPhysicalPathName);
                        if (destinationMainFilePath != null)
                        {
                            // ReSharper disable once AssignNullToNotNullAttribute
                            string destPath = destinationMainFilePath.ToString();
                            string destFolderPath = destPath;
                            string destFullPath = Path.Combine(destFolderPath, SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
                            if (!string.IsNullOrEmpty(destPath) && Directory.Exists(destFolderPath) && File.Exists(destFullPath))
                            {
                                object sType = destApplicationRegistryKey.GetValue(SetupSharedSettings.Default.RegistryWebAppsSiteName);
                                object pType = destApplicationRegistryKey.GetValue(SetupSharedSettings.Default.RegistryWebAppsSitePortNumber);
                                if (sType != null)
                                {
                                    SetupParameters.WebAppsSiteName = sType.ToString();
                                }
                                if (pType != null)
                                {
                                    ushort.TryParse(pType.ToString(), out ushort webPortNumber);
                                    SetupParameters.WebAppsPortNumber = webPortNumber;
                                }

                                SetupParameters.DestinationFolderPath = destFolderPath;
                                SetupParameters.DestinationMainFilePath = destFullPath;
                                destExtrenalServiceProgramInfo = SetupHelper.GetExternalServiceAppEmbeddedData(SetupParameters.DestinationMainFilePath);

                            }
                        }

                        if (sourceExtrenalServiceProgramInfo == null && destExtrenalServiceProgramInfo == null)
                        {
                            _errorMessage = SetupSharedResource.ErrorNoInstalledForUpdate;
                            return false;
                        }

                        if (sourceExtrenalServiceProgramInfo != null && destExtrenalServiceProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.UpdateAndDelete;
                            SetupParameters.ApplicationSerialNumber = destExtrenalServiceProgramInfo.SerialNumber;
                        }
                        else if (sourceExtrenalServiceProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.OnlyInstall;
                            SetupParameters.ApplicationSerialNumber = sourceExtrenalServiceProgramInfo.SerialNumber;
                            // The valid external-service set comes from the package only on a
                            // fresh install. On updates it is derived later from the licence
                            // entry's AdditionalOptions.
                            SetupParameters.ValidExternalServices = sourceExtrenalServiceProgramInfo.ActiveService;
                        }
                        else if (destExtrenalServiceProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.OnlyUpdate;
                            SetupParameters.ApplicationSerialNumber = destExtrenalServiceProgramInfo.SerialNumber;
                        }

                        if (SetupParameters.ApplicationSerialNumber < 1)
                        {
                            _errorMessage = SetupSharedResource.ErrorNotValidToSetup;
                            return false;
                        }

                        // On updates only the resource-information client address is read back for
                        // this application.
                        if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyUpdate || SetupParameters.SetupType == SetupTypeEnumeration.UpdateAndDelete)
                        {
                            string destConfigFilePath = Path.Combine(SetupParameters.DestinationFolderPath, SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath"));
                            try
                            {
                                IpPortInfo dalnoroServiceInfo = ConfigFileHelper.GetClientIpAndPort(destConfigFilePath, SetupSharedSettings.Default.ServiceUrlNameForResourceInformationService);
                                SetupParameters.DalnoroServiceIpAddress = dalnoroServiceInfo.IpAddress;
                                SetupParameters.DalnoroServicePortNumber = dalnoroServiceInfo.PortNumber;
                            }
                            catch
                            {
                                // ignored
                            }
                        }

                        break;
                    }

                // The ZaltaVel external service reads a database connection, including its name,
                // from an installed config.
                case SupportedAppsEnumeration.ZaltaVelExternalService:
                    {
                        // The embedded data for this application also carries a related serial and
                        // an active-service value, which are used on a fresh install.
                        ZaltaVelExternalServiceProgramInfo sourceZaltaVelExtrenalServiceProgramInfo = SetupHelper.GetZaltaVelExternalServiceAppEmbeddedData(SetupParameters.SourceMainFilePath);
                        ZaltaVelExternalServiceProgramInfo destZaltaVelExtrenalServiceProgramInfo = null;

                        RegistryKey destApplicationRegistryKey = RegistryHelper.GetKeyFromLocalMachine(SetupSharedSettings.Default.RegistryRootName + @"\" + SetupParameters.CurrentApplicationName);
                        object destinationMainFilePath = destApplicationRegistryKey?.GetValue(SetupSharedSettings.Default.RegistryPhysicalPathName);
                        if (destinationMainFilePath != null)
                        {
                            // ReSharper disable once AssignNullToNotNullAttribute
                            string destPath = destinationMainFilePath.ToString();
                            string destFolderPath = destPath;
                            string destFullPath = Path.Combine(destFolderPath, SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
                            if (!string.IsNullOrEmpty(destPath) && Directory.Exists(destFolderPath) && File.Exists(destFullPath))
                            {
                                object sType = destApplicationRegistryKey.GetValue(SetupSharedSettings.Default.RegistryWebAppsSiteName);
                                object pType = destApplicationRegistryKey.GetValue(SetupSharedSettings.Default.RegistryWebAppsSitePortNumber);
                                if (sType != null)
                                {
                                    SetupParameters.WebAppsSiteName = sType.ToString();
                                }
                                if (pType != null)
                                {
                                    ushort.TryParse(pType.ToString(), out ushort webPortNumber);
                                    SetupParameters.WebAppsPortNumber = webPortNumber;
                                }

                                SetupParameters.DestinationFolderPath = destFolderPath;
                                SetupParameters.DestinationMainFilePath = destFullPath;
                                destZaltaVelExtrenalServiceProgramInfo = SetupHelper.GetZaltaVelExternalServiceAppEmbeddedData(SetupParameters.DestinationMainFilePath);

                            }
                        }

                        if (sourceZaltaVelExtrenalServiceProgramInfo == null && destZaltaVelExtrenalServiceProgramInfo == null)
                        {
                            _errorMessage = SetupSharedResource.ErrorNoInstalledForUpdate;
                            return false;
                        }

                        if (sourceZaltaVelExtrenalServiceProgramInfo != null && destZaltaVelExtrenalServiceProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.UpdateAndDelete;
                            SetupParameters.ApplicationSerialNumber = destZaltaVelExtrenalServiceProgramInfo.SerialNumber;
                        }
                        else if (sourceZaltaVelExtrenalServiceProgramInfo != null)
                        {
                            // A fresh install also records the related ZENMEFEN serial and active
                            // services from the package. The licence-file step below sets both
                            // again from the licence entry.
                            SetupParameters.SetupType = SetupTypeEnumeration.OnlyInstall;
                            SetupParameters.ApplicationSerialNumber = sourceZaltaVelExtrenalServiceProgramInfo.SerialNumber;
                            SetupParameters.ZaltaVelExternalServiceRelatedSerialNumber = sourceZaltaVelExtrenalServiceProgramInfo.ZaltaVelSerialNumber;
                            SetupParameters.ZaltaVelExternalServiceActiveService = sourceZaltaVelExtrenalServiceProgramInfo.ActiveService;
                        }
                        else if (destZaltaVelExtrenalServiceProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.OnlyUpdate;
                            SetupParameters.ApplicationSerialNumber = destZaltaVelExtrenalServiceProgramInfo.SerialNumber;
                        }

                        if (SetupParameters.ApplicationSerialNumber < 1)
                        {
                            _errorMessage = SetupSharedResource.ErrorNotValidToSetup;
                            return false;
                        }

                        if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyUpdate || SetupParameters.SetupType == SetupTypeEnumeration.UpdateAndDelete)
                        {
                            // Path to the installed config, used for the single connection-string
                            // read below.
                            string destConfigFilePath = Path.Combine(SetupParameters.DestinationFolderPath, SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath"));
                            try
                            {
                                // Unlike the other cases, the database name is also copied from
                                // the connection string.
                                SqlConnectionStringBuilder connectionDalnoro = ConfigFileHelper.GetConnectionString(destConfigFilePath, ZaltaVelExternalServiceSetupSettings.Default.ConnectionStringName, SetupSharedSettings.Default.DecryptionKey);
                                SetupParameters.ConnectionStringDataSource = connectionDalnoro.DataSource;
                                SetupParameters.ConnectionStringLoginName = connectionDalnoro.UserID;
                                SetupParameters.ConnectionStringPassword = connectionDalnoro.Password;
                                SetupParameters.ConnectionStringDatabaseName = connectionDalnoro.InitialCatalog;
                            }
                            catch
                            {
                                // ignored
                            }
                        }

                        break;
                    }


                // WebWorkflow mirrors WebDalnoro's detection but reads its connection and relation
                // settings under the workflow setting names.
                case SupportedAppsEnumeration.WebWorkflow:
                    {
                        // Only the serial from this embedded data is used, whichever copy it comes
                        // from.
                        WorkflowWebProgramInfo sourceWorkflowWebProgramInfo = SetupHelper.GetWebWorkflowAppEmbeddedData(SetupParameters.SourceMainFilePath);
                        WorkflowWebProgramInfo destWorkflowWebProgramInfo = null;

                        RegistryKey destApplicationRegistryKey = RegistryHelper.GetKeyFromLocalMachine(SetupSharedSettings.Default.RegistryRootName + @"\" + SetupParameters.CurrentApplicationName);
                        object destinationMainFilePath = destApplicationRegistryKey?.GetValue(SetupSharedSettings.Default.RegistryPhysicalPathName);
                        if (destinationMainFilePath != null)
                        {
                            // ReSharper disable once AssignNullToNotNullAttribute
                            string destPath = destinationMainFilePath.ToString();
                            string destFolderPath = destPath;
                            string destFullPath = Path.Combine(destFolderPath, SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
                            if (!string.IsNullOrEmpty(destPath) && Directory.Exists(destFolderPath) && File.Exists(destFullPath))
                            {
                                object sType = destApplicationRegistryKey.GetValue(SetupSharedSettings.Default.RegistryWebAppsSiteName);
                                object pType = destApplicationRegistryKey.GetValue(SetupSharedSettings.Default.RegistryWebAppsSitePortNumber);
                                if (sType != null)
                                {
                                    SetupParameters.WebAppsSiteName = sType.ToString();
                                }
                                if (pType != null)
                                {
                                    ushort.TryParse(pType.ToString(), out ushort webPortNumber);
                                    SetupParameters.WebAppsPortNumber = webPortNumber;
                                }

                                SetupParameters.DestinationFolderPath = destFolderPath;
                                SetupParameters.DestinationMainFilePath = destFullPath;
                                destWorkflowWebProgramInfo = SetupHelper.GetWebWorkflowAppEmbeddedData(SetupParameters.DestinationMainFilePath);
                            }
                        }

                        if (sourceWorkflowWebProgramInfo == null && destWorkflowWebProgramInfo == null)
                        {
                            _errorMessage = SetupSharedResource.ErrorNoInstalledForUpdate;
                            return false;
                        }

                        if (sourceWorkflowWebProgramInfo != null && destWorkflowWebProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.UpdateAndDelete;
                            SetupParameters.ApplicationSerialNumber = destWorkflowWebProgramInfo.SerialNumber;
                        }
                        else if (sourceWorkflowWebProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.OnlyInstall;
                            SetupParameters.ApplicationSerialNumber = sourceWorkflowWebProgramInfo.SerialNumber;
                        }
                        else if (destWorkflowWebProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.OnlyUpdate;
                            SetupParameters.ApplicationSerialNumber = destWorkflowWebProgramInfo.SerialNumber;
                        }

                        // Written as <= 0 here; like the < 1 checks elsewhere, it rejects zero and
                        // negative serials.
                        if (SetupParameters.ApplicationSerialNumber <= 0)
                        {
                            _errorMessage = SetupSharedResource.ErrorNotValidToSetup;
                            return false;
                        }

                        if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyUpdate || SetupParameters.SetupType == SetupTypeEnumeration.UpdateAndDelete)
                        {
                            string destConfigFilePath = Path.Combine(SetupParameters.DestinationFolderPath, SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath"));
                            try
                            {
                                // The connection-string name is taken from the DalnoroWeb
                                // settings, not from the workflow settings.
                                SqlConnectionStringBuilder connectionDalnoro = ConfigFileHelper.GetConnectionString(destConfigFilePath, DalnoroWebSetupSettings.Default.ConnectionStringName, SetupSharedSettings.Default.DecryptionKey);
                                SetupParameters.ConnectionStringDataSource = connectionDalnoro.DataSource;
                                SetupParameters.ConnectionStringLoginName = connectionDalnoro.UserID;
                                SetupParameters.ConnectionStringPassword = connectionDalnoro.Password;
                            }
                            catch
                            {
                                // ignored
                            }

                            try
                            {
                                // The workflow application's own service address is stored in the
                                // Dalnoro service fields.
                                IpPortInfo dalnoroWebServiceInfo = ConfigFileHelper.GetClientIpAndPort(destConfigFilePath, SetupSharedSettings.Default.ServiceUrlNameForWorkFlowService);
                                SetupParameters.DalnoroServiceIpAddress = dalnoroWebServiceInfo.IpAddress;
                                SetupParameters.DalnoroServicePortNumber = dalnoroWebServiceInfo.PortNumber;
                            }
                            catch
                            {
                                // ignored
                            }

                            // This is the mirror of WebDalnoro's relation settings. If the port
                            // fails ushort.Parse, the IP is already stored.
                            try
                            {
                                SetupParameters.DalnoroAndWorkflowRelationLinkIp = ConfigFileHelper.GetAppSetting(destConfigFilePath, WorkflowSetupSettings.Default.SettingNameDalnoroRelationIpOrDomain);
                                SetupParameters.DalnoroAndWorkflowRelationLinkPort = ushort.Parse(ConfigFileHelper.GetAppSetting(destConfigFilePath, WorkflowSetupSettings.Default.SettingNameDalnoroRelationPort));
                            }
                            catch
                            {
                                // ignored
                            }

                            try
                            {
                                SetupParameters.ConnectionType =
                                    ConfigFileHelper.GetAppSetting(destConfigFilePath, WorkflowSetupSettings.Default.SettingNameConnectionType);
                            }
                            catch
                            {
                                // ignored
                            }
                        }

                        break;
                    }

                // SelleZo finds its installed copy through a one-line registry read and does not
                // read a web site name or port.
                case SupportedAppsEnumeration.SelleZo:
                    {
                        SelleZoServiceProgramInfo sourceProgramInfo = SetupHelper.GetSelleZoServiceAppEmbeddedData(SetupParameters.SourceMainFilePath);
                        SelleZoServiceProgramInfo destProgramInfo = null;
                        // A missing key or physical-path value yields null here and leaves the
                        // installed copy undetected.
                        object destinationMainFilePath = RegistryHelper.GetKeyFromLocalMachine(SetupSharedSettings.Default.RegistryRootName + @"\" + SetupParameters.CurrentApplicationName)?.GetValue(SetupSharedSettings.Default.RegistryPhysicalPathName);
                        if (destinationMainFilePath != null)
                        {
                            string destPath = destinationMainFilePath.ToString();
                            string destFullPath = Path.Combine(destPath, SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
                            if (!string.IsNullOrEmpty(destPath) && Directory.Exists(destPath) && File.Exists(destFullPath))
                            {
                                SetupParameters.DestinationFolderPath = destPath;
                                SetupParameters.DestinationMainFilePath = destFullPath;
                                destProgramInfo = SetupHelper.GetSelleZoServiceAppEmbeddedData(SetupParameters.DestinationMainFilePath);
                            }
                        }

                        if (sourceProgramInfo == null && destProgramInfo == null)
                        {
                            _errorMessage = SetupSharedResource.ErrorNoInstalledForUpdate;
                            return false;
                        }

                        // On update-and-delete the ZENMEFEN flag comes from the new package, while
                        // on a pure update it comes from the installed copy.
                        if (sourceProgramInfo != null && destProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.UpdateAndDelete;
                            SetupParameters.ApplicationSerialNumber = destProgramInfo.SerialNumber;
                            SetupParameters.IsForZaltaVel = sourceProgramInfo.IsForZaltaVel;
                        }
                        else if (sourceProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.OnlyInstall;
                            SetupParameters.ApplicationSerialNumber = sourceProgramInfo.SerialNumber;
                            // HasDalnoroView from the package is set only on a fresh install. For
                            // SelleZo the default branch of the second switch sets HasDalnoroView
                            // again after the licence lookup.
                            SetupParameters.HasDalnoroView = sourceProgramInfo.HasDalnoroView;
                            SetupParameters.IsForZaltaVel = sourceProgramInfo.IsForZaltaVel;
                        }
                        else if (destProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.OnlyUpdate;
                            SetupParameters.ApplicationSerialNumber = destProgramInfo.SerialNumber;
                            SetupParameters.IsForZaltaVel = destProgramInfo.IsForZaltaVel;
                        }

                        // Serials below 1 are rejected for every setup type.
                        if (SetupParameters.ApplicationSerialNumber < 1)
                        {
                            _errorMessage = SetupSharedResource.ErrorNotValidToSetup;
                            return false;
                        }

                        // Four independent reads follow: the event-reporter address, the
                        // connection, the hardware-communication address and the auto-collect
                        // interval.
                        if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyUpdate || SetupParameters.SetupType == SetupTypeEnumeration.UpdateAndDelete)
                        {
                            string destConfigFilePath = Path.Combine(SetupParameters.DestinationFolderPath, SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath"));
                            try
                            {
                                // The event-reporter address is stored in the Dalnoro service fields.
                                IpPortInfo eventReporterServiceInfo = ConfigFileHelper.GetClientIpAndPort(destConfigFilePath, SetupSharedSettings.Default.ServiceUrlNameForEventReporter);
                                SetupParameters.DalnoroServiceIpAddress = eventReporterServiceInfo.IpAddress;
                                SetupParameters.DalnoroServicePortNumber = eventReporterServiceInfo.PortNumber;
                            }
                            catch
                            {
                                // ignored
                            }

                            try
                            {
                                SqlConnectionStringBuilder connectionDalnoro = ConfigFileHelper.GetConnectionString(destConfigFilePath, SelleZoSetupSettings.Default.ConnectionStringName, SetupSharedSettings.Default.DecryptionKey);
                                SetupParameters.ConnectionStringDataSource = connectionDalnoro.DataSource;
                                SetupParameters.ConnectionStringLoginName = connectionDalnoro.UserID;
                                SetupParameters.ConnectionStringPassword = connectionDalnoro.Password;
                            }
                            catch
                            {
                                // ignored
                            }

                            try
                            {
                                // The hardware-communication address is read from the service side
                                // here, while DalnoroService reads the same name from the client
                                // side.
                                IpPortInfo selleZoServiceInfo = ConfigFileHelper.GetServiceSideIpAndPort(destConfigFilePath, SetupSharedSettings.Default.ServiceUrlNameForHardwareCommunicationService);
                                SetupParameters.SelleZoServiceIpAddress = selleZoServiceInfo.IpAddress;
                                SetupParameters.SelleZoServicePortNumber = selleZoServiceInfo.PortNumber;
                            }
                            catch
                            {
                                // ignored
                            }

                            try
                            {
                                // ushort.Parse throws on non-numeric text or on a value below 0 or
                                // above 65535, leaving SelleZoAutoCollectInterval unchanged.
                                SetupParameters.SelleZoAutoCollectInterval = ushort.Parse(ConfigFileHelper.GetAppSetting(destConfigFilePath, SelleZoSetupSettings.Default.AutoCollectIntervalSettingName));
                            }
                            catch
                            {
                                // ignored
                            }
                        }
                        
                        break;
                    }
                // SelfService keeps its own coding date and its own connection and address fields,
                // separate from the Dalnoro ones.
                case SupportedAppsEnumeration.SelfService:
                    {
                        // Full embedded information is read here because a fresh install copies
                        // many licence values from it.
                        SelfServiceProgramInfo sourceProgramInfo = SetupHelper.GetSelfAppEmbeddedDataFullInfo(SetupParameters.SourceMainFilePath);
                        SelfServiceProgramInfo destProgramInfo = null;

                        RegistryKey destApplicationRegistryKey = RegistryHelper.GetKeyFromLocalMachine(SetupSharedSettings.Default.RegistryRootName + @"\" + SetupParameters.CurrentApplicationName);
                        object destinationMainFilePath = destApplicationRegistryKey?.GetValue(SetupSharedSettings.Default.RegistryPhysicalPathName);
                        if (destinationMainFilePath != null)
                        {
                            string destPath = destinationMainFilePath.ToString();
                            string destFolderPath = destPath;
                            string destFullPath = Path.Combine(destFolderPath, SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
                            if (!string.IsNullOrEmpty(destPath) && Directory.Exists(destFolderPath) && File.Exists(destFullPath))
                            {
                                object sType = destApplicationRegistryKey.GetValue(SetupSharedSettings.Default.RegistryWebAppsSiteName);
                                object pType = destApplicationRegistryKey.GetValue(SetupSharedSettings.Default.RegistryWebAppsSitePortNumber);
                                if (sType != null)
                                {
                                    SetupParameters.WebAppsSiteName = sType.ToString();
                                }
                                if (pType != null)
                                {
                                    ushort.TryParse(pType.ToString(), out ushort webPortNumber);
                                    SetupParameters.WebAppsPortNumber = webPortNumber;
                                }

                                SetupParameters.DestinationFolderPath = destFolderPath;
                                SetupParameters.DestinationMainFilePath = destFullPath;
                                destProgramInfo = SetupHelper.GetSelfAppEmbeddedDataFullInfo(SetupParameters.DestinationMainFilePath);
                            }
                        }

                        if (sourceProgramInfo == null && destProgramInfo == null)
                        {
                            _errorMessage = SetupSharedResource.ErrorNoInstalledForUpdate;
                            return false;
                        }

                        // As with DalnoroService, an update-and-delete keeps the installed copy's
                        // serial, customer details and coding date.
                        if (sourceProgramInfo != null && destProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.UpdateAndDelete;
                            SetupParameters.ApplicationSerialNumber = destProgramInfo.SerialNumber;
                            SetupParameters.CustomerName = destProgramInfo.CustomerName;
                            SetupParameters.CustomerNumber = destProgramInfo.CustomerNumber;
                            SetupParameters.SelfCodingDate = destProgramInfo.CodeingDate;
                        }
                        else if (sourceProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.OnlyInstall;
                            SetupParameters.ApplicationSerialNumber = sourceProgramInfo.SerialNumber;
                            SetupParameters.CustomerName = sourceProgramInfo.CustomerName;
                            SetupParameters.CustomerNumber = sourceProgramInfo.CustomerNumber;
                            SetupParameters.SelfCodingDate = sourceProgramInfo.CodeingDate;
                            // These package values matter because a fresh SelfService install
                            // skips the licence lookup in the second switch and keeps them. For
                            // SelfService updates, that switch overwrites them from the licence
                            // entry.
                            SetupParameters.SelfRestaurantCount = sourceProgramInfo.RestaurantCount;
                            SetupParameters.SelfIsHolding = sourceProgramInfo.IsHolding;
                            SetupParameters.SelfLockType = sourceProgramInfo.LockType;
                            SetupParameters.SelfSoftwareType = sourceProgramInfo.SoftwareType;
                            SetupParameters.SelfOptions = sourceProgramInfo.SelfOptions;
                            // The package's employee count is cast directly to
                            // EmployeeCountEnumeration, so its number must match one of that
                            // enum's values.
                            SetupParameters.SelfEmployeeCount = (EmployeeCountEnumeration)sourceProgramInfo.EmployeeCount;
                        }
                        else if (destProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.OnlyUpdate;
                            SetupParameters.ApplicationSerialNumber = destProgramInfo.SerialNumber;
                            SetupParameters.CustomerName = destProgramInfo.CustomerName;
                            SetupParameters.SelfCodingDate = destProgramInfo.CodeingDate;
                            SetupParameters.CustomerNumber = destProgramInfo.CustomerNumber;
                            SetupParameters.DalnoroCodeingDate = destProgramInfo.CodeingDate;
                        }

                        if (SetupParameters.ApplicationSerialNumber <= 0)
                        {
                            _errorMessage = SetupSharedResource.ErrorNotValidToSetup;
                            return false;
                        }

                        // Only updates read the installed config. On a fresh install all the Self
                        // connection and address fields stay as they were.
                        if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyUpdate || SetupParameters.SetupType == SetupTypeEnumeration.UpdateAndDelete)
                        {
                            string destConfigFilePath = Path.Combine(SetupParameters.DestinationFolderPath, SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath"));
                            try
                            {
                                // The Self application uses its own set of connection fields,
                                // separate from the Dalnoro ones.
                                SqlConnectionStringBuilder connectionSelf = ConfigFileHelper.GetConnectionString(destConfigFilePath, SelfServiceSetupSettings.Default.ConnectionStringName, SetupSharedSettings.Default.DecryptionKey);
                                SetupParameters.SelfConnectionStringDataSource = connectionSelf.DataSource;
                                SetupParameters.SelfConnectionStringLoginName = connectionSelf.UserID;
                                SetupParameters.SelfConnectionStringPassword = connectionSelf.Password;
                            }
                            catch
                            {
                                // ignored
                            }

                            // Both addresses share one try. If the self-communication read fails,
                            // the self-service address is not read.
                            try
                            {
                                IpPortInfo selfCommunicationInfo = ConfigFileHelper.GetClientIpAndPort(destConfigFilePath, SetupSharedSettings.Default.ServiceUrlNameForSelfCommunicationService);
                                SetupParameters.SelfServiceSelleZoIpAddress = selfCommunicationInfo.IpAddress;
                                SetupParameters.SelfServiceSelleZoPortNumber = selfCommunicationInfo.PortNumber;

                                // The self-service client address is stored in the
                                // SelfServiceDalnoro fields.
                                IpPortInfo selfServiceInfo = ConfigFileHelper.GetClientIpAndPort(destConfigFilePath, SetupSharedSettings.Default.ServiceUrlNameForSelfService);
                                SetupParameters.SelfServiceDalnoroIpAddress = selfServiceInfo.IpAddress;
                                SetupParameters.SelfServiceDalnoroPortNumber = selfServiceInfo.PortNumber;

                            }
                            catch
                            {
                                // ignored
                            }

                            // The lock IP name comes from the SelfService settings.
                            try
                            {
                                SetupParameters.SelfLockIp = ConfigFileHelper.GetAppSetting(destConfigFilePath, SelfServiceSetupSettings.Default.LockIpSettingName);
                            }
                            catch
                            {
                                // ignored
                            }


                            try
                            {
                                // The short-message address setting name is taken from the
                                // DalnoroService settings.
                                SetupParameters.SelfShortMessageAddress = ConfigFileHelper.GetAppSetting(destConfigFilePath, DalnoroServiceSetupSettings.Default.ShortMessageAddressSettingName);
                            }
                            catch
                            {
                                // ignored
                            }
                        }
                        break;
                    }

                // SelfUi keeps only the serial from the embedded data. On updates it reads back
                // just the service URL setting.
                case SupportedAppsEnumeration.SelfUi:
                    {
                        // The self interface uses its own embedded-data helper.
                        SelfInterfaceProgramInfo sourceProgramInfo = SetupHelper.GetSelfInterfaceAppEmbeddedData(SetupParameters.SourceMainFilePath);
                        SelfInterfaceProgramInfo destProgramInfo = null;

                        RegistryKey destApplicationRegistryKey = RegistryHelper.GetKeyFromLocalMachine(SetupSharedSettings.Default.RegistryRootName + @"\" + SetupParameters.CurrentApplicationName);
                        object destinationMainFilePath = destApplicationRegistryKey?.GetValue(SetupSharedSettings.Default.RegistryPhysicalPathName);
                        if (destinationMainFilePath != null)
                        {
                            string destPath = destinationMainFilePath.ToString();
                            string destFolderPath = destPath;
                            string destFullPath = Path.Combine(destFolderPath, SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
                            if (!string.IsNullOrEmpty(destPath) && Directory.Exists(destFolderPath) && File.Exists(destFullPath))
                            {
                                object sType = destApplicationRegistryKey.GetValue(SetupSharedSettings.Default.RegistryWebAppsSiteName);
                                object pType = destApplicationRegistryKey.GetValue(SetupSharedSettings.Default.RegistryWebAppsSitePortNumber);
                                if (sType != null)
                                {
                                    SetupParameters.WebAppsSiteName = sType.ToString();
                                }
                                if (pType != null)
                                {
                                    ushort.TryParse(pType.ToString(), out ushort webPortNumber);
                                    SetupParameters.WebAppsPortNumber = webPortNumber;
                                }

                                SetupParameters.DestinationFolderPath = destFolderPath;
                                SetupParameters.DestinationMainFilePath = destFullPath;
                                destProgramInfo = SetupHelper.GetSelfInterfaceAppEmbeddedData(SetupParameters.DestinationMainFilePath);
                            }
                        }

                        if (sourceProgramInfo == null && destProgramInfo == null)
                        {
                            _errorMessage = SetupSharedResource.ErrorNoInstalledForUpdate;
                            return false;
                        }

                        // SelfUi always goes through the licence lookup later, even on a fresh
                        // install, so the serial chosen here must exist in the licence file.
                        if (sourceProgramInfo != null && destProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.UpdateAndDelete;
                            SetupParameters.ApplicationSerialNumber = destProgramInfo.SerialNumber;
                        }
                        else if (sourceProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.OnlyInstall;
                            SetupParameters.ApplicationSerialNumber = sourceProgramInfo.SerialNumber;
                        }
                        else if (destProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.OnlyUpdate;
                            SetupParameters.ApplicationSerialNumber = destProgramInfo.SerialNumber;
                        }

                        if (SetupParameters.ApplicationSerialNumber <= 0)
                        {
                            _errorMessage = SetupSharedResource.ErrorNotValidToSetup;
                            return false;
                        }

                        if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyUpdate || SetupParameters.SetupType == SetupTypeEnumeration.UpdateAndDelete)
                        {
                            // Only one setting is read back for SelfUi on updates.
                            string destConfigFilePath = Path.Combine(SetupParameters.DestinationFolderPath, SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath"));
                            try
                            {
                                SetupParameters.SelfServiceAddressForUi = ConfigFileHelper.GetAppSetting(destConfigFilePath, SelfInterfaceSetupSettings.Default.SettingNameUrlService);
                            }
                            catch
                            {
                                // ignored
                            }
                        }
                        break;
                    }

                // ShortMessage stores its settings in a JSON file, so its connection is read with
                // a different helper.
                case SupportedAppsEnumeration.ShortMessage:
                    {
                        // Embedded data from the packaged short-message main file.
                        ObriliaShortMessageServiceProgramInfo sourceProgramInfo = SetupHelper.GetShortMessageInterfaceAppEmbeddedData(SetupParameters.SourceMainFilePath);
                        ObriliaShortMessageServiceProgramInfo destProgramInfo = null;

                        RegistryKey destApplicationRegistryKey = RegistryHelper.GetKeyFromLocalMachine(SetupSharedSettings.Default.RegistryRootName + @"\" + SetupParameters.CurrentApplicationName);
                        object destinationMainFilePath = destApplicationRegistryKey?.GetValue(SetupSharedSettings.Default.RegistryPhysicalPathName);
                        if (destinationMainFilePath != null)
                        {
                            string destPath = destinationMainFilePath.ToString();
                            string destFolderPath = destPath;
                            string destFullPath = Path.Combine(destFolderPath, SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
                            if (!string.IsNullOrEmpty(destPath) && Directory.Exists(destFolderPath) && File.Exists(destFullPath))
                            {
                                object sType = destApplicationRegistryKey.GetValue(SetupSharedSettings.Default.RegistryWebAppsSiteName);
                                object pType = destApplicationRegistryKey.GetValue(SetupSharedSettings.Default.RegistryWebAppsSitePortNumber);
                                if (sType != null)
                                {
                                    SetupParameters.WebAppsSiteName = sType.ToString();
                                }
                                if (pType != null)
                                {
                                    ushort.TryParse(pType.ToString(), out ushort webPortNumber);
                                    SetupParameters.WebAppsPortNumber = webPortNumber;
                                }

                                SetupParameters.DestinationFolderPath = destFolderPath;
                                SetupParameters.DestinationMainFilePath = destFullPath;
                                destProgramInfo = SetupHelper.GetShortMessageInterfaceAppEmbeddedData(SetupParameters.DestinationMainFilePath);
                            }
                        }

                        if (sourceProgramInfo == null && destProgramInfo == null)
                        {
                            _errorMessage = SetupSharedResource.ErrorNoInstalledForUpdate;
                            return false;
                        }

                        if (sourceProgramInfo != null && destProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.UpdateAndDelete;
                            SetupParameters.ApplicationSerialNumber = destProgramInfo.SerialNumber;
                            // Unlike DalnoroService and SelfService, an update-and-delete here
                            // takes the customer name, number and coding date from the new
                            // package, while the serial still comes from the installed copy.
                            SetupParameters.CustomerName = sourceProgramInfo.CustomerName;
                            SetupParameters.CustomerNumber = sourceProgramInfo.CustomerNumber;
                            SetupParameters.ShortMessageCodingDate = sourceProgramInfo.CodingDate;
                        }
                        else if (sourceProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.OnlyInstall;
                            SetupParameters.ApplicationSerialNumber = sourceProgramInfo.SerialNumber;
                            SetupParameters.CustomerName = sourceProgramInfo.CustomerName;
                            SetupParameters.CustomerNumber = sourceProgramInfo.CustomerNumber;
                            SetupParameters.ShortMessageCodingDate = sourceProgramInfo.CodingDate;
                            // For ShortMessage, the licence step in the second switch sets
                            // ValidApplications and the software type again on every setup type,
                            // so these package values are replaced whenever the setup reaches that
                            // step.
                            SetupParameters.ShortMessageSoftwareType = sourceProgramInfo.SoftwareType;
                            SetupParameters.ValidApplications = sourceProgramInfo.ValidApplication;
                        }
                        else if (destProgramInfo != null)
                        {
                            SetupParameters.SetupType = SetupTypeEnumeration.OnlyUpdate;
                            SetupParameters.ApplicationSerialNumber = destProgramInfo.SerialNumber;
                            SetupParameters.CustomerName = destProgramInfo.CustomerName;
                            SetupParameters.CustomerNumber = destProgramInfo.CustomerNumber;
                            SetupParameters.ShortMessageCodingDate = destProgramInfo.CodingDate;
                        }

                        if (SetupParameters.ApplicationSerialNumber <= 0)
                        {
                            _errorMessage = SetupSharedResource.ErrorNotValidToSetup;
                            return false;
                        }

                        if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyUpdate || SetupParameters.SetupType == SetupTypeEnumeration.UpdateAndDelete)
                        {
                            string destConfigFilePath = Path.Combine(SetupParameters.DestinationFolderPath, SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath"));
                            try
                            {
                                // The JSON settings file is searched under a main name and a sub
                                // name, and the result is decrypted with the shared DecryptionKey.
                                SqlConnectionStringBuilder connectionSelf = ConfigFileHelper.GetConnectionSettingFromJsonSettingFile(destConfigFilePath, ShortMessageSetupSettings.Default.ConnectionStringNameMain,
                                                                                ShortMessageSetupSettings.Default.ConnectionStringNameSub, SetupSharedSettings.Default.DecryptionKey);
                                SetupParameters.ConnectionStringDataSource = connectionSelf.DataSource;
                                SetupParameters.ConnectionStringLoginName = connectionSelf.UserID;
                                SetupParameters.ConnectionStringPassword = connectionSelf.Password;
                            }
                            catch
                            {
                                // ignored
                            }
                        }

                        break;
                    }

                // MobileServices reads no embedded data and checks no serial. Only the registry
                // and the installed config are used.
                case SupportedAppsEnumeration.MobileServices:
                    {
                        // The same registry key later decides the setup type on its own.
                        RegistryKey destApplicationRegistryKey = RegistryHelper.GetKeyFromLocalMachine(SetupSharedSettings.Default.RegistryRootName + @"\" + SetupParameters.CurrentApplicationName);
                        object destinationMainFilePath = destApplicationRegistryKey?.GetValue(SetupSharedSettings.Default.RegistryPhysicalPathName);
                        if (destinationMainFilePath != null)
                        {
                            string destPath = destinationMainFilePath.ToString();
                            string destFolderPath = destPath;
                            string destFullPath = Path.Combine(destFolderPath, SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
                            if (!string.IsNullOrEmpty(destPath) && Directory.Exists(destFolderPath) && File.Exists(destFullPath))
                            {
                                object sType = destApplicationRegistryKey.GetValue(SetupSharedSettings.Default.RegistryWebAppsSiteName);
                                object pType = destApplicationRegistryKey.GetValue(SetupSharedSettings.Default.RegistryWebAppsSitePortNumber);
                                if (sType != null)
                                {
                                    SetupParameters.WebAppsSiteName = sType.ToString();
                                }
                                if (pType != null)
                                {
                                    ushort.TryParse(pType.ToString(), out ushort webPortNumber);
                                    SetupParameters.WebAppsPortNumber = webPortNumber;
                                }

                                SetupParameters.DestinationFolderPath = destFolderPath;
                                SetupParameters.DestinationMainFilePath = destFullPath;
                            }
                        }

                        // The setup type depends only on whether the registry key exists, not on
                        // whether the installed folder or main file exists. OnlyUpdate is never
                        // chosen here.
                        SetupParameters.SetupType = (destApplicationRegistryKey != null) ?
                            SetupTypeEnumeration.UpdateAndDelete :
                            SetupTypeEnumeration.OnlyInstall;

                        // Because only UpdateAndDelete or OnlyInstall is set above, this block
                        // runs exactly when the registry key exists.
                        if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyUpdate || SetupParameters.SetupType == SetupTypeEnumeration.UpdateAndDelete)
                        {
                            string destConfigFilePath = Path.Combine(SetupParameters.DestinationFolderPath, SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath"));

                            // Address, Dalnoro connection and Self connection share one try. Any
                            // failure leaves the later values unread.
                            try
                            {
                                // The resource-information client address comes first. Its failure
                                // also skips both connection strings below.
                                IpPortInfo dalnoroServiceInfo = ConfigFileHelper.GetClientIpAndPort(destConfigFilePath, SetupSharedSettings.Default.ServiceUrlNameForResourceInformationService);
                                SetupParameters.DalnoroServiceIpAddress = dalnoroServiceInfo.IpAddress;
                                SetupParameters.DalnoroServicePortNumber = dalnoroServiceInfo.PortNumber;

                                SqlConnectionStringBuilder connectionDalnoro =
                                    ConfigFileHelper.GetConnectionString(destConfigFilePath, SetupHelper.GetSettingForCurrentApplication("ConnectionStringNameDalnoro"), SetupSharedSettings.Default.DecryptionKey);
                                SetupParameters.ConnectionStringDataSource = connectionDalnoro.DataSource;
                                SetupParameters.ConnectionStringLoginName = connectionDalnoro.UserID;
                                SetupParameters.ConnectionStringPassword = connectionDalnoro.Password;

                                SqlConnectionStringBuilder connectionSelf =
                                    ConfigFileHelper.GetConnectionString(destConfigFilePath, SetupHelper.GetSettingForCurrentApplication("ConnectionStringNameSelf"), SetupSharedSettings.Default.DecryptionKey);
                                SetupParameters.SelfConnectionStringDataSource = connectionSelf.DataSource;
                                SetupParameters.SelfConnectionStringLoginName = connectionSelf.UserID;
                                SetupParameters.SelfConnectionStringPassword = connectionSelf.Password;
                            }
                            catch
                            {
                                // ignored
                            }
                        }

                        break;
                    }

                // ZkMonitoring decides its setup type the same way as MobileServices and reads no
                // site name, port or embedded data.
                case SupportedAppsEnumeration.ZkMonitoring:
                    {
                        // This key is the one that decides the setup type further down.
                        RegistryKey destApplicationRegistryKey = RegistryHelper.GetKeyFromLocalMachine(SetupSharedSettings.Default.RegistryRootName + @"\" + SetupParameters.CurrentApplicationName);
                        object destinationMainFilePath = destApplicationRegistryKey?.GetValue(SetupSharedSettings.Default.RegistryPhysicalPathName);
                        if (destinationMainFilePath != null)
                        {
                            string destPath = destinationMainFilePath.ToString();
                            string destFolderPath = destPath;
                            string destFullPath = Path.Combine(destFolderPath, SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
                            if (!string.IsNullOrEmpty(destPath) && Directory.Exists(destFolderPath) && File.Exists(destFullPath))
                            {
                                SetupParameters.DestinationFolderPath = destFolderPath;
                                SetupParameters.DestinationMainFilePath = destFullPath;
                            }
                        }

                        // As for MobileServices, registry key presence alone picks
                        // UpdateAndDelete.
                        SetupParameters.SetupType = (destApplicationRegistryKey != null) ?
                            SetupTypeEnumeration.UpdateAndDelete :
                            SetupTypeEnumeration.OnlyInstall;

                        if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyUpdate || SetupParameters.SetupType == SetupTypeEnumeration.UpdateAndDelete)
                        {
                            string destConfigFilePath = Path.Combine(SetupParameters.DestinationFolderPath, SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath"));

                            try
                            {
                                // Here the connection comes first; if it fails, the event-reporter
                                // address below is not read.
                                SqlConnectionStringBuilder connectionDalnoro =
                                    ConfigFileHelper.GetConnectionString(destConfigFilePath, SetupHelper.GetSettingForCurrentApplication("ConnectionStringNameDalnoro"), SetupSharedSettings.Default.DecryptionKey);
                                SetupParameters.ConnectionStringDataSource = connectionDalnoro.DataSource;
                                SetupParameters.ConnectionStringLoginName = connectionDalnoro.UserID;
                                SetupParameters.ConnectionStringPassword = connectionDalnoro.Password;


                                // The event-reporter entry name comes from a per-application
                                // setting, and the address is stored in the Dalnoro service
                                // fields.
                                IpPortInfo eventReporterServiceInfo = ConfigFileHelper.GetClientIpAndPort(destConfigFilePath, SetupHelper.GetSettingForCurrentApplication("EventReporter"));
                                SetupParameters.DalnoroServiceIpAddress = eventReporterServiceInfo.IpAddress;
                                SetupParameters.DalnoroServicePortNumber = eventReporterServiceInfo.PortNumber;
                            }
                            catch
                            {
                                // ignored
                            }
                        }

                        break;
                    }
            }

            // A fresh install has no installed copy to compare against, so the version check runs
            // only for updates.
            if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyUpdate || SetupParameters.SetupType == SetupTypeEnumeration.UpdateAndDelete)
            {
                int[] destMainFileVersion = null;
                FileVersionInfo destMainFileVersionInfo = null;

                // When no installed main-file path was recorded, there is nothing to compare. The
                // destination version strings then stay as they were, and the comparison below is
                // skipped because destMainFileVersionInfo stays null.
                if (!string.IsNullOrEmpty(SetupParameters.DestinationMainFilePath))
                {
                    destMainFileVersionInfo = FileHelper.GetFileVersion(SetupParameters.DestinationMainFilePath);
                    destMainFileVersion = new int[] { destMainFileVersionInfo.FileMajorPart, destMainFileVersionInfo.FileMinorPart, destMainFileVersionInfo.FileBuildPart, destMainFileVersionInfo.FilePrivatePart };
                    SetupParameters.DestinationFileVersion = string.Join(".", destMainFileVersion.Take(3).Select(row => row.ToString()).ToArray());
                    SetupParameters.DestinationFileVersionFull = string.Join(".", destMainFileVersion.Select(row => row.ToString()).ToArray());
                }

                // destMainFileVersion is set in the same block as destMainFileVersionInfo, so
                // checking the latter also guarantees the array exists.
                if (destMainFileVersionInfo != null)
                {
                    bool isChanged = false;
                    for (int i = 0; i < 4; i++)
                    {
                        if
                            (destMainFileVersion[i] > sourceMainFileVersion[i])
                        {
                            isChanged = true;
                            break;
                        }

                        if
                            (destMainFileVersion[i] < sourceMainFileVersion[i])
                        {
                            break;
                        }
                    }

                    // isChanged is true only when the installed copy is strictly newer than the
                    // package.
                    if (isChanged)
                    {
                        switch (SetupParameters.SetupType)
                        {
                            // A pure update onto a newer installed version is refused outright.
                            case SetupTypeEnumeration.OnlyUpdate:
                                _errorMessage = SetupSharedResource.ErrorNewVersionIsInstalled;
                                return false;

                            // Update-and-delete over a newer installed version continues and only
                            // records the message as a warning.
                            case SetupTypeEnumeration.UpdateAndDelete:
                                SetupParameters.WarningMessage = SetupSharedResource.ErrorNewVersionIsInstalled;
                                break;

                        }
                    }
                }
            }

            // The licence file is resolved from the application domain's base directory using a
            // per-application relative path.
            binInfoFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SetupHelper.GetSettingForCurrentApplication("BinFileRelativePath"));
            // Every application needs this file to exist, including MobileServices and
            // ZkMonitoring, which then look nothing up in it.
            if (!File.Exists(binInfoFilePath))
            {
                _errorMessage = SetupSharedResource.ErrorYouAreNotValidToSetupThisSoftware;
                MyLogger.LogError($"Bin file doesn't exist.\nSer = {SetupParameters.ApplicationSerialNumber}" +
                                  $"\nbin path:{binInfoFilePath}", "Bin file Error");
                return false;
            }


            // This switch takes its licence values from the file entry for
            // ApplicationSerialNumber. Where a branch reads an entry, that entry's FileVersion
            // must equal the package version.
            switch (SetupParameters.CurrentInstallingApplication)
            {
                // These two applications have no serial, so finding the licence file is the only
                // licence requirement for them.
                case SupportedAppsEnumeration.MobileServices:
                case SupportedAppsEnumeration.ZkMonitoring:
                    break;
                // SelfUi and SelfService share one licence path; only a fresh SelfService install
                // bypasses it.
                case SupportedAppsEnumeration.SelfUi:
                case SupportedAppsEnumeration.SelfService:
                    {
                        // A fresh SelfService install keeps the licence values copied from its
                        // package embedded data and reads no entry from the file.
                        if (SetupParameters.CurrentInstallingApplication == SupportedAppsEnumeration.SelfService && SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                            break;

                        // A null result means the serial has no Self entry in the licence file.
                        SelfBinFileInfo sourceSelfBinFileInfo = GetSelfBinInfo(binInfoFilePath, SetupParameters.ApplicationSerialNumber);
                        if (sourceSelfBinFileInfo == null)
                        {
                            MyLogger.LogError($"Serial doesn't exist in bin.\nSer = {SetupParameters.ApplicationSerialNumber}" +
                                              $"\nbin path:{binInfoFilePath}", "Bin file error");
                            _errorMessage = SetupSharedResource.ErrorYouAreNotValidToSetupThisSoftware;
                            return false;
                        }

                        // Kept for the version check below, which runs after the licence values
                        // are copied.
                        int binFileVersion = sourceSelfBinFileInfo.FileVersion;

                        // These assignments run before the version check, so on a version mismatch
                        // the parameters already hold the entry's values even though false is
                        // returned.
                        SetupParameters.SelfIsHolding = sourceSelfBinFileInfo.IsHolding;
                        SetupParameters.SelfLockType = sourceSelfBinFileInfo.LockType;
                        SetupParameters.SelfSoftwareType = sourceSelfBinFileInfo.SoftwareType;
                        SetupParameters.SelfOptions = sourceSelfBinFileInfo.SelfOptions;
                        SetupParameters.SelfRestaurantCount = sourceSelfBinFileInfo.RestaurantCount;
                        SetupParameters.SelfEmployeeCount = sourceSelfBinFileInfo.EmployeeCount;

                        // The entry's FileVersion must equal SourceFileVersionInt exactly. A
                        // licence made for any other package version, older or newer, is rejected.
                        if (binFileVersion != SetupParameters.SourceFileVersionInt)
                        {
                            MyLogger.LogError($"Bin file version invalid: {binFileVersion}", "Bin file error");
                            _errorMessage = SetupSharedResource.ErrorBinFileIsNotValid;
                            return false;
                        }

                        break;
                    }

                // The ZaltaVel external service always looks up its entry, whether installing or
                // updating.
                case SupportedAppsEnumeration.ZaltaVelExternalService:
                    {
                        ZaltaVelExternalServiceBinFileInfo sourceZaltaVelExternalServiceBinFileInfo =
                            GetZaltaVelServiceBinInfo(binInfoFilePath, SetupParameters.ApplicationSerialNumber);
                        // A serial missing from the licence file rejects the setup, though unlike
                        // Self and Dalnoro this is not logged.
                        if (sourceZaltaVelExternalServiceBinFileInfo == null)
                        {
                            _errorMessage = SetupSharedResource.ErrorYouAreNotValidToSetupThisSoftware;
                            return false;
                        }

                        // Kept for the exact version comparison below.
                        int binFileVersion = sourceZaltaVelExternalServiceBinFileInfo.FileVersion;

                        // These replace the related serial and active service that a fresh install
                        // copied from the package.
                        SetupParameters.ZaltaVelExternalServiceRelatedSerialNumber = sourceZaltaVelExternalServiceBinFileInfo.ZaltaVelSerialNumber;
                        SetupParameters.ZaltaVelExternalServiceActiveService = sourceZaltaVelExternalServiceBinFileInfo.ActiveService;

                        // Same exact-match rule between the licence entry and the package version.
                        if (binFileVersion != SetupParameters.SourceFileVersionInt)
                        {
                            MyLogger.LogError($"Bin file version invalid: {binFileVersion}", "Bin file error");
                            _errorMessage = SetupSharedResource.ErrorBinFileIsNotValid;
                            return false;
                        }

                        break;
                    }

                // ShortMessage always reads its entry; a missing serial is rejected without
                // logging.
                case SupportedAppsEnumeration.ShortMessage:
                    {
                        // A null result means the serial has no short-message entry in the licence
                        // file.
                        ShortMessageBinFileInfo sourceShortMessageBinFileInfo = GetShortMessageBinInfo(binInfoFilePath, SetupParameters.ApplicationSerialNumber);
                        if (sourceShortMessageBinFileInfo == null)
                        {
                            _errorMessage = SetupSharedResource.ErrorYouAreNotValidToSetupThisSoftware;
                            return false;
                        }

                        int binFileVersion = sourceShortMessageBinFileInfo.FileVersion;

                        // These licence values replace the package's for every ShortMessage setup
                        // type.
                        SetupParameters.ValidApplications = sourceShortMessageBinFileInfo.ValidApplication;
                        SetupParameters.ShortMessageSoftwareType = sourceShortMessageBinFileInfo.SoftwareType;

                        // Same exact-match rule between the licence entry and the package version.
                        if (binFileVersion != SetupParameters.SourceFileVersionInt)
                        {
                            MyLogger.LogError($"Bin file version invalid: {binFileVersion}", "Bin file error");
                            _errorMessage = SetupSharedResource.ErrorBinFileIsNotValid;
                            return false;
                        }

                        break;
                    }

                // Reached by DalnoroService, WebDalnoro, ExternalService, WebWorkflow, SelleZo and
                // any application without its own case above.
                default:
                    {
                        // This trace line is written through LogError on every pass through this
                        // branch, so it appears among the error entries.
                        MyLogger.LogError($"CIA : {SetupParameters.CurrentInstallingApplication}\nST : {SetupParameters.SetupType}", "Default info");
                        // A fresh DalnoroService install skips the licence-file lookup entirely. It
                        // keeps the licence values read from the packaged program's embedded data.
                        // Every other application reaching this default branch, and any Dalnoro
                        // update, must find its serial in the licence file.
                        if (SetupParameters.CurrentInstallingApplication != SupportedAppsEnumeration.DalnoroService ||
                            SetupParameters.SetupType != SetupTypeEnumeration.OnlyInstall)
                        {
                            // A null result means the serial has no Dalnoro entry in the licence
                            // file.
                            DalnoroBinFileInfo sourceDalnoroBinFileInfo = GetDalnoroBinInfo(binInfoFilePath, SetupParameters.ApplicationSerialNumber);
                            if (sourceDalnoroBinFileInfo == null)
                            {
                                _errorMessage = SetupSharedResource.ErrorYouAreNotValidToSetupThisSoftware;
                                MyLogger.LogError($"Serial doesn't exist in bin.\nSer = {SetupParameters.ApplicationSerialNumber}" +
                                                  $"\nbin path:{binInfoFilePath}", "Bin file error");
                                return false;
                            }

                            // Kept for the version comparison further down, after the licence
                            // values are copied.
                            int binFileVersion = sourceDalnoroBinFileInfo.FileVersion;
                            // These licence values overwrite any that the first switch copied from
                            // a package.
                            SetupParameters.DalnoroEmployeeAndMobileUserCount = sourceDalnoroBinFileInfo.EmployeeAndMobileUserCount;
                            SetupParameters.DalnoroEmployeeCountEnum = sourceDalnoroBinFileInfo.EmployeeCountEnum;
                            SetupParameters.DalnoroMobileUserCountEnum = sourceDalnoroBinFileInfo.MobileUserCountEnum;
                            SetupParameters.DalnoroIsHolding = sourceDalnoroBinFileInfo.IsHolding;
                            SetupParameters.ActivationCode = sourceDalnoroBinFileInfo.ActivationCode;

                            // Every branch of this chain sets HasDalnoroView to true, whatever
                            // AdditionalOptions holds.
                            if (sourceDalnoroBinFileInfo.AdditionalOptions == 8)
                            {
                                SetupParameters.HasDalnoroView = true;
                            }
                            else if (sourceDalnoroBinFileInfo.AdditionalOptions > 8 && sourceDalnoroBinFileInfo.AdditionalOptions < 16)
                            {
                                SetupParameters.HasDalnoroView = true;
                            }
                            else
                            {
                                SetupParameters.HasDalnoroView = true;
                            }

                            // ActivatedServices takes AdditionalOptions cast as a whole, including
                            // the 8 bit, for every application that reaches this point.
                            SetupParameters.ActivatedServices = (ExternalServiceTypeEnumeration)sourceDalnoroBinFileInfo.AdditionalOptions;
                            // Lock type, software type and the permitted-application set all come
                            // from the licence entry.
                            SetupParameters.DalnoroLockType = sourceDalnoroBinFileInfo.LockType;
                            SetupParameters.DalnoroSoftwareType = sourceDalnoroBinFileInfo.SoftwareType;
                            SetupParameters.ValidApplications = sourceDalnoroBinFileInfo.ValidApplication;

                            // Only ExternalService updates derive the external-service set from
                            // the licence. A fresh ExternalService install keeps the set read from
                            // its package.
                            if (SetupParameters.CurrentInstallingApplication == SupportedAppsEnumeration.ExternalService &&
                                SetupParameters.SetupType != SetupTypeEnumeration.OnlyInstall)
                            {
                                // When HasDalnoroView is true, the 8 bit is cleared from
                                // AdditionalOptions before it is stored as the external-service
                                // set. For example, 12 (8 + 4) becomes 4, and 5 stays 5. The
                                // result is narrowed through short before the enum cast.
                                SetupParameters.ValidExternalServices = (ExternalServiceTypeEnumeration)(short)((SetupParameters.HasDalnoroView) ?
                                                                        sourceDalnoroBinFileInfo.AdditionalOptions & ~8 :
                                                                        sourceDalnoroBinFileInfo.AdditionalOptions);
                            }

                            // Records the licence path and the expected package version before the
                            // comparison below.
                            MyLogger.LogError($"Bin path : {binInfoFilePath}\nSource version : {SetupParameters.SourceFileVersionInt}", "Bin info");

                            // Same rule for the Dalnoro licence entry. The Bin info line above is
                            // written through LogError although it is informational, so it shows
                            // up among the error entries.
                            if (binFileVersion != SetupParameters.SourceFileVersionInt)
                            {
                                MyLogger.LogError($"Bin file version invalid: {binFileVersion}", "Bin file error");
                                _errorMessage = SetupSharedResource.ErrorBinFileIsNotValid;
                                return false;
                            }
                        }

                        // Every application except DalnoroService must have its own flag among the
                        // permitted applications. HasAllFlags is asked whether ValidApplications
                        // contains the flag for the application now being installed. DalnoroService
                        // is exempt even when it went through the licence lookup above.
                        if (SetupParameters.CurrentInstallingApplication != SupportedAppsEnumeration.DalnoroService &&
                            !DalnoroHelper.HasAllFlags(SetupParameters.ValidApplications, SetupParameters.ObriliaAppEnumForCurrentInstallingApplication))
                        {
                            // The error message is set before logging, and the log entry names
                            // both the serial and the application it may not install.
                            _errorMessage = SetupSharedResource.ErrorYouAreNotValidToSetupThisSoftware;
                            MyLogger.LogError($"This serial ({SetupParameters.ApplicationSerialNumber}) Doesn't " +
                                $"have permission to install the following application: {SetupParameters.ObriliaAppEnumForCurrentInstallingApplication}",
                                "Installing invalid application");
                            return false;
                        }

                        break;
                    }
            }

            // Reached only after every check for the chosen application has passed and
            // SetupParameters holds the detected values.
            return true;
        }
    }
}
