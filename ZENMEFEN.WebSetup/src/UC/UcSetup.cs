/*
 * Performs the install stage of a setup wizard page. Setup picks one installer method for the
 * application being installed. That method copies files, embeds program data into the main file,
 * edits config files, writes registry values, installs services or web sites, and for some
 * applications runs SQL through RunScript. All installers share two counters, the planned total
 * and the running count, and report progress through FileCopied during the copy and
 * UpdateProgressBar after each stage. On success an installer sets
 * SetupParameters.IsSetupCompleted, calls OnMoveLevel(true) and returns true; on an uncaught
 * exception it logs, shows the message and returns false.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using System.Web.Configuration;
using System.Management;
using log4net;
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Properties;
using ZENMEFEN.WebSetup.Utilities;
using ZENMEFEN.WebSetup.Utilities.IISManager;

namespace ZENMEFEN.WebSetup.UC
{
    public partial class UcSetup : UcBase
    {
        /// <summary>
        /// Planned number of progress steps for the install in progress. Each installer sets it
        /// once, before any work, to the file count of the source folder plus the stage weights
        /// read from that application's settings class. It then becomes the progress bar's Maximum.
        /// For example, 120 source files plus weights of 5, 3 and 2 give a total of 130.
        /// </summary>
        private int _installProcessTotalSteps;
        /// <summary>
        /// Running count of finished steps, shared by every stage of an install. FileCopied adds
        /// one per copied file, and each stage adds its own weight from the settings class before
        /// calling UpdateProgressBar. UpdateProgressBar hands this value to the bar as its Step.
        /// </summary>
        private int _installProcessCurrentSteps;

        /// <summary>
        /// InitializeComponent must run first so that the designer-built panel, labels and progress
        /// bar exist before an installer touches them. Both counters then start at zero, so the
        /// first UpdateProgressBar call of an install, made before anything is counted, adds
        /// nothing to the bar.
        /// </summary>
        public UcSetup()
        {
            InitializeComponent();
            _installProcessTotalSteps = 0;
            _installProcessCurrentSteps = 0;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Moves the wizard on only when the sender is a Button whose Tag is set. The
        /// null-conditional cast makes a non-Button sender yield null instead of throwing, so that
        /// click, or one from a button with a null Tag, does nothing. The designer keeps this
        /// button hidden on this page.
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            if ((sender as Button)?.Tag != null)
            {
                OnMoveLevel(true);
            }
        }

        /// <summary>
        /// Installs the service application in a fixed order. It tries to stop the running service,
        /// copies files, embeds program data, edits the config, copies device SDKs and lock
        /// drivers, and reinstalls the service with batch files. It then writes registry values,
        /// runs the database stage, and starts the service and MSDTC. Several side steps swallow or
        /// only report their own errors, so only an exception that escapes them makes the method
        /// return false.
        /// </summary>
        private bool InstallProcessDalnoroService()
        {
            // Records whether the stop attempt below succeeded. Later, on the two update setup
            // types, the reinstall stage waits an extra WaitAfterStopService only when this flag
            // is still false.
            bool inetServiceStopped = false;

            try
            {
                // Cancel stays disabled through the whole install. Only the success path enables
                // it again, just before completion is flagged.
                BtnCancel.Enabled = false;
                try
                {
                    // The service name comes from the current application's settings. Any
                    // exception from creating the controller, stopping or sleeping is swallowed;
                    // ServiceController throws, for example, when no service of that name exists,
                    // as on a fresh machine. In that case the flag stays false.
                    ServiceController sc = new ServiceController(SetupHelper.GetSettingForCurrentApplication("ServiceName"));
                    sc.Stop();
                    // ServiceController.Stop only requests the stop and does not wait for it. The
                    // configured sleep gives the service time to stop before its files are
                    // overwritten by the copy below.
                    Thread.Sleep(DalnoroServiceSetupSettings.Default.WaitAfterStopService);
                    inetServiceStopped = true;
                }
                catch (Exception)
                {
                }


                // محاسبه تعداد گام ها
                _installProcessTotalSteps = FileHelper.CalculateFilesCount(SetupParameters.SourceFolderPath) +
                                            DalnoroServiceSetupSettings.Default.StepCountDatabaseUpdate +
                                            DalnoroServiceSetupSettings.Default.StepCountFileCoding +
                                            DalnoroServiceSetupSettings.Default.StepCountConfigFileChanges +
                                            DalnoroServiceSetupSettings.Default.StepCountRegistryChanges +
                                            DalnoroServiceSetupSettings.Default.StepCountRegisterLock +
                                            DalnoroServiceSetupSettings.Default.StepCountRegisterDevices +
                                            DalnoroServiceSetupSettings.Default.StepCountInstallService +
                                            DalnoroServiceSetupSettings.Default.StepCountStartService;
                                            

                // The bar runs from zero to the planned total. Step is set to zero so that the
                // UpdateProgressBar call that follows adds nothing while the running count is
                // still zero. The bar starts empty even if Value had been left higher.
                progressBarSetup.Minimum = 0;
                progressBarSetup.Maximum = _installProcessTotalSteps;
                progressBarSetup.Value = 0;
                progressBarSetup.Step = 0;
                // The label text is set before UpdateProgressBar because that call refreshes the
                // label and pumps messages. Text set on a label without such a refresh may not
                // repaint, since this method runs on the UI thread and blocks painting until it
                // returns.
                lblCurrentStepName.Text = SetupSharedResource.SetupStepCopyFiles;
                UpdateProgressBar();

                // Copy all files
                // --------------
                if (Directory.Exists(SetupParameters.DestinationFolderPath) == false)
                {
                    // On a fresh install the destination may not exist yet. Creating it here gives
                    // the attribute reset and the copy below a folder to work on.
                    Directory.CreateDirectory(SetupParameters.DestinationFolderPath);
                }

                // Runs on the destination before the copy, so whatever attribute change it makes
                // applies to files from an earlier version that the copy will meet.
                FileHelper.SetDirectoryAttributesNormal(SetupParameters.DestinationFolderPath);

                // FileCopied runs once per copied file and adds one step each time. This matches
                // the file-count term in the total above. The list naming Dalnoro.CustomRoutine.dll
                // is passed only for the two update setup types; a new setup passes null.
                FileHelper.CopyDirectory(SetupParameters.SourceFolderPath, SetupParameters.DestinationFolderPath, true, true, FileCopied,
                    (SetupParameters.SetupType == SetupTypeEnumeration.UpdateAndDelete ||
                     SetupParameters.SetupType == SetupTypeEnumeration.OnlyUpdate)
                        ? new System.Collections.Generic.List<string>()
                        {
                            "Dalnoro.CustomRoutine.dll"
                        }
                        : null);
                // Register new application version & destination folder path
                if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                {
                    // Only a new install takes the source version into the destination version
                    // fields and builds DestinationMainFilePath from the destination folder and
                    // MainFileRelativePath. On updates these fields keep the values already held
                    // in SetupParameters. The embedding step below writes into whatever
                    // DestinationMainFilePath then holds.
                    SetupParameters.DestinationFileVersion = SetupParameters.SourceFileVersion;
                    SetupParameters.DestinationFileVersionFull = SetupParameters.SourceFileVersionFull;
                    SetupParameters.DestinationMainFilePath =
                        Path.Combine(SetupParameters.DestinationFolderPath,
                            SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
                }
                // --------------
                // Copy all files

                lblCurrentStepName.Text = SetupSharedResource.SetupStepCoding;
                // No weight is added at this point, so this update only repaints the new label
                // with the count already reached by the copy.
                UpdateProgressBar();

                // coding
                // ------
                DalnoroServiceProgramInfo appInfo = new DalnoroServiceProgramInfo
                {
                    CustomerName = SetupParameters.CustomerName,
                    CustomerNumber = SetupParameters.CustomerNumber,
                    SerialNumber = SetupParameters.ApplicationSerialNumber,
                    CodeingDate = SetupParameters.DalnoroCodeingDate,
                    EmployeeAndMobileUserCount = SetupParameters.DalnoroEmployeeAndMobileUserCount,
                    EmployeeCountEnum = SetupParameters.DalnoroEmployeeCountEnum,
                    MobileUserCountEnum = SetupParameters.DalnoroMobileUserCountEnum,
                    IsHolding = SetupParameters.DalnoroIsHolding,
                    LockType = SetupParameters.DalnoroLockType,
                    SoftwareLockValue = SetupParameters.DalnoroSoftwareLockValue,
                    SoftwareType = SetupParameters.DalnoroSoftwareType,
                    ValidApplication = SetupParameters.ValidApplications,
                    HasDalnoroView = SetupParameters.HasDalnoroView,
                    ActivatedServices = SetupParameters.ActivatedServices,
                    IsForZaltaVel = SetupParameters.IsForZaltaVel
                };
                // Writes appInfo into the main file at DestinationMainFilePath. A false result is
                // logged under its own tag, the coding error message is shown, and
                // Application.Exit is called. Each installer in this class uses a different tag,
                // from error 1 to error 9, so a log line shows which application's embedding
                // failed.
                if (SetupHelper.SetDalnoroAppEmbeddedData(SetupParameters.DestinationMainFilePath, appInfo) == false)
                {
                    MyLogger.LogError(@"error 1");
                    MessageBox.Show(SetupSharedResource.ErrorOnApplicationCoding);
                    Application.Exit();
                }

                // The coding weight comes from DalnoroServiceSetupSettings. It is added after the
                // embedding call returns, and the next UpdateProgressBar draws it.
                _installProcessCurrentSteps += DalnoroServiceSetupSettings.Default.StepCountFileCoding;
                // ------
                // coding


                lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToConfig;
                UpdateProgressBar();
                // The path joins the destination folder with ConfigFileRelativePath from the
                // application's settings, so the freshly copied config, not the one in the source
                // folder, is edited by every call that follows.
                string configFilePath = Path.Combine(SetupParameters.DestinationFolderPath,
                    SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath"));

                // Two Entity Framework connection strings go into the same config: this one for
                // the Dalnoro model, the next for the Self model. Both use the same data source,
                // DatabaseName and login. SetupSharedSettings.DecryptionKey is passed along with
                // the password. The model and connection string names are read from the
                // application's settings.
                ConfigFileHelper.SetConnectionStringForEntityFramework(configFilePath,
                    SetupHelper.GetSettingForCurrentApplication("ModelNameDalnoro"),
                    SetupHelper.GetSettingForCurrentApplication("ConnectionStringNameDalnoro"),
                    SetupParameters.ConnectionStringDataSource,
                    SetupHelper.GetSettingForCurrentApplication("DatabaseName"),
                    SetupParameters.ConnectionStringLoginName,
                    SetupParameters.ConnectionStringPassword, SetupSharedSettings.Default.DecryptionKey);

                // Same server, database and credentials as the entry above; only the model and
                // connection string names, read from the Self settings keys, differ.
                ConfigFileHelper.SetConnectionStringForEntityFramework(configFilePath,
                    SetupHelper.GetSettingForCurrentApplication("ModelNameSelf"),
                    SetupHelper.GetSettingForCurrentApplication("ConnectionStringNameSelf"),
                    SetupParameters.ConnectionStringDataSource,
                    SetupHelper.GetSettingForCurrentApplication("DatabaseName"),
                    SetupParameters.ConnectionStringLoginName,
                    SetupParameters.ConnectionStringPassword, SetupSharedSettings.Default.DecryptionKey);

                ConfigFileHelper.SetAppSetting(configFilePath,
                    DalnoroServiceSetupSettings.Default.LockIpSettingName, string.IsNullOrEmpty(SetupParameters.DalnoroLockIp) ? DalnoroServiceSetupSettings.Default.DefaultLockIp : SetupParameters.DalnoroLockIp);

                // The short message address follows the same rule: a null or empty value writes
                // DefaultShortMessageAddress, any other value is written as given.
                ConfigFileHelper.SetAppSetting(configFilePath,
                    DalnoroServiceSetupSettings.Default.ShortMessageAddressSettingName, string.IsNullOrEmpty(SetupParameters.DalnoroShortMessageAddress) ? DalnoroServiceSetupSettings.Default.DefaultShortMessageAddress : SetupParameters.DalnoroShortMessageAddress);
                
                // All four service endpoints share one IP and port. The event reporter endpoint
                // below is added only when HasDalnoroView is set.
                ConfigFileHelper.SetServiceSideIpAndPort(configFilePath, SetupSharedSettings.Default.ServiceUrlNameForResourceInformationService,
                    new IpPortInfo { PortNumber = SetupParameters.DalnoroServicePortNumber, IpAddress = SetupParameters.DalnoroServiceIpAddress });
                ConfigFileHelper.SetServiceSideIpAndPort(configFilePath, SetupSharedSettings.Default.ServiceUrlNameForWorkFlowService,
                    new IpPortInfo { PortNumber = SetupParameters.DalnoroServicePortNumber, IpAddress = SetupParameters.DalnoroServiceIpAddress });
                ConfigFileHelper.SetServiceSideIpAndPort(configFilePath, SetupSharedSettings.Default.ServiceUrlNameForKarkardService,
                    new IpPortInfo { PortNumber = SetupParameters.DalnoroServicePortNumber, IpAddress = SetupParameters.DalnoroServiceIpAddress });
                ConfigFileHelper.SetServiceSideIpAndPort(configFilePath, SetupSharedSettings.Default.ServiceUrlNameForHardwareService,
                    new IpPortInfo { PortNumber = SetupParameters.DalnoroServicePortNumber, IpAddress = SetupParameters.DalnoroServiceIpAddress });
                if (SetupParameters.HasDalnoroView)
                {
                    ConfigFileHelper.SetServiceSideIpAndPort(configFilePath, SetupSharedSettings.Default.ServiceUrlNameForEventReporter,
                        new IpPortInfo { PortNumber = SetupParameters.DalnoroServicePortNumber, IpAddress = SetupParameters.DalnoroServiceIpAddress });
                }


                // This side is written as a client, pointing at the sellezo address rather than
                // at this service's own address.
                ConfigFileHelper.SetClientIpAndPort(configFilePath, SetupSharedSettings.Default.ServiceUrlNameForHardwareCommunicationService,
                    new IpPortInfo { PortNumber = SetupParameters.SelleZoServicePortNumber, IpAddress = SetupParameters.SelleZoServiceIpAddress });

                // A single weight covers every config write above. It is added only after all of
                // them have finished, so an exception part way through never adds it.
                _installProcessCurrentSteps += DalnoroServiceSetupSettings.Default.StepCountConfigFileChanges;
                UpdateProgressBar();


                // zk setup
                //--------

                string zkSdkFolderPath = Path.Combine(Application.StartupPath, "Required Files\\Device\\zk");

                // The zk SDK is optional. When a Required Files\Device\zk folder exists under the
                // setup's startup path, it is copied into the destination. InstallSdkZk.bat then
                // runs from the destination, not from the setup folder, so the copy has to come
                // before the batch call. When the folder is missing, both are skipped.
                if (Directory.Exists(zkSdkFolderPath))
                {
                    lblCurrentStepName.Text = SetupSharedResource.SetupStepRegisterFaceDevices;
                    FileHelper.CopyDirectory(zkSdkFolderPath, SetupParameters.DestinationFolderPath, true, true);
                    SetupHelper.ExecuteBatchCommand(Path.Combine(SetupParameters.DestinationFolderPath, "InstallSdkZk.bat"));
                }

                // --------
                // zk setup


                // virdi setup
                //--------

                string virdiSdkFolderPath = Path.Combine(Application.StartupPath, "Required Files\\Device\\VDService\\virdiApi");

                // The virdi SDK uses the same copy-then-run pattern, with InstallSdkVirdi.bat run
                // from the destination. Both SDK blocks show the same face-device label text.
                if (Directory.Exists(virdiSdkFolderPath))
                {
                    lblCurrentStepName.Text = SetupSharedResource.SetupStepRegisterFaceDevices;
                    FileHelper.CopyDirectory(virdiSdkFolderPath, SetupParameters.DestinationFolderPath, true, true);
                    SetupHelper.ExecuteBatchCommand(Path.Combine(SetupParameters.DestinationFolderPath, "InstallSdkVirdi.bat"));
                }

                // --------
                // virdi setup

                // suprema setup (x64 & x86)
                //--------
                string supremaX64Path = Path.Combine(Application.StartupPath, SetupHelper.Is64BitSystem() ? @"Required Files\Device\suprema\sdk2\x64" : @"Required Files\Device\suprema\sdk2\x86");
                // SetupHelper.Is64BitSystem picks the x64 or x86 subfolder of suprema sdk2. That
                // folder is only copied; no batch file runs for it. A missing folder is skipped
                // without any message.
                if (Directory.Exists(supremaX64Path))
                {
                    FileHelper.CopyDirectory(supremaX64Path, SetupParameters.DestinationFolderPath, true, true);
                }

                // The second suprema folder is copied whenever it exists, whatever the system's
                // architecture, and it is also not followed by a batch file.
                string supremav17Path = Path.Combine(Application.StartupPath, @"Required Files\Device\suprema\sdkv1.8");
                if (Directory.Exists(supremav17Path))
                {
                    FileHelper.CopyDirectory(supremav17Path, SetupParameters.DestinationFolderPath, true, true);
                }
                // --------
                // suprema setup (x64 & x86)

                _installProcessCurrentSteps += DalnoroServiceSetupSettings.Default.StepCountRegisterDevices;
                // One weight covers all device SDK work. It is added even when none of the SDK
                // folders existed and nothing was copied.
                UpdateProgressBar();

                // lock setup
                //-----------

                // Register lock driver
                if (SetupParameters.DalnoroLockType != LockTypeEnumeration.Software)
                {
                    // Only hardware lock types reach this block, because Software skips it.
                    // SafeNet and the four Tiny types copy drivers. Any other hardware lock type
                    // only changes the label and then leaves the switch.
                    lblCurrentStepName.Text = SetupSharedResource.SetupStepRegisterLock;
                    switch (SetupParameters.DalnoroLockType)
                    {
                        case LockTypeEnumeration.HardwareSafeNet:
                            {
                                // Environment.Is64BitOperatingSystem picks the x64 or x86 SafeNet
                                // folder. If the chosen folder is missing, the copy is skipped
                                // silently and no driver is registered.
                                string safenetPath = Environment.Is64BitOperatingSystem
                                    ? Path.Combine(Application.StartupPath, @"Required Files\Lock\SafeNet\x64")
                                    : Path.Combine(Application.StartupPath, @"Required Files\Lock\SafeNet\x86");
                                if (Directory.Exists(safenetPath))
                                {
                                    FileHelper.CopyDirectory(safenetPath, SetupParameters.DestinationFolderPath, true, true);
                                }

                                break;
                            }
                        case LockTypeEnumeration.HardwareTinyHid:
                        case LockTypeEnumeration.HardwareTinyPlusSingleUser:
                        case LockTypeEnumeration.HardwareTinyPlusNetwork:
                        case LockTypeEnumeration.HardwareTinyArm:
                            {
                                // All four Tiny variants share one driver folder under the setup's
                                // startup path.
                                string tinyPath = Path.Combine(Application.StartupPath, @"Required Files\Lock\Tiny");
                                if (Directory.Exists(tinyPath))
                                {
                                    // The 64 or 32 subfolder follows the operating system's
                                    // bitness, not the process's, so a 32-bit setup process on
                                    // 64-bit Windows still copies the 64 folder. InstallTiny.bat
                                    // then runs from the setup's own Tiny folder, not from the
                                    // destination.
                                    if (Environment.Is64BitOperatingSystem)
                                    {
                                        FileHelper.CopyDirectory(tinyPath + "\\64\\", SetupParameters.DestinationFolderPath, true, true);
                                    }
                                    else
                                    {
                                        FileHelper.CopyDirectory(tinyPath + "\\32\\", SetupParameters.DestinationFolderPath, true, true);
                                    }

                                    // Register driver
                                    SetupHelper.ExecuteBatchCommand(Path.Combine(tinyPath,
                                        "InstallTiny.bat"));
                                }

                                break;
                            }
                    }
                }

                // The lock weight is added for every lock type, including Software, where nothing
                // was done in this stage.
                _installProcessCurrentSteps += DalnoroServiceSetupSettings.Default.StepCountRegisterLock;
                // -----------
                // lock setup

                lblCurrentStepName.Text = SetupSharedResource.SetupStepInstallService;
                // From here the service is reinstalled. Uninstall.bat runs from the destination,
                // which now holds the newly copied batch files. After a wait, Install.bat
                // registers the service again.
                UpdateProgressBar();

                // Step 1
                SetupHelper.ExecuteBatchCommand(Path.Combine(SetupParameters.DestinationFolderPath,
                   "Uninstall.bat"));

                // On the two update types, if the earlier stop attempt failed, an extra
                // WaitAfterStopService pause comes before the uninstall wait. For example,
                // OnlyUpdate with a stop that threw sleeps both waits in turn, while a successful
                // stop or a fresh install sleeps only the uninstall wait.
                if (SetupParameters.SetupType == SetupTypeEnumeration.UpdateAndDelete ||
                    SetupParameters.SetupType == SetupTypeEnumeration.OnlyUpdate)
                {
                    if (inetServiceStopped == false)
                    {
                        Thread.Sleep(DalnoroServiceSetupSettings.Default.WaitAfterStopService);
                    }
                }

                // WaitAfterUninstall runs on every setup type. It separates the uninstall batch
                // from the install batch, so Install.bat does not start straight after
                // Uninstall.bat.
                Thread.Sleep(DalnoroServiceSetupSettings.Default.WaitAfterUninstall);

                // Step 2
                SetupHelper.ExecuteBatchCommand(Path.Combine(SetupParameters.DestinationFolderPath,
                   "Install.bat"));

                // Adding the install weight, moving the label to the registry stage and updating
                // the bar happen together, so the registry label appears while the install weight
                // is drawn.
                _installProcessCurrentSteps += DalnoroServiceSetupSettings.Default.StepCountInstallService;
                lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToRegistry;
                UpdateProgressBar();

                // Only a new install records the destination folder under
                // RegistryRootName\CurrentApplicationName in the local machine hive. It adds a
                // registry weight of its own for that write.
                if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                {
                    RegistryHelper.SetLocalMachineKeyValue(
                        SetupSharedSettings.Default.RegistryRootName + @"\" +
                        SetupParameters.CurrentApplicationName,
                        SetupSharedSettings.Default.RegistryPhysicalPathName, SetupParameters.DestinationFolderPath);
                    _installProcessCurrentSteps += DalnoroServiceSetupSettings.Default.StepCountRegistryChanges;
                }

                // Both shared values are written on every setup type under
                // RegistryRootName\RegistryObriliaSharedPlace as the ToString text of the wizard
                // values. RebuildIndex is a bool, so it is stored as True or False.
                RegistryHelper.SetLocalMachineKeyValue(SetupSharedSettings.Default.RegistryRootName + @"\" +
                                                       SetupSharedSettings.Default.RegistryObriliaSharedPlace,
                    SetupSharedSettings.Default.RegistryNotCorpName, SetupParameters.NoneCorpSectionsExists.ToString());

                RegistryHelper.SetLocalMachineKeyValue(SetupSharedSettings.Default.RegistryRootName + @"\" +
                                                       SetupSharedSettings.Default.RegistryObriliaSharedPlace,
                    SetupSharedSettings.Default.RegistryRebuildIndexName, SetupParameters.RebuildIndex.ToString());


                // This registry weight is added on every setup type, after both shared writes have
                // finished.
                _installProcessCurrentSteps += DalnoroServiceSetupSettings.Default.StepCountRegistryChanges;
                UpdateProgressBar();

                // The database stage runs before the service is started below. RunScript sets its
                // own label and adds its own weight, so no progress call is needed around it.
                RunScript();
             
                try
                {
                    // Starts the service by the fixed name DalnoroService. Any exception is
                    // ignored and the install carries on. ServiceController throws, for example,
                    // if the service is already running or was not registered by Install.bat.
                    ServiceController service = new ServiceController("DalnoroService");
                    service.Start();
                }
                catch (Exception)
                { }

                try
                {
                    // MSDTC is started only when it is not already Running. A failure is logged
                    // and shown to the user, but the install continues.
                    ServiceController service = new ServiceController("MSDTC");
                    if (service.Status != ServiceControllerStatus.Running)
                    {
                        service.Start();
                    }
                }
                catch (Exception exception)
                {
                    MyLogger.LogError(exception, "Error on start MSDTC service");
                    MessageBox.Show(SetupSharedResource.ErrorCannotStartMSDTCService);
                }

                try
                {
                    // Sets MSDTC's start mode to Automatic through the WMI Win32_Service
                    // ChangeStartMode method, which takes the mode name as its single argument.
                    // The using block disposes the ManagementObject. An exception is logged and
                    // shown without stopping the install.
                    ManagementPath path = new ManagementPath("Win32_Service.Name='MSDTC'");
                    using (ManagementObject service = new ManagementObject(path))
                    {
                        object[] parameters = { "Automatic" };
                        service.InvokeMethod("ChangeStartMode", parameters);
                    }
                }
                catch (Exception exception)
                {
                    MyLogger.LogError(exception, "Error on change start mode of MSDTC service");
                    MessageBox.Show(SetupSharedResource.ErrorCannotSetStartupTypeMSDTCService);
                }

                // The start weight is added whether or not the service and MSDTC steps above
                // succeeded.
                _installProcessCurrentSteps += DalnoroServiceSetupSettings.Default.StepCountStartService;
                UpdateProgressBar();

                // رهایی
                SetupParameters.IsSetupCompleted = true;
                BtnCancel.Enabled = true;

                // IsSetupCompleted is already true when OnMoveLevel runs, so anything that reads
                // it after the move sees the finished state.
                OnMoveLevel(true);

                return true;
            }
            catch (Exception ex)
            {
                // Any exception not caught by an inner block lands here, whether it comes from the
                // copy, config, registry or batch steps. It is logged with the exception, its
                // message is shown in an error box, and false is returned without moving the
                // wizard on.
                MyLogger.LogError(ex, "Error on  dalnoro service install process");
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// Installs the web application. It keeps the old config's authentication mode across the
        /// copy, embeds only the serial number, and creates the web site and registry entries on
        /// new installs only. It then writes app settings and client endpoints. RunScript is never
        /// called here, so no database work happens.
        /// </summary>
        private bool InstallProcessDalnoroWeb()
        {
            try
            {
                BtnCancel.Enabled = false;

                // محاسبه تعداد گام ها
                _installProcessTotalSteps = FileHelper.CalculateFilesCount(SetupParameters.SourceFolderPath) +
                                            DalnoroWebSetupSettings.Default.StepCountFileCoding +
                                            DalnoroWebSetupSettings.Default.StepCountConfigFileChanges +
                                            DalnoroWebSetupSettings.Default.StepCountInstallWebsite +
                                            DalnoroWebSetupSettings.Default.StepCountRegistryChanges;
                // The web total has no database weight, matching the absence of a RunScript call
                // in this installer.
                progressBarSetup.Minimum = 0;
                progressBarSetup.Maximum = _installProcessTotalSteps;
                progressBarSetup.Value = 0;
                progressBarSetup.Step = 0;
                UpdateProgressBar();

                // Copy all files
                // --------------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepCopyFiles;

                // Unlike the service installer, this method does not create the destination folder
                // before resetting attributes and copying.
                FileHelper.SetDirectoryAttributesNormal(SetupParameters.DestinationFolderPath);

                var configFilePath = Path.Combine(SetupParameters.DestinationFolderPath,
                    SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath"));

                // Forms is the fallback when no config file exists yet, as on a fresh install. An
                // update reads the mode the existing config holds. The read has to happen before
                // the copy, because the copy can replace the config file with the packaged one.
                var prevAuthenticationMode = AuthenticationMode.Forms;

                if (File.Exists(configFilePath))
                {
                    prevAuthenticationMode = ConfigFileHelper.GetAuthenticationMode(configFilePath);
                }

                FileHelper.CopyDirectory(SetupParameters.SourceFolderPath, SetupParameters.DestinationFolderPath,
                    true, true, FileCopied);

                // The saved mode is written back after the copy. For example, an update whose old
                // config used Windows mode keeps Windows, while a fresh install writes Forms.
                ConfigFileHelper.SetAuthenticationMode(configFilePath, prevAuthenticationMode);

                // Register new application version & destination folder path
                if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                {
                    SetupParameters.DestinationFileVersion = SetupParameters.SourceFileVersion;
                    SetupParameters.DestinationFileVersionFull = SetupParameters.SourceFileVersionFull;
                    SetupParameters.DestinationMainFilePath =
                        Path.Combine(SetupParameters.DestinationFolderPath,
                            SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
                }

                UpdateProgressBar();

                // --------------
                // Copy all files

                // coding
                // ------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepCoding;
                DalnoroWebProgramInfo appInfo = new DalnoroWebProgramInfo
                {
                    SerialNumber = SetupParameters.ApplicationSerialNumber
                };
                // Only the serial number is embedded into the web main file. A failure is tagged
                // error 2 and handled the same way as in the other installers.
                if (SetupHelper.SetWebDalnoroAppEmbeddedData(SetupParameters.DestinationMainFilePath, appInfo) == false)
                {
                    MyLogger.LogError(@"error 2");
                    MessageBox.Show(SetupSharedResource.ErrorOnApplicationCoding);
                    Application.Exit();
                }

                _installProcessCurrentSteps += DalnoroWebSetupSettings.Default.StepCountFileCoding;
                UpdateProgressBar();

                if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                {
                    // Create website
                    // --------------
                    lblCurrentStepName.Text = SetupSharedResource.SetupStepInstallWebsite;

                    // The site is built from the port, site name and destination folder. Update
                    // setups skip both this call and the registry writes below.
                    WebSiteInstaller.InstallProcess(SetupParameters.WebAppsPortNumber,
                        SetupParameters.WebAppsSiteName, SetupParameters.DestinationFolderPath);

                    _installProcessCurrentSteps += DalnoroWebSetupSettings.Default.StepCountInstallWebsite;
                    UpdateProgressBar();
                    // --------------
                    // Create website

                    // Store setting in registry
                    // -------------------------
                    lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToRegistry;

                    // basePath is RegistryRootName and CurrentApplicationName joined by a
                    // backslash. The physical path, the site name and the port, stored as its
                    // decimal text, are written beneath it.
                    string basePath = SetupSharedSettings.Default.RegistryRootName + @"\" +
                                      SetupParameters.CurrentApplicationName;

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryPhysicalPathName,
                        SetupParameters.DestinationFolderPath);

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryWebAppsSiteName,
                        SetupParameters.WebAppsSiteName);

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryWebAppsSitePortNumber,
                        SetupParameters.WebAppsPortNumber.ToString());

                    _installProcessCurrentSteps += DalnoroWebSetupSettings.Default.StepCountRegistryChanges;
                    UpdateProgressBar();
                    // -------------------------
                    // Store setting in registry
                }

                // Change config
                // -------------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToConfig;

                // The workflow link IP, link port and connection type are written on every setup
                // type. The port is stored as its ToString text.
                ConfigFileHelper.SetAppSetting(configFilePath,
                    DalnoroWebSetupSettings.Default.SettingNameWorkflowRelationIpOrDomain,
                    SetupParameters.DalnoroAndWorkflowRelationLinkIp);
                ConfigFileHelper.SetAppSetting(configFilePath,
                    DalnoroWebSetupSettings.Default.SettingNameWorkflowRelationPort,
                    SetupParameters.DalnoroAndWorkflowRelationLinkPort.ToString());
                ConfigFileHelper.SetAppSetting(configFilePath, DalnoroWebSetupSettings.Default.SettingNameConnectionType,
                    SetupParameters.ConnectionType);

                // CAS login settings are written only on the two update types. A new install
                // leaves those keys as they are in the copied config.
                if (SetupParameters.SetupType != SetupTypeEnumeration.OnlyInstall)
                {
                    ConfigFileHelper.SetAppSetting(configFilePath, DalnoroWebSetupSettings.Default.SettingNameCasLogin,
                        SetupParameters.CasLogin.ToString());
                    ConfigFileHelper.SetAppSetting(configFilePath, DalnoroWebSetupSettings.Default.SettingNameCasLoginURL,
                        SetupParameters.CasLoginUrl);   
                }

                // HasFlag on the ValidApplications flags decides whether the Self UI and Self
                // service URLs are written. Without the Self flag those keys are left untouched.
                if (SetupParameters.ValidApplications.HasFlag(ObriliaApplicationEnumeration.Self))
                {
                    ConfigFileHelper.SetAppSetting(configFilePath, DalnoroWebSetupSettings.Default.SettingNameSelfUiUrl,
                        SetupParameters.DalnoroWebSelfUiUrl);
                    ConfigFileHelper.SetAppSetting(configFilePath,
                        DalnoroWebSetupSettings.Default.SettingNameSelfUrlService,
                        SetupParameters.DalnoroWebSelfServiceUrl);
                }

                // All four client endpoints point at the Dalnoro service IP and port, the same
                // pair the service installer writes on its service side.
                ConfigFileHelper.SetClientIpAndPort(configFilePath,
                    SetupSharedSettings.Default.ServiceUrlNameForResourceInformationService,
                    new IpPortInfo { PortNumber = SetupParameters.DalnoroServicePortNumber, IpAddress = SetupParameters.DalnoroServiceIpAddress });
                ConfigFileHelper.SetClientIpAndPort(configFilePath,
                    SetupSharedSettings.Default.ServiceUrlNameForKarkardService,
                    new IpPortInfo { PortNumber = SetupParameters.DalnoroServicePortNumber, IpAddress = SetupParameters.DalnoroServiceIpAddress });
                ConfigFileHelper.SetClientIpAndPort(configFilePath,
                    SetupSharedSettings.Default.ServiceUrlNameForHardwareService,
                    new IpPortInfo { PortNumber = SetupParameters.DalnoroServicePortNumber, IpAddress = SetupParameters.DalnoroServiceIpAddress });
                ConfigFileHelper.SetClientIpAndPort(configFilePath,
                    SetupSharedSettings.Default.ServiceUrlNameForWorkFlowService,
                    new IpPortInfo { PortNumber = SetupParameters.DalnoroServicePortNumber, IpAddress = SetupParameters.DalnoroServiceIpAddress });
                
                // DalnoroHelper.HasAllFlags with a single flag gates the monitoring endpoint on the
                // SelleZo flag.
                if (DalnoroHelper.HasAllFlags(SetupParameters.ValidApplications, ObriliaApplicationEnumeration.SelleZo))
                {
                    ConfigFileHelper.SetClientIpAndPort(configFilePath,
                    SetupSharedSettings.Default.ServiceUrlNameForMonitoringService,
                    new IpPortInfo { PortNumber = SetupParameters.SelleZoServicePortNumber, IpAddress = SetupParameters.SelleZoServiceIpAddress });
                }

                // The REST base address is written exactly as WorkFlowIPAndPort holds it; unlike
                // the service installer's lock IP, there is no fallback for an empty value.
                ConfigFileHelper.SetAppSetting(configFilePath,
                    DalnoroWebSetupSettings.Default.SettingNameWorkFlowRestServiceBaseAddress,
                    SetupParameters.WorkFlowIPAndPort);

                _installProcessCurrentSteps += DalnoroWebSetupSettings.Default.StepCountConfigFileChanges;
                UpdateProgressBar();
                // -------------
                // Change config

                // رهایی
                SetupParameters.IsSetupCompleted = true;
                BtnCancel.Enabled = true;

                OnMoveLevel(true);

                return true;
            }
            catch (Exception ex)
            {
                MyLogger.LogError(ex, "Error on  dalnoro web install process");
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// Installs the external service as a web application. It copies files, embeds the serial
        /// and the valid external services, and creates the site and registry entries on new
        /// installs. It then points two client endpoints at the Dalnoro service. Its total and
        /// weights come from DalnoroWebSetupSettings, and it runs no database stage.
        /// </summary>
        private bool InstallProcessExternalService()
        {
            try
            {
                BtnCancel.Enabled = false;

                // محاسبه تعداد گام ها
                _installProcessTotalSteps = FileHelper.CalculateFilesCount(SetupParameters.SourceFolderPath) +
                                            DalnoroWebSetupSettings.Default.StepCountFileCoding +
                                            DalnoroWebSetupSettings.Default.StepCountConfigFileChanges +
                                            DalnoroWebSetupSettings.Default.StepCountInstallWebsite +
                                            DalnoroWebSetupSettings.Default.StepCountRegistryChanges;
                progressBarSetup.Minimum = 0;
                progressBarSetup.Maximum = _installProcessTotalSteps;
                progressBarSetup.Value = 0;
                progressBarSetup.Step = 0;
                UpdateProgressBar();

                // Copy all files
                // --------------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepCopyFiles;

                FileHelper.SetDirectoryAttributesNormal(SetupParameters.DestinationFolderPath);

                FileHelper.CopyDirectory(SetupParameters.SourceFolderPath, SetupParameters.DestinationFolderPath,
                    true, true, FileCopied);

                // Register new application version & destination folder path
                if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                {
                    SetupParameters.DestinationFileVersion = SetupParameters.SourceFileVersion;
                    SetupParameters.DestinationFileVersionFull = SetupParameters.SourceFileVersionFull;
                    SetupParameters.DestinationMainFilePath =
                        Path.Combine(SetupParameters.DestinationFolderPath,
                            SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
                }

                UpdateProgressBar();

                // --------------
                // Copy all files

                // coding
                // ------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepCoding;
                // The embedded data carries the serial number and the ValidExternalServices value.
                // A failure is tagged error 3.
                ExternalServiceProgramInfo externalInfo = new ExternalServiceProgramInfo
                {
                    SerialNumber = SetupParameters.ApplicationSerialNumber,
                    ActiveService = SetupParameters.ValidExternalServices
                };
                if (SetupHelper.SetExternalServiceAppEmbeddedData(SetupParameters.DestinationMainFilePath,
                        externalInfo) ==
                    false)
                {
                    MyLogger.LogError(@"error 3");
                    MessageBox.Show(SetupSharedResource.ErrorOnApplicationCoding);
                    Application.Exit();
                }

                _installProcessCurrentSteps += DalnoroWebSetupSettings.Default.StepCountFileCoding;
                UpdateProgressBar();
                // ------
                // coding

                if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                {
                    // Create website
                    // --------------
                    lblCurrentStepName.Text = SetupSharedResource.SetupStepInstallWebsite;

                    WebSiteInstaller.InstallProcess(SetupParameters.WebAppsPortNumber,
                        SetupParameters.WebAppsSiteName, SetupParameters.DestinationFolderPath);

                    _installProcessCurrentSteps += DalnoroWebSetupSettings.Default.StepCountInstallWebsite;
                    UpdateProgressBar();
                    // --------------
                    // Create website

                    // Store setting in registry
                    // -------------------------
                    lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToRegistry;

                    string basePath = SetupSharedSettings.Default.RegistryRootName + @"\" +
                                      SetupParameters.CurrentApplicationName;

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryPhysicalPathName,
                        SetupParameters.DestinationFolderPath);

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryWebAppsSiteName,
                        SetupParameters.WebAppsSiteName);

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryWebAppsSitePortNumber,
                        SetupParameters.WebAppsPortNumber.ToString());

                    _installProcessCurrentSteps += DalnoroWebSetupSettings.Default.StepCountRegistryChanges;
                    UpdateProgressBar();
                    // -------------------------
                    // Store setting in registry
                }

                // Change config
                // -------------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToConfig;
                // The config path is built only here, because nothing earlier in this method edits
                // the config.
                var configFilePath = Path.Combine(SetupParameters.DestinationFolderPath,
                    SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath"));

                // Only the resource information and Karkard client endpoints are set for this
                // application, both pointing at the Dalnoro service IP and port.
                ConfigFileHelper.SetClientIpAndPort(configFilePath,
                    SetupSharedSettings.Default.ServiceUrlNameForResourceInformationService,
                    new IpPortInfo { PortNumber = SetupParameters.DalnoroServicePortNumber, IpAddress = SetupParameters.DalnoroServiceIpAddress });
                ConfigFileHelper.SetClientIpAndPort(configFilePath,
                    SetupSharedSettings.Default.ServiceUrlNameForKarkardService,
                    new IpPortInfo { PortNumber = SetupParameters.DalnoroServicePortNumber, IpAddress = SetupParameters.DalnoroServiceIpAddress });

                _installProcessCurrentSteps += DalnoroWebSetupSettings.Default.StepCountConfigFileChanges;
                UpdateProgressBar();
                // -------------
                // Change config

                // رهایی
                SetupParameters.IsSetupCompleted = true;
                BtnCancel.Enabled = true;

                OnMoveLevel(true);

                return true;
            }
            catch (Exception ex)
            {
                MyLogger.LogError(ex, "Error on  dalnoro web install process");
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// Installs the ZaltaVel external service. It copies and codes the files, creates the site on
        /// a new setup, writes one normal connection string, then runs its SQL script.
        /// </summary>
        private bool InstallProcessZaltaVelExternalService()
        {
            try
            {
                BtnCancel.Enabled = false;

                // محاسبه تعداد گام ها
                _installProcessTotalSteps = FileHelper.CalculateFilesCount(SetupParameters.SourceFolderPath) +
                                            ZaltaVelExternalServiceSetupSettings.Default.StepCountFileCoding +
                                            ZaltaVelExternalServiceSetupSettings.Default.StepCountDatabaseUpdate +
                                            ZaltaVelExternalServiceSetupSettings.Default.StepCountConfigFileChanges +
                                            ZaltaVelExternalServiceSetupSettings.Default.StepCountInstallWebsite +
                                            ZaltaVelExternalServiceSetupSettings.Default.StepCountRegistryChanges;
                progressBarSetup.Minimum = 0;
                progressBarSetup.Maximum = _installProcessTotalSteps;
                progressBarSetup.Value = 0;
                progressBarSetup.Step = 0;
                UpdateProgressBar();

                // Copy all files
                // --------------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepCopyFiles;

                FileHelper.SetDirectoryAttributesNormal(SetupParameters.DestinationFolderPath);

                FileHelper.CopyDirectory(SetupParameters.SourceFolderPath, SetupParameters.DestinationFolderPath,
                    true, true, FileCopied);

                // Register new application version & destination folder path
                if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                {
                    SetupParameters.DestinationFileVersion = SetupParameters.SourceFileVersion;
                    SetupParameters.DestinationFileVersionFull = SetupParameters.SourceFileVersionFull;
                    SetupParameters.DestinationMainFilePath =
                        Path.Combine(SetupParameters.DestinationFolderPath,
                            SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
                }

                UpdateProgressBar();

                // --------------
                // Copy all files

                // coding
                // ------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepCoding;
                // Two serials are embedded here: this application's own serial and the related
                // ZaltaVel serial.
                ZaltaVelExternalServiceProgramInfo externalInfo = new ZaltaVelExternalServiceProgramInfo
                {
                    SerialNumber = SetupParameters.ApplicationSerialNumber,
                    ZaltaVelSerialNumber = SetupParameters.ZaltaVelExternalServiceRelatedSerialNumber,
                    ActiveService = SetupParameters.ZaltaVelExternalServiceActiveService
                };
                // Uses the ZaltaVel-specific embedding helper. A false result is tagged error 4
                // and handled like the other installers.
                if (SetupHelper.SetZaltaVelExternalServiceAppEmbeddedData(SetupParameters.DestinationMainFilePath,
                        externalInfo) ==
                    false)
                {
                    MyLogger.LogError(@"error 4");
                    MessageBox.Show(SetupSharedResource.ErrorOnApplicationCoding);
                    Application.Exit();
                }

                _installProcessCurrentSteps += ZaltaVelExternalServiceSetupSettings.Default.StepCountFileCoding;
                UpdateProgressBar();
                // ------
                // coding


                if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                {
                    // Create website
                    // --------------
                    lblCurrentStepName.Text = SetupSharedResource.SetupStepInstallWebsite;

                    WebSiteInstaller.InstallProcess(SetupParameters.WebAppsPortNumber,
                        SetupParameters.WebAppsSiteName, SetupParameters.DestinationFolderPath);

                    _installProcessCurrentSteps += ZaltaVelExternalServiceSetupSettings.Default.StepCountInstallWebsite;
                    UpdateProgressBar();
                    // --------------
                    // Create website

                    // Store setting in registry
                    // -------------------------
                    lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToRegistry;

                    string basePath = SetupSharedSettings.Default.RegistryRootName + @"\" +
                                      SetupParameters.CurrentApplicationName;

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryPhysicalPathName,
                        SetupParameters.DestinationFolderPath);

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryWebAppsSiteName,
                        SetupParameters.WebAppsSiteName);

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryWebAppsSitePortNumber,
                        SetupParameters.WebAppsPortNumber.ToString());

                    _installProcessCurrentSteps += ZaltaVelExternalServiceSetupSettings.Default.StepCountRegistryChanges;
                    UpdateProgressBar();
                    // -------------------------
                    // Store setting in registry
                }

                // Change config
                // -------------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToConfig;

                // Writes a normal connection string, not an Entity Framework one, under the
                // ConnectionStringName key. It uses the shared data source and login and the
                // DatabaseName from the application's settings.
                ConfigFileHelper.SetConnectionStringForNormalConnection(Path.Combine(SetupParameters.DestinationFolderPath,
                        SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath")),
                    SetupHelper.GetSettingForCurrentApplication("ConnectionStringName"),
                    SetupParameters.ConnectionStringDataSource,
                    SetupHelper.GetSettingForCurrentApplication("DatabaseName"),
                    SetupParameters.ConnectionStringLoginName,
                    SetupParameters.ConnectionStringPassword, SetupSharedSettings.Default.DecryptionKey);

                _installProcessCurrentSteps += ZaltaVelExternalServiceSetupSettings.Default.StepCountConfigFileChanges;
                UpdateProgressBar();
                // -------------
                // Change config

                // Run sql script
                // -------------
                RunScript();
                // -------------
                // Run sql script

                // رهایی
                SetupParameters.IsSetupCompleted = true;
                BtnCancel.Enabled = true;

                OnMoveLevel(true);

                return true;
            }
            catch (Exception ex)
            {
                MyLogger.LogError(ex, "Error on  dalnoro web install process");
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// Installs the workflow web application. It copies files and embeds the serial, then
        /// creates the site and registry entries on new installs only. It writes the shared
        /// registry values on every setup type, sets the connection string and settings, and
        /// finishes with the workflow database stage in RunScript.
        /// </summary>
        private bool InstallProcessWorkFlow()
        {
            try
            {
                BtnCancel.Enabled = false;

                // محاسبه تعداد گام ها
                _installProcessTotalSteps = FileHelper.CalculateFilesCount(SetupParameters.SourceFolderPath) +
                                            WorkflowSetupSettings.Default.StepCountFileCoding +
                                            WorkflowSetupSettings.Default.StepCountConfigFileChanges +
                                            WorkflowSetupSettings.Default.StepCountDatabaseUpdate +
                                            WorkflowSetupSettings.Default.StepCountRegistryChanges;
                progressBarSetup.Minimum = 0;
                progressBarSetup.Maximum = _installProcessTotalSteps;
                progressBarSetup.Value = 0;
                progressBarSetup.Step = 0;
                UpdateProgressBar();

                // Copy all files
                // --------------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepCopyFiles;

                FileHelper.SetDirectoryAttributesNormal(SetupParameters.DestinationFolderPath);

                FileHelper.CopyDirectory(SetupParameters.SourceFolderPath, SetupParameters.DestinationFolderPath,
                    true, true, FileCopied);

                // Register new application version & destination folder path
                if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                {
                    SetupParameters.DestinationFileVersion = SetupParameters.SourceFileVersion;
                    SetupParameters.DestinationFileVersionFull = SetupParameters.SourceFileVersionFull;
                    SetupParameters.DestinationMainFilePath =
                        Path.Combine(SetupParameters.DestinationFolderPath,
                            SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
                }

                UpdateProgressBar();

                // --------------
                // Copy all files

                // coding
                // ------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepCoding;
                WorkflowWebProgramInfo appInfo = new WorkflowWebProgramInfo
                {
                    SerialNumber = SetupParameters.ApplicationSerialNumber
                };
                if (SetupHelper.SetWebWorkflowAppEmbeddedData(SetupParameters.DestinationMainFilePath, appInfo) ==
                    false)
                {
                    MyLogger.LogError(@"error 5");
                    MessageBox.Show(SetupSharedResource.ErrorOnApplicationCoding);
                    Application.Exit();
                }

                _installProcessCurrentSteps += WorkflowSetupSettings.Default.StepCountFileCoding;
                UpdateProgressBar();
                // ------
                // coding

                // Registry
                // --------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToRegistry;

                // The label shows the registry stage even while the site is being created, because
                // this installer never sets the website label.
                if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                {
                    // Create website
                    // --------------
                    WebSiteInstaller.InstallProcess(SetupParameters.WebAppsPortNumber,
                        SetupParameters.WebAppsSiteName, SetupParameters.DestinationFolderPath);

                    _installProcessCurrentSteps += WorkflowSetupSettings.Default.StepCountInstallWebsite;
                    UpdateProgressBar();
                    // --------------
                    // Create website

                    // Store setting in registry
                    // -------------------------
                    lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToRegistry;

                    string basePath = SetupSharedSettings.Default.RegistryRootName + @"\" +
                                      SetupParameters.CurrentApplicationName;

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryPhysicalPathName,
                        SetupParameters.DestinationFolderPath);

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryWebAppsSiteName,
                        SetupParameters.WebAppsSiteName);

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryWebAppsSitePortNumber,
                        SetupParameters.WebAppsPortNumber.ToString());
                }

                // These shared values go to the same key and value names that the service and
                // short message installers write. Whichever of them runs last leaves its values
                // there.
                RegistryHelper.SetLocalMachineKeyValue(SetupSharedSettings.Default.RegistryRootName + @"\" +
                                                       SetupSharedSettings.Default.RegistryObriliaSharedPlace,
                    SetupSharedSettings.Default.RegistryNotCorpName, SetupParameters.NoneCorpSectionsExists.ToString());

                RegistryHelper.SetLocalMachineKeyValue(SetupSharedSettings.Default.RegistryRootName + @"\" +
                                                       SetupSharedSettings.Default.RegistryObriliaSharedPlace,
                    SetupSharedSettings.Default.RegistryRebuildIndexName, SetupParameters.RebuildIndex.ToString());

                _installProcessCurrentSteps += WorkflowSetupSettings.Default.StepCountRegistryChanges;
                UpdateProgressBar();
                // --------
                // Registry

                // Change config
                // -------------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToConfig;

                var configFilePath = Path.Combine(SetupParameters.DestinationFolderPath,
                    SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath"));

                // Writes a normal connection string under the ConnectionStringName key, using the
                // shared data source and login.
                ConfigFileHelper.SetConnectionStringForNormalConnection(configFilePath,
                    SetupHelper.GetSettingForCurrentApplication("ConnectionStringName"),
                    SetupParameters.ConnectionStringDataSource,
                    SetupHelper.GetSettingForCurrentApplication("DatabaseName"),
                    SetupParameters.ConnectionStringLoginName,
                    SetupParameters.ConnectionStringPassword, SetupSharedSettings.Default.DecryptionKey);

                // The Dalnoro link IP and port written here come from the same
                // DalnoroAndWorkflowRelationLink fields the web installer writes as its workflow
                // link. The port is stored as its ToString text.
                ConfigFileHelper.SetAppSetting(configFilePath,
                    WorkflowSetupSettings.Default.SettingNameDalnoroRelationIpOrDomain,
                    SetupParameters.DalnoroAndWorkflowRelationLinkIp);
                ConfigFileHelper.SetAppSetting(configFilePath,
                    WorkflowSetupSettings.Default.SettingNameDalnoroRelationPort,
                    SetupParameters.DalnoroAndWorkflowRelationLinkPort.ToString());
                ConfigFileHelper.SetAppSetting(configFilePath,
                    WorkflowSetupSettings.Default.SettingNameConnectionType, SetupParameters.ConnectionType);

                // Only the workflow client endpoint is set, and it points at the Dalnoro service
                // IP and port.
                ConfigFileHelper.SetClientIpAndPort(configFilePath,
                    SetupSharedSettings.Default.ServiceUrlNameForWorkFlowService,
                    new IpPortInfo { PortNumber = SetupParameters.DalnoroServicePortNumber, IpAddress = SetupParameters.DalnoroServiceIpAddress });

                _installProcessCurrentSteps += WorkflowSetupSettings.Default.StepCountConfigFileChanges;
                UpdateProgressBar();
                // -------------
                // Change config

                // Run sql script
                // -------------
                RunScript();
                // -------------
                // Run sql script

                // رهایی
                SetupParameters.IsSetupCompleted = true;
                BtnCancel.Enabled = true;

                OnMoveLevel(true);

                return true;
            }
            catch (Exception ex)
            {
                MyLogger.LogError(ex, "Error on  workflow web install process");
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// Installs the sellezo service. It follows the same stop, copy, code, config, SDK,
        /// reinstall and start order as the service install, using its own settings.
        /// </summary>
        private bool InstallProcessSelleZoService()
        {
            try
            {
                // Same stop attempt as the service installer, but with the SelleZo wait. Any
                // failure is swallowed and leaves the flag false, which later adds the extra wait
                // on update types.
                bool inetServiceStopped = false;
                BtnCancel.Enabled = false;
                try
                {
                    ServiceController sc = new ServiceController(SetupHelper.GetSettingForCurrentApplication("ServiceName"));
                    sc.Stop();
                    Thread.Sleep(SelleZoSetupSettings.Default.WaitAfterStopService);
                    inetServiceStopped = true;
                }
                catch (Exception)
                {
                }

                // محاسبه تعداد گام ها
                _installProcessTotalSteps = FileHelper.CalculateFilesCount(SetupParameters.SourceFolderPath) +
                                            SelleZoSetupSettings.Default.StepCountFileCoding +
                                            SelleZoSetupSettings.Default.StepCountConfigFileChanges +
                                            SelleZoSetupSettings.Default.StepCountRegistryChanges +
                                            SelleZoSetupSettings.Default.StepCountRegisterDevices +
                                            SelleZoSetupSettings.Default.StepCountInstallService +
                                            SelleZoSetupSettings.Default.StepCountStartService;


                progressBarSetup.Minimum = 0;
                progressBarSetup.Maximum = _installProcessTotalSteps;
                progressBarSetup.Value = 0;
                progressBarSetup.Step = 0;
                UpdateProgressBar();

                lblCurrentStepName.Text = SetupSharedResource.SetupStepCopyFiles;
                // The destination is created when missing, as in the service installer, before the
                // attribute reset and the copy.
                if (Directory.Exists(SetupParameters.DestinationFolderPath) == false)
                {
                    Directory.CreateDirectory(SetupParameters.DestinationFolderPath);
                }

                FileHelper.SetDirectoryAttributesNormal(SetupParameters.DestinationFolderPath);
                FileHelper.CopyDirectory(SetupParameters.SourceFolderPath, SetupParameters.DestinationFolderPath, true, true, FileCopied);

                if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                {
                    SetupParameters.DestinationFileVersion = SetupParameters.SourceFileVersion;
                    SetupParameters.DestinationFileVersionFull = SetupParameters.SourceFileVersionFull;
                    SetupParameters.DestinationMainFilePath = Path.Combine(SetupParameters.DestinationFolderPath, SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
                }

                UpdateProgressBar();

                lblCurrentStepName.Text = SetupSharedResource.SetupStepCoding;
                // The embedded data holds the serial number and the two flags HasDalnoroView and
                // IsForZaltaVel. A failure is tagged error 6.
                SelleZoServiceProgramInfo appInfo = new SelleZoServiceProgramInfo
                {
                    SerialNumber = SetupParameters.ApplicationSerialNumber,
                    HasDalnoroView = SetupParameters.HasDalnoroView,
                    IsForZaltaVel = SetupParameters.IsForZaltaVel
                };

                if (SetupHelper.SetSelleZoServiceAppEmbeddedData(SetupParameters.DestinationMainFilePath, appInfo) == false)
                {
                    MyLogger.LogError(@"error 6");
                    MessageBox.Show(SetupSharedResource.ErrorOnApplicationCoding);
                    Application.Exit();
                }

                _installProcessCurrentSteps += SelleZoSetupSettings.Default.StepCountFileCoding;
                UpdateProgressBar();

                lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToConfig;
                var configFilePath = Path.Combine(SetupParameters.DestinationFolderPath, SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath"));

                // When IsForZaltaVel is set, the database name is the fixed "ZaltaVel" instead of the
                // configured name.
                ConfigFileHelper.SetConnectionStringForNormalConnection(configFilePath, SetupHelper.GetSettingForCurrentApplication("ConnectionStringName"),
                            SetupParameters.ConnectionStringDataSource,
                          (SetupParameters.IsForZaltaVel) ? @"ZaltaVel" : SetupHelper.GetSettingForCurrentApplication("DatabaseName"),
                            SetupParameters.ConnectionStringLoginName,
                            SetupParameters.ConnectionStringPassword, SetupSharedSettings.Default.DecryptionKey);

                // The auto-collect interval is stored as the ToString text of the wizard value.
                ConfigFileHelper.SetAppSetting(configFilePath, SelleZoSetupSettings.Default.AutoCollectIntervalSettingName, SetupParameters.SelleZoAutoCollectInterval.ToString());

                // All three endpoints the agent hosts share the sellezo IP and port.
                ConfigFileHelper.SetServiceSideIpAndPort(configFilePath, SetupSharedSettings.Default.ServiceUrlNameForHardwareCommunicationService,
                    new IpPortInfo { PortNumber = SetupParameters.SelleZoServicePortNumber, IpAddress = SetupParameters.SelleZoServiceIpAddress });

                ConfigFileHelper.SetServiceSideIpAndPort(configFilePath, SetupSharedSettings.Default.ServiceUrlNameForMonitoringService,
                    new IpPortInfo { PortNumber = SetupParameters.SelleZoServicePortNumber, IpAddress = SetupParameters.SelleZoServiceIpAddress });

                ConfigFileHelper.SetServiceSideIpAndPort(configFilePath, SetupSharedSettings.Default.ServiceUrlNameForSelfCommunicationService,
                   new IpPortInfo { PortNumber = SetupParameters.SelleZoServicePortNumber, IpAddress = SetupParameters.SelleZoServiceIpAddress });

                _installProcessCurrentSteps += SelleZoSetupSettings.Default.StepCountConfigFileChanges;
                UpdateProgressBar();

                // zk setup
                //--------

                string zkSdkFolderPath = Path.Combine(Application.StartupPath, "Required Files\\Device\\zk");

                // Same optional zk SDK copy as the service installer: copy into the destination,
                // then run InstallSdkZk.bat from there.
                if (Directory.Exists(zkSdkFolderPath))
                {
                    lblCurrentStepName.Text = SetupSharedResource.SetupStepRegisterFaceDevices;
                    FileHelper.CopyDirectory(zkSdkFolderPath, SetupParameters.DestinationFolderPath, true, true);
                    SetupHelper.ExecuteBatchCommand(Path.Combine(SetupParameters.DestinationFolderPath, "InstallSdkZk.bat"));
                }

                // --------
                // zk setup

                string virdiSdkFolderPath = Path.Combine(Application.StartupPath, "Required Files\\Device\\VDService\\virdiApi");

                // Same optional virdi SDK copy, followed by InstallSdkVirdi.bat run from the
                // destination.
                if (Directory.Exists(virdiSdkFolderPath))
                {
                    lblCurrentStepName.Text = SetupSharedResource.SetupStepRegisterFaceDevices;
                    FileHelper.CopyDirectory(virdiSdkFolderPath, SetupParameters.DestinationFolderPath, true, true);
                    SetupHelper.ExecuteBatchCommand(Path.Combine(SetupParameters.DestinationFolderPath, "InstallSdkVirdi.bat"));
                }

                // --------
                // virdi setup

                // suprema setup (x64 & x86)
                //--------
                string supremaX64Path = Path.Combine(Application.StartupPath, SetupHelper.Is64BitSystem() ? @"Required Files\Device\suprema\sdk2\x64" : @"Required Files\Device\suprema\sdk2\x86");
                if (Directory.Exists(supremaX64Path))
                {
                    FileHelper.CopyDirectory(supremaX64Path, SetupParameters.DestinationFolderPath, true, true);
                }

                string supremav17Path = Path.Combine(Application.StartupPath, @"Required Files\Device\suprema\sdkv1.8");
                if (Directory.Exists(supremav17Path))
                {
                    FileHelper.CopyDirectory(supremav17Path, SetupParameters.DestinationFolderPath, true, true);
                }
                // --------
                // suprema setup (x64 & x86)

                _installProcessCurrentSteps += SelleZoSetupSettings.Default.StepCountRegisterDevices;
                UpdateProgressBar();

                lblCurrentStepName.Text = SetupSharedResource.SetupStepInstallService;

                // Reinstalls the service exactly as the service installer does: Uninstall.bat, an
                // optional extra wait on updates after a failed stop, the uninstall wait, then
                // Install.bat.
                SetupHelper.ExecuteBatchCommand(Path.Combine(SetupParameters.DestinationFolderPath, "Uninstall.bat"));

                if (SetupParameters.SetupType == SetupTypeEnumeration.UpdateAndDelete ||
                    SetupParameters.SetupType == SetupTypeEnumeration.OnlyUpdate)
                {
                    if (inetServiceStopped == false)
                    {
                        Thread.Sleep(SelleZoSetupSettings.Default.WaitAfterStopService);
                    }
                }

                Thread.Sleep(SelleZoSetupSettings.Default.WaitAfterUninstall);

                SetupHelper.ExecuteBatchCommand(Path.Combine(SetupParameters.DestinationFolderPath, "Install.bat"));

                _installProcessCurrentSteps += SelleZoSetupSettings.Default.StepCountInstallService;
                UpdateProgressBar();

                // Only a new install writes the physical path. This installer writes no shared
                // registry values.
                if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                {
                    lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToRegistry;
                    RegistryHelper.SetLocalMachineKeyValue(
                        SetupSharedSettings.Default.RegistryRootName + @"\" +
                        SetupParameters.CurrentApplicationName,
                        SetupSharedSettings.Default.RegistryPhysicalPathName, SetupParameters.DestinationFolderPath);

                    _installProcessCurrentSteps += SelleZoSetupSettings.Default.StepCountRegistryChanges;
                    UpdateProgressBar();
                }

                // Starts the service by the name from the application's settings. Any failure is
                // ignored and setup continues.
                try
                {
                    ServiceController service = new ServiceController(SetupHelper.GetSettingForCurrentApplication("ServiceName"));
                    service.Start();
                }
                catch (Exception)
                { }

                try
                {
                    // The start mode is also set before the start attempt. A failure here only
                    // shows the message; it is not logged.
                    ManagementPath path = new ManagementPath("Win32_Service.Name='MSDTC'");
                    using (ManagementObject service = new ManagementObject(path))
                    {
                        object[] parameters = { "Automatic" };
                        service.InvokeMethod("ChangeStartMode", parameters);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(SetupSharedResource.ErrorCannotSetStartupTypeMSDTCService);
                }

                try
                {
                    ServiceController service = new ServiceController("MSDTC");
                    if (service.Status != ServiceControllerStatus.Running)
                    {
                        service.Start();
                    }
                }
                catch (Exception exception)
                {
                    MyLogger.LogError(exception, "Error on start MSDTC service");
                    MessageBox.Show(SetupSharedResource.ErrorCannotStartMSDTCService);
                }

                try
                {
                    // The start mode is set again after MSDTC has been started. This attempt logs
                    // its failure as well as showing it.
                    ManagementPath path = new ManagementPath("Win32_Service.Name='MSDTC'");
                    using (ManagementObject service = new ManagementObject(path))
                    {
                        object[] parameters = { "Automatic" };
                        service.InvokeMethod("ChangeStartMode", parameters);
                    }
                }
                catch (Exception exception)
                {
                    MyLogger.LogError(exception, "Error on change start mode of MSDTC service");
                    MessageBox.Show(SetupSharedResource.ErrorCannotSetStartupTypeMSDTCService);
                }

                // The final weight here is read from DalnoroServiceSetupSettings.
                _installProcessCurrentSteps += DalnoroServiceSetupSettings.Default.StepCountStartService;
                UpdateProgressBar();

                // رهایی
                SetupParameters.IsSetupCompleted = true;
                BtnCancel.Enabled = true;

                OnMoveLevel(true);

                return true;
            }
            catch (Exception ex)
            {
                MyLogger.LogError(ex, "Error on install process of sellezo");
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// Installs the Self service web application. It copies files, embeds the Self program
        /// data, creates the site and registry entries on new installs, and writes a Self-specific
        /// connection string, settings and client endpoints. It then disables ASP.NET impersonation
        /// for the site through appcmd and runs the Self database stage.
        /// </summary>
        private bool InstallProcessSelfService()
        {
            try
            {
                BtnCancel.Enabled = false;

                // محاسبه تعداد گام ها
                _installProcessTotalSteps = FileHelper.CalculateFilesCount(SetupParameters.SourceFolderPath) +
                                            SelfServiceSetupSettings.Default.StepCountFileCoding +
                                            SelfServiceSetupSettings.Default.StepCountDatabaseUpdate +
                                            SelfServiceSetupSettings.Default.StepCountConfigFileChanges +
                                            SelfServiceSetupSettings.Default.StepCountInstallWebsite +
                                            SelfServiceSetupSettings.Default.StepCountRegistryChanges;
                progressBarSetup.Minimum = 0;
                progressBarSetup.Maximum = _installProcessTotalSteps;
                progressBarSetup.Value = 0;
                progressBarSetup.Step = 0;
                UpdateProgressBar();

                // Copy all files
                // --------------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepCopyFiles;

                FileHelper.SetDirectoryAttributesNormal(SetupParameters.DestinationFolderPath);

                FileHelper.CopyDirectory(SetupParameters.SourceFolderPath, SetupParameters.DestinationFolderPath,
                    true, true, FileCopied);

                // Register new application version & destination folder path
                if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                {
                    SetupParameters.DestinationFileVersion = SetupParameters.SourceFileVersion;
                    SetupParameters.DestinationFileVersionFull = SetupParameters.SourceFileVersionFull;
                    SetupParameters.DestinationMainFilePath =
                        Path.Combine(SetupParameters.DestinationFolderPath,
                            SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
                }

                UpdateProgressBar();

                // --------------
                // Copy all files

                // coding
                // ------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepCoding;
                // Embeds the Self program data, including the customer name and number and the
                // Self lock and software values. SelfEmployeeCount is cast to int for the
                // EmployeeCount field. A failure is tagged error 7.
                SelfServiceProgramInfo selfIno = new SelfServiceProgramInfo
                {
                    SerialNumber = SetupParameters.ApplicationSerialNumber,
                    SelfOptions = SetupParameters.SelfOptions,
                    CodeingDate = SetupParameters.SelfCodingDate,
                    CustomerName = SetupParameters.CustomerName,
                    CustomerNumber = SetupParameters.CustomerNumber,
                    IsHolding = SetupParameters.SelfIsHolding,
                    LockType = SetupParameters.SelfLockType,
                    RestaurantCount = SetupParameters.SelfRestaurantCount,
                    SoftwareLockValue = SetupParameters.SelfSoftwareLockValue,
                    SoftwareType = SetupParameters.SelfSoftwareType,
                    EmployeeCount = (int)SetupParameters.SelfEmployeeCount
                };
                if (SetupHelper.SetSelfAppEmbeddedData(SetupParameters.DestinationMainFilePath, selfIno) == false)
                {
                    MyLogger.LogError(@"error 7");
                    MessageBox.Show(SetupSharedResource.ErrorOnApplicationCoding);
                    Application.Exit();
                }

                _installProcessCurrentSteps += SelfServiceSetupSettings.Default.StepCountFileCoding;
                UpdateProgressBar();
                // ------
                // coding

                if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                {
                    // Create website
                    // --------------
                    lblCurrentStepName.Text = SetupSharedResource.SetupStepInstallWebsite;

                    WebSiteInstaller.InstallProcess(SetupParameters.WebAppsPortNumber,
                        SetupParameters.WebAppsSiteName, SetupParameters.DestinationFolderPath);

                    _installProcessCurrentSteps += SelfServiceSetupSettings.Default.StepCountInstallWebsite;
                    UpdateProgressBar();
                    // --------------
                    // Create website

                    // Store setting in registry
                    // -------------------------
                    lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToRegistry;

                    string basePath = SetupSharedSettings.Default.RegistryRootName + @"\" +
                                      SetupParameters.CurrentApplicationName;

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryPhysicalPathName,
                        SetupParameters.DestinationFolderPath);

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryWebAppsSiteName,
                        SetupParameters.WebAppsSiteName);

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryWebAppsSitePortNumber,
                        SetupParameters.WebAppsPortNumber.ToString());

                    _installProcessCurrentSteps += SelfServiceSetupSettings.Default.StepCountRegistryChanges;
                    UpdateProgressBar();
                    // -------------------------
                    // Store setting in registry
                }

                // Change config
                // -------------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToConfig;

                var configFilePath = Path.Combine(SetupParameters.DestinationFolderPath,
                    SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath"));

                // This installer uses the Self data source, login and password, not the shared
                // connection values that the other installers use.
                ConfigFileHelper.SetConnectionStringForNormalConnection(configFilePath,
                    SetupHelper.GetSettingForCurrentApplication("ConnectionStringName"),
                    SetupParameters.SelfConnectionStringDataSource,
                    SetupHelper.GetSettingForCurrentApplication("DatabaseName"),
                    SetupParameters.SelfConnectionStringLoginName,
                    SetupParameters.SelfConnectionStringPassword, SetupSharedSettings.Default.DecryptionKey);

                ConfigFileHelper.SetAppSetting(configFilePath,
                    SelfServiceSetupSettings.Default.LockIpSettingName, SetupParameters.SelfLockIp);

                ConfigFileHelper.SetAppSetting(configFilePath,
                    SelfServiceSetupSettings.Default.SelfWebApiAddress, "http://localhost:" + SetupParameters.WebAppsPortNumber.ToString() + "/");

                ConfigFileHelper.SetAppSetting(configFilePath, SelfServiceSetupSettings.Default.OrgName,
                    SetupParameters.SelfOrgName);
                // Three client endpoints are set: the Self communication endpoint uses the Self
                // service's sellezo address, the Self service endpoint uses its Dalnoro address,
                // and the event reporter uses the main Dalnoro service IP and port.
                ConfigFileHelper.SetClientIpAndPort(configFilePath,
                    SetupSharedSettings.Default.ServiceUrlNameForSelfCommunicationService,
                    new IpPortInfo { PortNumber = SetupParameters.SelfServiceSelleZoPortNumber, IpAddress = SetupParameters.SelfServiceSelleZoIpAddress });
                ConfigFileHelper.SetClientIpAndPort(configFilePath,
                    SetupSharedSettings.Default.ServiceUrlNameForSelfService,
                    new IpPortInfo { PortNumber = SetupParameters.SelfServiceDalnoroPortNumber, IpAddress = SetupParameters.SelfServiceDalnoroIpAddress });
                ConfigFileHelper.SetClientIpAndPort(configFilePath, SetupSharedSettings.Default.ServiceUrlNameForEventReporter,
                    new IpPortInfo { PortNumber = SetupParameters.DalnoroServicePortNumber, IpAddress = SetupParameters.DalnoroServiceIpAddress });

                // A null or empty Self short message address falls back to the default from
                // SelfServiceSetupSettings.
                ConfigFileHelper.SetAppSetting(configFilePath,
                    SelfServiceSetupSettings.Default.ShortMessageAddressSettingName, string.IsNullOrEmpty(SetupParameters.SelfShortMessageAddress) ? SelfServiceSetupSettings.Default.DefaultShortMessageAddress : SetupParameters.SelfShortMessageAddress);

                ConfigFileHelper.SetAppSetting(configFilePath,
                    SelfServiceSetupSettings.Default.MonitoringUrl, SetupParameters.SelfServiceMonitoringUrl);
                

                _installProcessCurrentSteps += ZaltaVelExternalServiceSetupSettings.Default.StepCountConfigFileChanges;

                //schannel.dll not impersonated
                string programFilePath = @"C:\Windows\System32\inetsrv\appcmd.exe";
                // Runs appcmd through cmd /c with the runas verb, which needs UseShellExecute set
                // to true, so Windows may ask for elevation. The arguments turn off ASP.NET
                // impersonation for the site named SelfService, a fixed name that does not follow
                // WebAppsSiteName.
                string args = @"set config ""SelfService"" /section:system.webServer/security/authentication/aspNetImpersonation /enabled:false";
                var startInfo = new ProcessStartInfo
                {
                    FileName = "cmd.exe",
                    Arguments = "/c \"" + programFilePath + "\" " + args,
                    Verb = "runas",
                    UseShellExecute = true,
                    WindowStyle = ProcessWindowStyle.Hidden,
                };
                try
                {
                    // WaitForExit blocks the UI thread until appcmd finishes. Any exception, such
                    // as a refused elevation prompt, is ignored and setup continues.
                    Process.Start(startInfo).WaitForExit();
                }
                catch (Exception)
                {
                }

                // Draws the config weight added above before the database stage begins.
                UpdateProgressBar();
                // -------------
                // Change config

                // Run sql script
                // -------------
                RunScript();
                // -------------
                // Run sql script

                // رهایی
                SetupParameters.IsSetupCompleted = true;
                BtnCancel.Enabled = true;

                OnMoveLevel(true);

                return true;
            }
            catch (Exception ex)
            {
                MyLogger.LogError(ex, "Error on  dalnoro web install process");
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// Installs the Self UI web application. It keeps the authentication mode across the copy
        /// as the web installer does, embeds only the serial number, and creates the site and
        /// registry entries on new installs. It then writes one app setting holding the Self
        /// service address. No database stage runs.
        /// </summary>
        private bool InstallProcessSelfInterface()
        {
            try
            {
                BtnCancel.Enabled = false;

                // محاسبه تعداد گام ها
                _installProcessTotalSteps = FileHelper.CalculateFilesCount(SetupParameters.SourceFolderPath) +
                                            SelfInterfaceSetupSettings.Default.StepCountFileCoding +
                                            SelfInterfaceSetupSettings.Default.StepCountConfigFileChanges +
                                            SelfInterfaceSetupSettings.Default.StepCountInstallWebsite +
                                            SelfInterfaceSetupSettings.Default.StepCountRegistryChanges;
                progressBarSetup.Minimum = 0;
                progressBarSetup.Maximum = _installProcessTotalSteps;
                progressBarSetup.Value = 0;
                progressBarSetup.Step = 0;
                UpdateProgressBar();

                // Copy all files
                // --------------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepCopyFiles;

                FileHelper.SetDirectoryAttributesNormal(SetupParameters.DestinationFolderPath);

                var configFilePath = Path.Combine(SetupParameters.DestinationFolderPath,
                    SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath"));

                // Forms is used when no config exists yet. Otherwise the existing mode is read
                // before the copy, because the copy can replace the config, and it is written back
                // afterwards.
                var prevAuthenticationMode = AuthenticationMode.Forms;

                if (File.Exists(configFilePath))
                {
                    prevAuthenticationMode = ConfigFileHelper.GetAuthenticationMode(configFilePath);
                }

                FileHelper.CopyDirectory(SetupParameters.SourceFolderPath, SetupParameters.DestinationFolderPath,
                    true, true, FileCopied);

                ConfigFileHelper.SetAuthenticationMode(configFilePath, prevAuthenticationMode);

                // Register new application version & destination folder path
                if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                {
                    SetupParameters.DestinationFileVersion = SetupParameters.SourceFileVersion;
                    SetupParameters.DestinationFileVersionFull = SetupParameters.SourceFileVersionFull;
                    SetupParameters.DestinationMainFilePath =
                        Path.Combine(SetupParameters.DestinationFolderPath,
                            SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
                }

                UpdateProgressBar();

                // --------------
                // Copy all files

                // coding
                // ------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepCoding;
               
                SelfInterfaceProgramInfo selfIno = new SelfInterfaceProgramInfo
                {
                    SerialNumber = SetupParameters.ApplicationSerialNumber,
                };
                // Only the serial number is embedded. A false result is tagged error 8.
                if (SetupHelper.SetSelfInterfaceAppEmbeddedData(SetupParameters.DestinationMainFilePath, selfIno) == false)
                {
                    MyLogger.LogError(@"error 8");
                    MessageBox.Show(SetupSharedResource.ErrorOnApplicationCoding);
                    Application.Exit();
                }

                _installProcessCurrentSteps += SelfInterfaceSetupSettings.Default.StepCountFileCoding;
                UpdateProgressBar();
                // ------
                // coding

                if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                {
                    // Create website
                    // --------------
                    lblCurrentStepName.Text = SetupSharedResource.SetupStepInstallWebsite;

                    WebSiteInstaller.InstallProcess(SetupParameters.WebAppsPortNumber,
                        SetupParameters.WebAppsSiteName, SetupParameters.DestinationFolderPath);

                    _installProcessCurrentSteps += SelfInterfaceSetupSettings.Default.StepCountInstallWebsite;
                    UpdateProgressBar();
                    // --------------
                    // Create website

                    // Store setting in registry
                    // -------------------------
                    lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToRegistry;

                    string basePath = SetupSharedSettings.Default.RegistryRootName + @"\" +
                                      SetupParameters.CurrentApplicationName;

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryPhysicalPathName,
                        SetupParameters.DestinationFolderPath);

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryWebAppsSiteName,
                        SetupParameters.WebAppsSiteName);

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryWebAppsSitePortNumber,
                        SetupParameters.WebAppsPortNumber.ToString());

                    _installProcessCurrentSteps += SelfInterfaceSetupSettings.Default.StepCountRegistryChanges;
                    UpdateProgressBar();
                    // -------------------------
                    // Store setting in registry
                }

                // Change config
                // -------------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToConfig;
                
                // The Self service address for the UI is written exactly as entered in the wizard.
                ConfigFileHelper.SetAppSetting(configFilePath,
                    SelfInterfaceSetupSettings.Default.SettingNameUrlService, SetupParameters.SelfServiceAddressForUi);
               
                _installProcessCurrentSteps += ZaltaVelExternalServiceSetupSettings.Default.StepCountConfigFileChanges;

                UpdateProgressBar();
               

                // رهایی
                SetupParameters.IsSetupCompleted = true;
                BtnCancel.Enabled = true;

                OnMoveLevel(true);

                return true;
            }
            catch (Exception ex)
            {
                MyLogger.LogError(ex, "Error on  dalnoro web install process");
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// Installs the short message application. It copies files, embeds program data, creates
        /// the site and registry entries on new installs, and writes the shared registry values on
        /// every setup type. It then stores the connection string in a JSON settings file and runs
        /// the short message script.
        /// </summary>
        private bool InstallProcessShortMessage()
        {
            try
            {
                BtnCancel.Enabled = false;

                // محاسبه تعداد گام ها
                _installProcessTotalSteps = FileHelper.CalculateFilesCount(SetupParameters.SourceFolderPath) +
                                            ShortMessageSetupSettings.Default.StepCountFileCoding +
                                            ShortMessageSetupSettings.Default.StepCountConfigFileChanges +
                                            ShortMessageSetupSettings.Default.StepCountRegistryChanges;
                progressBarSetup.Minimum = 0;
                progressBarSetup.Maximum = _installProcessTotalSteps;
                progressBarSetup.Value = 0;
                progressBarSetup.Step = 0;
                UpdateProgressBar();

                // Copy all files
                // --------------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepCopyFiles;

                FileHelper.SetDirectoryAttributesNormal(SetupParameters.DestinationFolderPath);

                FileHelper.CopyDirectory(SetupParameters.SourceFolderPath, SetupParameters.DestinationFolderPath,
                    true, true, FileCopied);

                // Register new application version & destination folder path
                if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                {
                    SetupParameters.DestinationFileVersion = SetupParameters.SourceFileVersion;
                    SetupParameters.DestinationFileVersionFull = SetupParameters.SourceFileVersionFull;
                    SetupParameters.DestinationMainFilePath =
                        Path.Combine(SetupParameters.DestinationFolderPath,
                            SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
                }

                UpdateProgressBar();

                // --------------
                // Copy all files

                // coding
                // ------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepCoding;
                // The embedded data combines the valid applications, the short message software
                // type and coding date, and the customer name and number. A failure is tagged
                // error 9.
                ObriliaShortMessageServiceProgramInfo appInfo = new ObriliaShortMessageServiceProgramInfo
                {
                    SerialNumber = SetupParameters.ApplicationSerialNumber,
                    ValidApplication = SetupParameters.ValidApplications,
                    SoftwareType = SetupParameters.ShortMessageSoftwareType,
                    CodingDate = SetupParameters.ShortMessageCodingDate,
                    CustomerName = SetupParameters.CustomerName,
                    CustomerNumber = SetupParameters.CustomerNumber
                };
                if (SetupHelper.SetShortMessageInterfaceAppEmbeddedData(SetupParameters.DestinationMainFilePath, appInfo) == false)
                {
                    MyLogger.LogError(@"error 9");
                    MessageBox.Show(SetupSharedResource.ErrorOnApplicationCoding);
                    Application.Exit();
                }

                _installProcessCurrentSteps += ShortMessageSetupSettings.Default.StepCountFileCoding;
                UpdateProgressBar();
                // ------
                // coding

                // Registry
                // --------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToRegistry;

                if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                {
                    // Create website
                    // --------------
                    WebSiteInstaller.InstallProcess(SetupParameters.WebAppsPortNumber,
                        SetupParameters.WebAppsSiteName, SetupParameters.DestinationFolderPath);

                    _installProcessCurrentSteps += ShortMessageSetupSettings.Default.StepCountInstallWebsite;
                    UpdateProgressBar();
                    // --------------
                    // Create website

                    // Store setting in registry
                    // -------------------------
                    lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToRegistry;

                    string basePath = SetupSharedSettings.Default.RegistryRootName + @"\" +
                                      SetupParameters.CurrentApplicationName;

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryPhysicalPathName,
                        SetupParameters.DestinationFolderPath);

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryWebAppsSiteName,
                        SetupParameters.WebAppsSiteName);

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryWebAppsSitePortNumber,
                        SetupParameters.WebAppsPortNumber.ToString());
                }

                // The same shared registry pair as the service and workflow installers is written
                // on every setup type.
                RegistryHelper.SetLocalMachineKeyValue(SetupSharedSettings.Default.RegistryRootName + @"\" +
                                                       SetupSharedSettings.Default.RegistryObriliaSharedPlace,
                    SetupSharedSettings.Default.RegistryNotCorpName, SetupParameters.NoneCorpSectionsExists.ToString());

                RegistryHelper.SetLocalMachineKeyValue(SetupSharedSettings.Default.RegistryRootName + @"\" +
                                                       SetupSharedSettings.Default.RegistryObriliaSharedPlace,
                    SetupSharedSettings.Default.RegistryRebuildIndexName, SetupParameters.RebuildIndex.ToString());

                _installProcessCurrentSteps += ShortMessageSetupSettings.Default.StepCountRegistryChanges;
                UpdateProgressBar();
                // --------
                // Registry

                // Change config
                // -------------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToConfig;

                // Instead of an XML config, the connection string is written into the JSON
                // settings file at ConfigFileRelativePath. The helper takes the main and sub names
                // and the ApplicationName from ShortMessageSetupSettings, together with the shared
                // server and login.
                ConfigFileHelper.SetConnectionStringToJsonSetting(Path.Combine(SetupParameters.DestinationFolderPath,
                        SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath")),
                    ShortMessageSetupSettings.Default.ConnectionStringNameMain,
                    ShortMessageSetupSettings.Default.ConnectionStringNameSub,
                    SetupParameters.ConnectionStringDataSource,
                    SetupHelper.GetSettingForCurrentApplication("DatabaseName"),
                    SetupParameters.ConnectionStringLoginName,
                    SetupParameters.ConnectionStringPassword,
                    ShortMessageSetupSettings.Default.ApplicationName, SetupSharedSettings.Default.DecryptionKey);

               
                _installProcessCurrentSteps += ShortMessageSetupSettings.Default.StepCountConfigFileChanges;
                UpdateProgressBar();
                // -------------
                // Change config

                // Run sql script
                // -------------
                RunScript();
                // -------------
                // Run sql script

                // رهایی
                SetupParameters.IsSetupCompleted = true;
                BtnCancel.Enabled = true;

                OnMoveLevel(true);

                return true;
            }
            catch (Exception ex)
            {
                MyLogger.LogError(ex, "Error on  workflow web install process");
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// Installs the mobile services web application. There is no embedding step, so the total
        /// has no coding weight, and all weights come from DalnoroWebSetupSettings. It sets three
        /// client endpoints and the Dalnoro connection string, and adds a Self connection string
        /// when one was given. No database stage runs.
        /// </summary>
        private bool InstallProcessMobileService()
        {
            try
            {
                BtnCancel.Enabled = false;

                // محاسبه تعداد گام ها
                _installProcessTotalSteps = FileHelper.CalculateFilesCount(SetupParameters.SourceFolderPath) +
                                            DalnoroWebSetupSettings.Default.StepCountConfigFileChanges +
                                            DalnoroWebSetupSettings.Default.StepCountInstallWebsite +
                                            DalnoroWebSetupSettings.Default.StepCountRegistryChanges;
                progressBarSetup.Minimum = 0;
                progressBarSetup.Maximum = _installProcessTotalSteps;
                progressBarSetup.Value = 0;
                progressBarSetup.Step = 0;
                UpdateProgressBar();

                // Copy all files
                // --------------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepCopyFiles;

                FileHelper.SetDirectoryAttributesNormal(SetupParameters.DestinationFolderPath);

                FileHelper.CopyDirectory(SetupParameters.SourceFolderPath, SetupParameters.DestinationFolderPath,
                    true, true, FileCopied);

                // Register new application version & destination folder path
                if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                {
                    SetupParameters.DestinationFileVersion = SetupParameters.SourceFileVersion;
                    SetupParameters.DestinationFileVersionFull = SetupParameters.SourceFileVersionFull;
                    SetupParameters.DestinationMainFilePath =
                        Path.Combine(SetupParameters.DestinationFolderPath,
                            SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
                }

                UpdateProgressBar();

                // --------------
                // Copy all files

                if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                {
                    // Create website
                    // --------------
                    lblCurrentStepName.Text = SetupSharedResource.SetupStepInstallWebsite;

                    WebSiteInstaller.InstallProcess(SetupParameters.WebAppsPortNumber,
                        SetupParameters.WebAppsSiteName, SetupParameters.DestinationFolderPath);

                    _installProcessCurrentSteps += DalnoroWebSetupSettings.Default.StepCountInstallWebsite;
                    UpdateProgressBar();
                    // --------------
                    // Create website

                    // Store setting in registry
                    // -------------------------
                    lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToRegistry;

                    string basePath = SetupSharedSettings.Default.RegistryRootName + @"\" +
                                      SetupParameters.CurrentApplicationName;

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryPhysicalPathName,
                        SetupParameters.DestinationFolderPath);

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryWebAppsSiteName,
                        SetupParameters.WebAppsSiteName);

                    RegistryHelper.SetLocalMachineKeyValue(basePath,
                        SetupSharedSettings.Default.RegistryWebAppsSitePortNumber,
                        SetupParameters.WebAppsPortNumber.ToString());

                    _installProcessCurrentSteps += DalnoroWebSetupSettings.Default.StepCountRegistryChanges;
                    UpdateProgressBar();
                    // -------------------------
                    // Store setting in registry
                }

                // Change config
                // -------------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToConfig;
                var configFilePath = Path.Combine(SetupParameters.DestinationFolderPath,
                    SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath"));

                ConfigFileHelper.SetClientIpAndPort(configFilePath,
                    SetupSharedSettings.Default.ServiceUrlNameForResourceInformationService,
                    new IpPortInfo { PortNumber = SetupParameters.DalnoroServicePortNumber, IpAddress = SetupParameters.DalnoroServiceIpAddress });

                ConfigFileHelper.SetClientIpAndPort(configFilePath,
                    SetupSharedSettings.Default.ServiceUrlNameForWorkFlowService,
                    new IpPortInfo { PortNumber = SetupParameters.DalnoroServicePortNumber, IpAddress = SetupParameters.DalnoroServiceIpAddress });
                ConfigFileHelper.SetClientIpAndPort(configFilePath,
                    SetupSharedSettings.Default.ServiceUrlNameForKarkardService,
                    new IpPortInfo { PortNumber = SetupParameters.DalnoroServicePortNumber, IpAddress = SetupParameters.DalnoroServiceIpAddress });

                // The Dalnoro connection string uses the DatabaseNameDalnoro setting together with
                // the shared data source and login.
                ConfigFileHelper.SetConnectionStringForNormalConnection(configFilePath, SetupHelper.GetSettingForCurrentApplication("ConnectionStringNameDalnoro"),
                            SetupParameters.ConnectionStringDataSource,
                            SetupHelper.GetSettingForCurrentApplication("DatabaseNameDalnoro"),
                            SetupParameters.ConnectionStringLoginName,
                            SetupParameters.ConnectionStringPassword, SetupSharedSettings.Default.DecryptionKey);


                // The Self connection string is written only when a Self data source was entered.
                // For example, an empty or null SelfConnectionStringDataSource skips the write and
                // leaves that entry as it is in the copied config.
                if (string.IsNullOrEmpty(SetupParameters.SelfConnectionStringDataSource) == false)
                {
                    ConfigFileHelper.SetConnectionStringForNormalConnection(configFilePath, SetupHelper.GetSettingForCurrentApplication("ConnectionStringNameSelf"),
                           SetupParameters.SelfConnectionStringDataSource,
                           SetupHelper.GetSettingForCurrentApplication("DatabaseNameSelf"),
                           SetupParameters.SelfConnectionStringLoginName,
                           SetupParameters.SelfConnectionStringPassword, SetupSharedSettings.Default.DecryptionKey);
                }
                _installProcessCurrentSteps += DalnoroWebSetupSettings.Default.StepCountConfigFileChanges;
                UpdateProgressBar();
                // -------------
                // Change config

                // رهایی
                SetupParameters.IsSetupCompleted = true;
                BtnCancel.Enabled = true;

                OnMoveLevel(true);

                return true;
            }
            catch (Exception ex)
            {
                MyLogger.LogError(ex, "Error on  mobile service install process");
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// Installs the monitoring application. It copies files, records the physical path in the
        /// registry on new installs only, and writes the Dalnoro connection string and one event
        /// reporter endpoint. When CreateShortcut is set it also creates a shortcut. It neither
        /// embeds program data nor creates a web site.
        /// </summary>
        private bool InstallProcessZkMonitoring()
        {
            try
            {
                BtnCancel.Enabled = false;

                // محاسبه تعداد گام ها
                _installProcessTotalSteps = FileHelper.CalculateFilesCount(SetupParameters.SourceFolderPath) +
                                            ZkMonitoringSetupSettings.Default.StepCountConfigFileChanges +
                                            ZkMonitoringSetupSettings.Default.StepCountRegistryChanges;
                progressBarSetup.Minimum = 0;
                progressBarSetup.Maximum = _installProcessTotalSteps;
                progressBarSetup.Value = 0;
                progressBarSetup.Step = 0;
                UpdateProgressBar();

                // Copy all files
                // --------------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepCopyFiles;

                FileHelper.SetDirectoryAttributesNormal(SetupParameters.DestinationFolderPath);

                FileHelper.CopyDirectory(SetupParameters.SourceFolderPath, SetupParameters.DestinationFolderPath,
                    true, true, FileCopied);

                // Register new application version & destination folder path
                if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                {
                    SetupParameters.DestinationFileVersion = SetupParameters.SourceFileVersion;
                    SetupParameters.DestinationFileVersionFull = SetupParameters.SourceFileVersionFull;
                    SetupParameters.DestinationMainFilePath =
                        Path.Combine(SetupParameters.DestinationFolderPath,
                            SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
                }

                UpdateProgressBar();

                // --------------
                // Copy all files

                if (SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                {
                    lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToRegistry;

                    RegistryHelper.SetLocalMachineKeyValue(SetupSharedSettings.Default.RegistryRootName + @"\" +
                                                           SetupParameters.CurrentApplicationName,
                        SetupSharedSettings.Default.RegistryPhysicalPathName,
                        SetupParameters.DestinationFolderPath);

                    _installProcessCurrentSteps += DalnoroWebSetupSettings.Default.StepCountRegistryChanges;
                    UpdateProgressBar();
                }

                // Change config
                // -------------
                lblCurrentStepName.Text = SetupSharedResource.SetupStepApplyChangesToConfig;

                var configFilePath = Path.Combine(SetupParameters.DestinationFolderPath,
                    SetupHelper.GetSettingForCurrentApplication("ConfigFileRelativePath"));

                ConfigFileHelper.SetConnectionStringForNormalConnection(configFilePath,
                    SetupHelper.GetSettingForCurrentApplication("ConnectionStringNameDalnoro"),
                    SetupParameters.ConnectionStringDataSource,
                    SetupHelper.GetSettingForCurrentApplication("DatabaseName"),
                    SetupParameters.ConnectionStringLoginName,
                    SetupParameters.ConnectionStringPassword, SetupSharedSettings.Default.DecryptionKey);

                // Unlike the other installers, the endpoint name is read from the application's
                // EventReporter setting rather than from SetupSharedSettings.
                ConfigFileHelper.SetClientIpAndPort(configFilePath,
                    SetupHelper.GetSettingForCurrentApplication("EventReporter"),
                    new IpPortInfo { IpAddress = SetupParameters.DalnoroServiceIpAddress, PortNumber = SetupParameters.DalnoroServicePortNumber });

                _installProcessCurrentSteps += DalnoroWebSetupSettings.Default.StepCountConfigFileChanges;

                // The shortcut is created only when the wizard asked for it. Its name comes from
                // the ApplicationName setting.
                if (SetupParameters.CreateShortcut)
                {
                    // Create shortcut
                    // -------------
                    SetupHelper.CreateShortcut(SetupHelper.GetSettingForCurrentApplication("ApplicationName"));
                    // -------------
                    // Create shortcut
                }

                UpdateProgressBar();
                // -------------
                // Change config

                // رهایی
                SetupParameters.IsSetupCompleted = true;
                BtnCancel.Enabled = true;

                OnMoveLevel(true);

                return true;
            }
            catch (Exception ex)
            {
                MyLogger.LogError(ex, "Error on  mobile service install process");
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// Entry point for the install stage. It picks the installer by
        /// SetupParameters.CurrentInstallingApplication and returns that installer's result. An
        /// application with no matching case returns false at once without touching the progress
        /// bar.
        /// </summary>
        public bool Setup()
        {
            switch (SetupParameters.CurrentInstallingApplication)
            {
                case SupportedAppsEnumeration.DalnoroService:
                    {
                        return InstallProcessDalnoroService();
                    }
                case SupportedAppsEnumeration.WebDalnoro:
                    {
                        return InstallProcessDalnoroWeb();
                    }
                case SupportedAppsEnumeration.ExternalService:
                    {
                        return InstallProcessExternalService();
                    }

                case SupportedAppsEnumeration.WebWorkflow:
                    {
                        return InstallProcessWorkFlow();
                    }
                case SupportedAppsEnumeration.SelleZo:
                    {
                        return InstallProcessSelleZoService();
                    }
                case SupportedAppsEnumeration.ZaltaVelExternalService:
                    {
                        return InstallProcessZaltaVelExternalService();
                    }
                case SupportedAppsEnumeration.SelfService:
                    {
                        return InstallProcessSelfService();
                    }
                case SupportedAppsEnumeration.SelfUi:
                    {
                        return InstallProcessSelfInterface();
                    }
                case SupportedAppsEnumeration.ShortMessage:
                    {
                        return InstallProcessShortMessage();
                    }
                case SupportedAppsEnumeration.MobileServices:
                    {
                        return InstallProcessMobileService();
                    }
                case SupportedAppsEnumeration.ZkMonitoring:
                    {
                        return InstallProcessZkMonitoring();
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        /// <summary>
        /// Callback handed to FileHelper.CopyDirectory. Each call adds one to the running count and
        /// repaints, so the copy advances the bar file by file and matches the file-count part of
        /// the total.
        /// </summary>
        private void FileCopied()
        {
            _installProcessCurrentSteps++;
            UpdateProgressBar();
        }

        /// <summary>
        /// PerformStep adds Step to Value, and ProgressBar holds Value at Maximum. Step is set to
        /// the running count first, so a call with a count of 5 when Value is 3 moves Value to 8.
        /// The label and the bar are then refreshed.
        /// </summary>
        private void UpdateProgressBar()
        {
            progressBarSetup.Step = _installProcessCurrentSteps;
            progressBarSetup.PerformStep();
            lblCurrentStepName.Refresh();
            progressBarSetup.Refresh();
            // The installers run on the UI thread. DoEvents handles pending messages, so the
            // repaints go through and the window stays responsive between steps.
            Application.DoEvents();
        }

        /// <summary>
        /// Runs the database stage for the application being installed. The SQL scripts are read
        /// from files beside the setup executable, and each one runs only if its file exists. A
        /// failed script shows ErrorExecuteQueryFailed and the method carries on. Every path ends
        /// by adding one database weight and updating the bar.
        /// </summary>
        private void RunScript()
        {
            lblCurrentStepName.Text = SetupSharedResource.SetupStepUpdateDatabase;
            // DoEvents lets the new label paint before the scripts run, because the label is not
            // refreshed again until the final UpdateProgressBar.
            Application.DoEvents();
            switch (SetupParameters.CurrentInstallingApplication)
            {
                // The Self database uses the Self connection values. SelfScript.sql runs if it
                // exists, and the password conversion runs even when the script file is missing.
                case SupportedAppsEnumeration.SelfService:
                    {
                        string scriptFilePath = Path.Combine(Application.StartupPath, "SelfScript.sql");
                        if (File.Exists(scriptFilePath))
                        {
                            if (DatabaseHelper.ExecuteScriptFile(scriptFilePath, SetupParameters.SelfConnectionStringDataSource,
                                    SetupParameters.SelfConnectionStringDatabaseName,
                                    SetupParameters.SelfConnectionStringLoginName,
                                    SetupParameters.SelfConnectionStringPassword) == false)
                            {
                                MessageBox.Show(SetupSharedResource.ErrorExecuteQueryFailed);
                            }
                        }
                        // Change user password to sha512 if needed
                        // ----------------
                        DatabaseHelper.ChangeUserPasswordToSha512IfRequired(SetupParameters.SelfConnectionStringDataSource,
                            SetupParameters.SelfConnectionStringDatabaseName,
                            SetupParameters.SelfConnectionStringLoginName,
                            SetupParameters.SelfConnectionStringPassword);
                        // ----------------
                        // Change user password to sha512 if needed
                        break;
                    }
                // Runs ShortMessageScript.sql with the shared connection values when the file
                // exists; nothing else is done for this application.
                case SupportedAppsEnumeration.ShortMessage:
                    {
                        string scriptFilePath = Path.Combine(Application.StartupPath, "ShortMessageScript.sql");
                        if (File.Exists(scriptFilePath))
                        {
                            if (DatabaseHelper.ExecuteScriptFile(scriptFilePath, SetupParameters.ConnectionStringDataSource,
                                    SetupParameters.ConnectionStringDatabaseName,
                                    SetupParameters.ConnectionStringLoginName,
                                    SetupParameters.ConnectionStringPassword) == false)
                            {
                                MessageBox.Show(SetupSharedResource.ErrorExecuteQueryFailed);
                            }
                        }
                        break;
                    }
                // Runs ZaltaVelServiceScript.sql with the shared connection values when the file
                // exists.
                case SupportedAppsEnumeration.ZaltaVelExternalService:
                    {
                        string scriptFilePath = Path.Combine(Application.StartupPath, "ZaltaVelServiceScript.sql");
                        if (File.Exists(scriptFilePath))
                        {
                            if (DatabaseHelper.ExecuteScriptFile(scriptFilePath, SetupParameters.ConnectionStringDataSource,
                                    SetupParameters.ConnectionStringDatabaseName,
                                    SetupParameters.ConnectionStringLoginName,
                                    SetupParameters.ConnectionStringPassword) == false)
                            {
                                MessageBox.Show(SetupSharedResource.ErrorExecuteQueryFailed);
                            }
                        }
                        break;
                    }
                // The workflow database needs no script file. It runs the password conversion, an
                // optional index rebuild, and a one-time access grant when crossing version 211.
                case SupportedAppsEnumeration.WebWorkflow:
                    {
                        // Change user password to sha512 if needed
                        // ----------------
                        DatabaseHelper.ChangeUserPasswordToSha512IfRequired(SetupParameters.ConnectionStringDataSource,
                            SetupParameters.ConnectionStringDatabaseName,
                            SetupParameters.ConnectionStringLoginName,
                            SetupParameters.ConnectionStringPassword);
                        // ----------------
                        // Change user password to sha512 if needed

                        if (SetupParameters.RebuildIndex && SetupParameters.SetupType != SetupTypeEnumeration.OnlyInstall)
                        {
                            // Indexes are rebuilt only on the two update types and only when
                            // RebuildIndex is set. A new install never rebuilds.
                            DatabaseHelper.RebuildAllIndexes(SetupParameters.ConnectionStringDataSource,
                                WorkflowSetupSettings.Default.DatabaseName,
                                SetupParameters.ConnectionStringLoginName,
                                SetupParameters.ConnectionStringPassword);
                        }

                        // The grant runs only on an update that crosses version 211. For example,
                        // source 212 over destination 209 runs it, while 212 over 211 does not,
                        // and neither does a new install.
                        if (SetupParameters.SetupType != SetupTypeEnumeration.OnlyInstall &&
                            SetupParameters.SourceFileVersionInt >= 211 && SetupParameters.DestinationFileVersionInt < 211)
                        {
                            DatabaseHelper.GiveWorkFlowAccessToAllActiveUsers(SetupParameters.ConnectionStringDataSource,
                                SetupParameters.ConnectionStringDatabaseName,
                                SetupParameters.ConnectionStringLoginName,
                                SetupParameters.ConnectionStringPassword);
                        }

                        break;
                    }
                // Only the service application has database work in the remaining cases. Any other
                // application reaching here does nothing apart from the weight added at the end.
                default:
                    {
                        if (SetupParameters.CurrentInstallingApplication == SupportedAppsEnumeration.DalnoroService)
                        {
                            // Logs the destination full version and the setup type before any
                            // script runs, so the log shows the inputs to the version checks
                            // below.
                            MyLogger.LogInfo(
                                $"Current application version: {SetupParameters.DestinationFileVersionFullInt}, Setup type: {SetupParameters.SetupType}",
                                "Setup params info for queries");

                            string scriptFilePath;
                            // A ZaltaVel service install runs only ZaltaVelSelfScript.sql and
                            // skips all the other steps, including the password conversion and the
                            // index rebuild.
                            if (SetupParameters.IsForZaltaVel)
                            {
                                scriptFilePath = Path.Combine(Application.StartupPath, "ZaltaVelSelfScript.sql");
                                if (File.Exists(scriptFilePath))
                                {
                                    if (DatabaseHelper.ExecuteScriptFile(scriptFilePath, SetupParameters.ConnectionStringDataSource,
                                            SetupParameters.ConnectionStringDatabaseName,
                                            SetupParameters.ConnectionStringLoginName,
                                            SetupParameters.ConnectionStringPassword) == false)
                                    {
                                        MessageBox.Show(SetupSharedResource.ErrorExecuteQueryFailed);
                                    }
                                }
                            }
                            else
                            {
                                // The embedded DalnoroScript resource runs only on updates from a
                                // destination full version below 2113. For example, 2112 runs it
                                // and 2113 does not, and a new install skips it whatever the
                                // version.
                                if (SetupParameters.DestinationFileVersionFullInt < 2113 &&
                                    SetupParameters.SetupType != SetupTypeEnumeration.OnlyInstall)
                                {
                                    if (
                                        DatabaseHelper.ExecuteScript(SetupSharedResource.DalnoroScript,
                                            SetupParameters.ConnectionStringDataSource,
                                            SetupParameters.ConnectionStringDatabaseName,
                                            SetupParameters.ConnectionStringLoginName,
                                            SetupParameters.ConnectionStringPassword) == false)
                                    {
                                        MessageBox.Show(SetupSharedResource.ErrorExecuteQueryFailed);
                                    }
                                }

                                // The DalnoroScript.sql file from the startup path runs on every
                                // setup type when it exists, after the embedded script.
                                scriptFilePath = Path.Combine(Application.StartupPath, "DalnoroScript.sql");
                                if (File.Exists(scriptFilePath))
                                {
                                    if (DatabaseHelper.ExecuteScriptFile(scriptFilePath, SetupParameters.ConnectionStringDataSource,
                                            SetupParameters.ConnectionStringDatabaseName,
                                            SetupParameters.ConnectionStringLoginName,
                                            SetupParameters.ConnectionStringPassword) == false)
                                    {
                                        MessageBox.Show(SetupSharedResource.ErrorExecuteQueryFailed);
                                    }
                                }

                                // The Self script for Dalnoro runs only when ValidApplications has
                                // the Self flag. It goes through ExecuteSharedScriptFile rather
                                // than ExecuteScriptFile.
                                if (SetupParameters.ValidApplications.HasFlag(ObriliaApplicationEnumeration.Self))
                                {
                                    scriptFilePath = Path.Combine(Application.StartupPath, "ObriliaSelfScriptForDalnoro.sql");
                                    if (File.Exists(scriptFilePath))
                                    {
                                        if (DatabaseHelper.ExecuteSharedScriptFile(scriptFilePath, SetupParameters.ConnectionStringDataSource,
                                                SetupParameters.ConnectionStringDatabaseName,
                                                SetupParameters.ConnectionStringLoginName,
                                                SetupParameters.ConnectionStringPassword) == false)
                                        {
                                            MessageBox.Show(SetupSharedResource.ErrorExecuteQueryFailed);
                                        }
                                    }

                               
                                }

                                // The shared object script always runs when its file exists, also
                                // through ExecuteSharedScriptFile.
                                scriptFilePath = Path.Combine(Application.StartupPath, "DalnoroSharedObjectScript.sql");
                                if (File.Exists(scriptFilePath))
                                {
                                    if (DatabaseHelper.ExecuteSharedScriptFile(scriptFilePath,
                                            SetupParameters.ConnectionStringDataSource,
                                            SetupParameters.ConnectionStringDatabaseName,
                                            SetupParameters.ConnectionStringLoginName,
                                            SetupParameters.ConnectionStringPassword) == false)
                                    {
                                        MessageBox.Show(SetupSharedResource.ErrorExecuteQueryFailed);
                                    }
                                }

                                // Runs for any destination full version below 2151, on every setup
                                // type, and ORs 32 into the UAS column of every row in Users. Bits
                                // already set stay set; for example, a UAS of 5 becomes 37 and a
                                // UAS of 37 stays 37.
                                if (SetupParameters.DestinationFileVersionFullInt < 2151)
                                {
                                    var permission = 32;
                                    if (
                                        DatabaseHelper.ExecuteScript("USE [Dalnoro]\nGO\nUPDATE [Users]\n" +
                                                                     $"SET [UAS] = [UAS] | {permission}\n" + "GO",
                                            SetupParameters.ConnectionStringDataSource,
                                            SetupParameters.ConnectionStringDatabaseName,
                                            SetupParameters.ConnectionStringLoginName,
                                            SetupParameters.ConnectionStringPassword) == false)
                                    {
                                        MessageBox.Show(SetupSharedResource.ErrorExecuteQueryFailed);
                                    }
                                }

                                // Change user password to sha512 if needed
                                // ----------------
                                DatabaseHelper.ChangeUserPasswordToSha512IfRequired(SetupParameters.ConnectionStringDataSource,
                                    SetupParameters.ConnectionStringDatabaseName,
                                    SetupParameters.ConnectionStringLoginName,
                                    SetupParameters.ConnectionStringPassword);
                                // ----------------
                                // Change user password to sha512 if needed

                                if (SetupParameters.RebuildIndex && SetupParameters.SetupType != SetupTypeEnumeration.OnlyInstall)
                                {
                                    // As in the workflow case, indexes are rebuilt only on updates
                                    // with RebuildIndex set.
                                    DatabaseHelper.RebuildAllIndexes(SetupParameters.ConnectionStringDataSource,
                                        WorkflowSetupSettings.Default.DatabaseName,
                                        SetupParameters.ConnectionStringLoginName,
                                        SetupParameters.ConnectionStringPassword);
                                }

                                // Same version-211 crossing check as the workflow case, applied to
                                // the service database.
                                if (SetupParameters.SetupType != SetupTypeEnumeration.OnlyInstall &&
                                    SetupParameters.SourceFileVersionInt >= 211 && SetupParameters.DestinationFileVersionInt < 211)
                                {
                                    DatabaseHelper.GiveWorkFlowAccessToAllActiveUsers(SetupParameters.ConnectionStringDataSource,
                                        SetupParameters.ConnectionStringDatabaseName,
                                        SetupParameters.ConnectionStringLoginName,
                                        SetupParameters.ConnectionStringPassword);
                                }
                            }
                        }

                        break;
                    }
            }

            // The weight added here is always the StepCountDatabaseUpdate from
            // DalnoroServiceSetupSettings, whichever application called RunScript.
            _installProcessCurrentSteps += DalnoroServiceSetupSettings.Default.StepCountDatabaseUpdate;
            UpdateProgressBar();
        }
    }
}
