/*
 * Provides the static helpers a setup program uses while installing one of several supported
 * applications. Settings lookups send an application value to that application's own settings set.
 * The current-application lookup and the shortcut creator read SetupParameters, so
 * CurrentInstallingApplication and DestinationFolderPath must be set before they run;
 * IsForZaltaVel is read whenever DalnoroService settings are looked up. Paired embedded-data
 * methods read or write a product info record inside a product file through ExePatcher, and return
 * null or false when that fails. The rest covers serial-number arithmetic, license count decoding
 * and display text, shell commands, free disk space, hashing and desktop shortcuts.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using IWshRuntimeLibrary;
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Properties;
using File = System.IO.File;
using Process = System.Diagnostics.Process;

namespace ZENMEFEN.WebSetup.Utilities
{
    /// <summary>
    /// Holds no fields of its own; any state these helpers share lives in SetupParameters.
    /// </summary>
    public static class SetupHelper
    {
        /// <summary>
        /// Picks the settings set for the given application and reads the named entry from it,
        /// returning it as text.
        /// </summary>
        public static string GetSetting(string settingName, SupportedAppsEnumeration application)
        {
            switch (application)
            {
                case SupportedAppsEnumeration.DalnoroService:
                    // The DalnoroService product has a second settings set that is used when the
                    // setup targets ZaltaVel.
                    if (SetupParameters.IsForZaltaVel)
                        return DalnoroServiceZaltaVelConnectedSetupSettings.Default[settingName].ToString();
                    else
                        return DalnoroServiceSetupSettings.Default[settingName].ToString();
                case SupportedAppsEnumeration.WebDalnoro:
                    return DalnoroWebSetupSettings.Default[settingName].ToString();
                case SupportedAppsEnumeration.WebWorkflow:
                    return WorkflowSetupSettings.Default[settingName].ToString();
                case SupportedAppsEnumeration.SelleZo:
                    return SelleZoSetupSettings.Default[settingName].ToString();
                case SupportedAppsEnumeration.ExternalService:
                    return ExternalServiceSetupSettings.Default[settingName].ToString();
                case SupportedAppsEnumeration.SelfUi:
                    return SelfInterfaceSetupSettings.Default[settingName].ToString();
                case SupportedAppsEnumeration.SelfService:
                    return SelfServiceSetupSettings.Default[settingName].ToString();
                case SupportedAppsEnumeration.ZaltaVelExternalService:
                    return ZaltaVelExternalServiceSetupSettings.Default[settingName].ToString();
                case SupportedAppsEnumeration.ShortMessage:
                    return ShortMessageSetupSettings.Default[settingName].ToString();
                case SupportedAppsEnumeration.MobileServices:
                    return MobileSerivcesSetupSettings.Default[settingName].ToString();
                case SupportedAppsEnumeration.ZkMonitoring:
                    return ZkMonitoringSetupSettings.Default[settingName].ToString();
                // An application with no case here yields an empty string rather than an
                // exception, unlike GetApplicationName, which throws for the same input.
                default:
                    return String.Empty;
            }
        }
        /// <summary>
        /// The result depends on SetupParameters.CurrentInstallingApplication, so that value must
        /// be set before this is called.
        /// </summary>
        public static string GetSettingForCurrentApplication(string settingName)
        {
            return GetSetting(settingName, SetupParameters.CurrentInstallingApplication);
        }

        #region Embedded Data

        /// <summary>
        /// Reads the service info record from the file at filePath; any exception, a null record or
        /// a serial number below 1 all come back as null, so callers test only for null.
        /// </summary>
        public static DalnoroServiceProgramInfo GetDalnoroAppEmbeddedDataFullInfo(string filePath)
        {
            try
            {
                var embeddedData = ExePatcher.ReadDataFromPatchedServiceFileFullInfo(filePath);
                if (embeddedData == null || embeddedData.SerialNumber < 1)
                    return null;
                return embeddedData;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// The same path is given as source and target, so the file is patched in place; an
        /// exception is logged and reported as false.
        /// </summary>
        public static bool SetDalnoroAppEmbeddedData(string filePath, DalnoroServiceProgramInfo appInfo)
        {
            try
            {
                return ExePatcher.PatchDalnoroServiceFileFullInfo(filePath, filePath, appInfo);
            }
            catch (Exception ex)
            {
                MyLogger.LogError("Log Exception : " + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Same pattern as the service reader, except that a serial number of zero or below is what
        /// counts as no data.
        /// </summary>
        public static DalnoroWebProgramInfo GetWebDalnoroAppEmbeddedData(string filePath)
        {
            try
            {
                var embeddedData = ExePatcher.ReadDataFromPatchedWebFile(filePath);
                if (embeddedData == null || embeddedData.SerialNumber <= 0)
                    return null;
                return embeddedData;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Patches the web file in place; exceptions become false and are not logged.
        /// </summary>
        public static bool SetWebDalnoroAppEmbeddedData(string filePath, DalnoroWebProgramInfo appInfo)
        {
            try
            {
                return ExePatcher.PatchDalnoroWebFile(filePath, filePath, appInfo);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reads the short message record; null, an exception or a serial number of zero or below
        /// all give null.
        /// </summary>
        public static ObriliaShortMessageServiceProgramInfo GetShortMessageInterfaceAppEmbeddedData(string filePath)
        {
            try
            {
                var embeddedData = ExePatcher.ReadDataFromPatchedObriliaShortMessageFileFullInfo(filePath);
                if (embeddedData == null || embeddedData.SerialNumber <= 0)
                    return null;
                return embeddedData;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Writes the record back into the same file; any exception is swallowed and reported as
        /// false.
        /// </summary>
        public static bool SetShortMessageInterfaceAppEmbeddedData(string filePath, ObriliaShortMessageServiceProgramInfo appInfo)
        {
            try
            {
                return ExePatcher.PatchObriliaShortMessageFileFullInfo(filePath, filePath, appInfo);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reads the self service record and returns null when the serial number is zero or below
        /// or the read fails.
        /// </summary>
        public static SelfServiceProgramInfo GetSelfAppEmbeddedDataFullInfo(string filePath)
        {
            try
            {
                var embeddedData = ExePatcher.ReadDataFromPatchedSelfServiceFileFullInfo(filePath);
                if (embeddedData == null || embeddedData.SerialNumber <= 0)
                    return null;
                return embeddedData;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Unlike most setters here, this one logs the exception message, passing an empty string
        /// if the message is null, before returning false.
        /// </summary>
        public static bool SetSelfAppEmbeddedData(string filePath, SelfServiceProgramInfo appInfo)
        {
            try
            {
                return ExePatcher.PatchSelfServiceFileFullInfo(filePath, filePath, appInfo);
            }
            catch (Exception ex)
            {
                MyLogger.LogError(ex.Message ?? "", "error 7 details");
                return false;
            }
        }
        /// <summary>
        /// Returns null for a missing record, a serial number of zero or below, or any exception
        /// during the read.
        /// </summary>
        public static SelfInterfaceProgramInfo GetSelfInterfaceAppEmbeddedData(string filePath)
        {
            try
            {
                var embeddedData = ExePatcher.ReadDataFromPatchedSelfInterface(filePath);
                if (embeddedData == null || embeddedData.SerialNumber <= 0)
                    return null;
                return embeddedData;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Patches the interface file in place; failure of any kind returns false.
        /// </summary>
        public static bool SetSelfInterfaceAppEmbeddedData(string filePath, SelfInterfaceProgramInfo appInfo)
        {
            try
            {
                return ExePatcher.PatchSelfInterfaceFile(filePath, filePath, appInfo);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Uses the below-1 serial test, like the Dalnoro service reader.
        /// </summary>
        public static ExternalServiceProgramInfo GetExternalServiceAppEmbeddedData(string filePath)
        {
            try
            {
                var embeddedData = ExePatcher.ReadDataFromPatchedExternalService(filePath);
                if (embeddedData == null || embeddedData.SerialNumber < 1)
                    return null;
                return embeddedData;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// In-place patch with exceptions turned into false.
        /// </summary>
        public static bool SetExternalServiceAppEmbeddedData(string filePath, ExternalServiceProgramInfo appInfo)
        {
            try
            {
                return ExePatcher.PatchExternalServiceFile(filePath, filePath, appInfo);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reads the workflow web record; a serial number of zero or below means no usable data.
        /// </summary>
        public static WorkflowWebProgramInfo GetWebWorkflowAppEmbeddedData(string filePath)
        {
            try
            {
                var embeddedData = ExePatcher.ReadDataFromPatchedWorkflowWebFile(filePath);
                if (embeddedData == null || embeddedData.SerialNumber <= 0)
                    return null;
                return embeddedData;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Patches the workflow web file in place; exceptions give false.
        /// </summary>
        public static bool SetWebWorkflowAppEmbeddedData(string filePath, WorkflowWebProgramInfo appInfo)
        {
            try
            {
                return ExePatcher.PatchWorkflowWebFile(filePath, filePath, appInfo);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns null when the serial number is below 1 or the read throws.
        /// </summary>
        public static SelleZoServiceProgramInfo GetSelleZoServiceAppEmbeddedData(string filePath)
        {
            try
            {
                var embeddedData = ExePatcher.ReadDataFromPatchedSelleZo(filePath);
                if (embeddedData == null || embeddedData.SerialNumber < 1)
                    return null;
                return embeddedData;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Writes the record into the same file it reads from; exceptions give false.
        /// </summary>
        public static bool SetSelleZoServiceAppEmbeddedData(string filePath, SelleZoServiceProgramInfo appInfo)
        {
            try
            {
                return ExePatcher.PatchSelleZoFile(filePath, filePath, appInfo);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Null on an exception, a null record or a serial number of zero or below.
        /// </summary>
        public static ZaltaVelExternalServiceProgramInfo GetZaltaVelExternalServiceAppEmbeddedData(string filePath)
        {
            try
            {
                var embeddedData = ExePatcher.ReadDataFromPatchedZaltaVelExternalService(filePath);
                if (embeddedData == null || embeddedData.SerialNumber <= 0)
                    return null;
                return embeddedData;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// In-place patch; failure gives false.
        /// </summary>
        public static bool SetZaltaVelExternalServiceAppEmbeddedData(string filePath, ZaltaVelExternalServiceProgramInfo appInfo)
        {
            try
            {
                return ExePatcher.PatchZaltaVelExternalServiceFile(filePath, filePath, appInfo);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the mobile record and rejects serial numbers below 1.
        /// </summary>
        public static MobileServiceProgramInfo GetMobileServiceAppEmbeddedData(string filePath)
        {
            try
            {
                var embeddedData = ExePatcher.ReadDataFromPatchedMobile(filePath);
                if (embeddedData == null || embeddedData.SerialNumber < 1)
                    return null;
                return embeddedData;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Patches the mobile file in place; exceptions give false.
        /// </summary>
        public static bool SetMobileServiceAppEmbeddedData(string filePath, MobileServiceProgramInfo appInfo)
        {
            try
            {
                return ExePatcher.PatchMobileFile(filePath, filePath, appInfo);
            }
            catch
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Runs the command through cmd.exe with /c, so cmd exits once the command finishes, and
        /// blocks until that happens.
        /// </summary>
        public static void ExecuteBatchCommand(string command)
        {
            Process process = Process.Start(new ProcessStartInfo("cmd.exe", "/c " + command)
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
            });
            // Leaves quietly if no process object was returned.
            if (process == null)
                return;
            // Both redirected streams are read asynchronously with no handlers attached, so the
            // output is drained and dropped; the pipes keep emptying and the child does not stall
            // on a full buffer.
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // The parameterless wait also waits for the asynchronous readers to reach the end of
            // both streams.
            process.WaitForExit();
            process.Close();
        }
        /// <summary>
        /// Returns the bytes available to the current user on the named drive.
        /// </summary>
        public static long FindDiskSpace(string driveName)
        {
            try
            {
                var driveInfo = new DriveInfo(driveName);
                return driveInfo.AvailableFreeSpace;
            }
            catch
            {
                // Any failure, such as an invalid drive name or a drive that is not ready, gives
                // -1, which callers must treat as unknown rather than as a size.
                return -1;
            }
        }
        /// <summary>
        /// Builds the display form of the device serial for a given program serial, then mixes
        /// random letters in through PutCharacter.
        /// </summary>
        public static string GetDeviceSerialNumberForShow(long programSerialNumber)
        {
            // Addition binds tighter than XOR in C#, so with device 1000 and program 5 the left
            // term is 1005 XOR the constant, not 1000 plus (5 XOR the constant); the right term, 5
            // XOR the constant, is then added to it.
            return PutCharacter(((GetDeviceSerialNumber() + programSerialNumber ^ 131131131L) + (programSerialNumber ^ 131131131L)).ToString());
        }
        /// <summary>
        /// Returns the volume serial number of drive C as reported by the Win32
        /// GetVolumeInformation call; widening the uint to long keeps it non-negative.
        /// </summary>
        public static long GetDeviceSerialNumber()
        {
            var volumeSerialNumber = new StringBuilder(256);
            var tempNameBuffer = new StringBuilder(256);
            // Shows the wait cursor during the native call; this method does not restore it.
            Cursor.Current = Cursors.WaitCursor;
            // The two string buffers receive the volume name and file system name, neither of
            // which is used; the sizes passed are one less than each buffer's capacity.
            NativeCodeCall.GetVolumeInformation(@"c:\",
                                                volumeSerialNumber,
                                                (uint)(volumeSerialNumber.Capacity - 1),
                                                out uint serialNum,
                                                out uint maxNameLen,
                                                out uint flags,
                                                tempNameBuffer,
                                                (uint)(tempNameBuffer.Capacity - 1));
            return serialNum;
        }
        /// <summary>
        /// Subtracts the program serial, XORs with the same constant used for display, then
        /// subtracts the program serial again; for example 100 and 5 give (95 XOR the constant)
        /// minus 5.
        /// </summary>
        public static long DecodeCompanySerialNumber(long companySerial, long programSerialNumber)
        {
            return ((companySerial - programSerialNumber) ^ 131131131L) - programSerialNumber;
        }
        /// <summary>
        /// Tests the pointer size of the running process, so a 32-bit process on a 64-bit Windows
        /// returns false.
        /// </summary>
        public static bool Is64BitSystem() => IntPtr.Size == 8;

        /// <summary>
        /// Maps an application to its localized display name from the shared resources.
        /// </summary>
        public static String GetApplicationName(SupportedAppsEnumeration applicationEnum)
        {
            switch (applicationEnum)
            {
                case SupportedAppsEnumeration.WebDalnoro:
                    return SetupSharedResource.DalnoroWebName;
                case SupportedAppsEnumeration.WebWorkflow:
                    return SetupSharedResource.WorkflowWebName;
                case SupportedAppsEnumeration.DalnoroService:
                    return SetupSharedResource.DalnoroServiceName;
                case SupportedAppsEnumeration.SelleZo:
                    return SetupSharedResource.SelleZoServiceName;
                case SupportedAppsEnumeration.ExternalService:
                    return SetupSharedResource.DalnoroExternalServiceName;
                case SupportedAppsEnumeration.SelfUi:
                    return SetupSharedResource.SelfUiName;
                case SupportedAppsEnumeration.SelfService:
                    return SetupSharedResource.SelfServiceName;
                case SupportedAppsEnumeration.ZaltaVelExternalService:
                    return SetupSharedResource.ZaltaVelExternalServiceName;
                case SupportedAppsEnumeration.ShortMessage:
                    return SetupSharedResource.ShortMessageServiceName;
                case SupportedAppsEnumeration.MobileServices:
                    return SetupSharedResource.MobileServiceName;
                case SupportedAppsEnumeration.ZkMonitoring:
                    return SetupSharedResource.ZkMonitoringName;
                default:
                    // Unlike GetSetting, an unhandled application value throws here instead of
                    // returning an empty string.
                    throw new ArgumentOutOfRangeException("applicationEnum", applicationEnum, null);
            }
        }

        /// <summary>
        /// Doubles the string's length by placing one random letter after every character, for
        /// example "42" becoming something like "4K2B".
        /// </summary>
        private static string PutCharacter(string numberToPutCharacter)
        {
            StringBuilder str = new StringBuilder();
            Random rnd = new Random();
            foreach (char t in numberToPutCharacter)
            {
                str.Append(t);
                // Random.Next excludes its upper bound, so the letters range from A to Y only.
                str.Append((char)rnd.Next((int)'A', (int)'Z'));
            }
            return str.ToString();
        }
        /// <summary>
        /// Keeps every character outside A to Z, so "4K2B" becomes "42" again; digits, a minus sign
        /// and lower-case letters all survive.
        /// </summary>
        private static string RemoveCharacter(string stringToRemoveCharacter)
        {
            StringBuilder str = new StringBuilder();
            for (int i = 0; i < stringToRemoveCharacter.Length; i++)
            {
                int charNumber = (int)stringToRemoveCharacter[i];
                if (charNumber < 'A' || charNumber > 'Z')
                    str.Append(stringToRemoveCharacter[i]);
            }
            return str.ToString();
        }

        /// <summary>
        /// Splits a comma-separated list and drops entries that are empty or whitespace; kept
        /// entries are not trimmed, so "a, b,," gives "a" and " b".
        /// </summary>
        public static string[] SplitServiceNames(string serviceName)
        {
            return serviceName.Split(',').Where(row => !String.IsNullOrEmpty(row.Trim())).ToArray();
        }
        /// <summary>
        /// Takes the high part of a packed count, the quotient by 16; for 37 this gives 2.
        /// </summary>
        public static int GetMobileUserCount(int inputNumber)
        {
            return (int)(inputNumber / 16);
        }
        /// <summary>
        /// Takes the low part of the same packed count, the remainder by 16; for 37 this gives 5,
        /// which pairs with GetMobileUserCount.
        /// </summary>
        public static int GetEmployeeCount(int inputNumber)
        {
            return (byte)(inputNumber % 16);
        }
        /// <summary>
        /// Turns a mobile user tier into display text: the tier's upper limit as digits, or
        /// resource text for unlimited and unrecognized values.
        /// </summary>
        public static string GetMobileUserCountString(MobileUserCountEnumeration mobileUserEnum)
        {
            switch (mobileUserEnum)
            {
                // Only the mobile tiers have a zero case; the employee tiers below do not.
                case MobileUserCountEnumeration.Zero:
                    return "0";
                case MobileUserCountEnumeration.UpTo100:
                    return "100";
                case MobileUserCountEnumeration.UpTo200:
                    return "200";
                case MobileUserCountEnumeration.UpTo500:
                    return "500";
                case MobileUserCountEnumeration.UpTo1000:
                    return "1000";
                case MobileUserCountEnumeration.UpTo1500:
                    return "1500";
                case MobileUserCountEnumeration.UpTo2000:
                    return "2000";
                case MobileUserCountEnumeration.UpTo3000:
                    return "3000";
                case MobileUserCountEnumeration.UpTo4000:
                    return "4000";
                case MobileUserCountEnumeration.Unlimited:
                    return SetupSharedResource.Unlimit;
                default:
                    return SetupSharedResource.Unknown;
            }
        }
        /// <summary>
        /// Same mapping as for mobile users, but any value without a case, including zero, becomes
        /// the unknown resource text.
        /// </summary>
        public static string GetEmployeeCountString(EmployeeCountEnumeration employeeCountEnum)
        {
            switch (employeeCountEnum)
            {
                case EmployeeCountEnumeration.UpTo100:
                    return "100";
                case EmployeeCountEnumeration.UpTo200:
                    return "200";
                case EmployeeCountEnumeration.UpTo500:
                    return "500";
                case EmployeeCountEnumeration.UpTo1000:
                    return "1000";
                case EmployeeCountEnumeration.UpTo1500:
                    return "1500";
                case EmployeeCountEnumeration.UpTo2000:
                    return "2000";
                case EmployeeCountEnumeration.UpTo3000:
                    return "3000";
                case EmployeeCountEnumeration.UpTo4000:
                    return "4000";
                case EmployeeCountEnumeration.Unlimited:
                    return SetupSharedResource.Unlimit;
                default:
                    return SetupSharedResource.Unknown;
            }
        }

        /// <summary>
        /// Extension method that hashes the string's UTF-8 bytes with SHA-512 and returns the
        /// digest as text.
        /// </summary>
        public static string ToSha512Hash(this String valueToHash)
        {
            StringBuilder Sb = new StringBuilder();

            using (SHA512 hash = SHA512.Create())
            {
                Encoding enc = Encoding.UTF8;
                Byte[] result = hash.ComputeHash(enc.GetBytes(valueToHash));

                foreach (Byte b in result)
                    Sb.Append(b.ToString("x2"));
            }

            return Sb.ToString();
        }
        /// <summary>
        /// Creates a desktop shortcut to the current application's main file through the Windows
        /// Script Host.
        /// </summary>
        public static void CreateShortcut(string shortcutName)
        {
            string desktopPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // The name gets a .lnk extension and is placed directly in the current user's desktop
            // folder.
            string shortcutPath = desktopPath + Path.DirectorySeparatorChar + shortcutName + ".lnk";

            IWshShortcut shortcut = new WshShell().CreateShortcut(shortcutPath) as IWshShortcut;
            if (shortcut == null)
                return;
            // The target joins the destination folder with the current application's
            // MainFileRelativePath setting, so both SetupParameters values must be set first.
            shortcut.TargetPath = $@"{SetupParameters.DestinationFolderPath}\{GetSettingForCurrentApplication("MainFileRelativePath")}";
            shortcut.Description = "Application for monitoring ZK devices";
            shortcut.Save();
        }
    }
}
