/*
 * Holds the installer's shared state as static properties, plus the enumerations that type several
 * of them. Because the class is static, the whole process sees one copy of each value, and a value
 * stays until it is overwritten. Enum-typed properties start at 0 and strings start at null. The
 * four *Int properties store nothing: each read recomputes a number from the matching version
 * string by stripping dots and parsing. Flags values such as ObriliaApplicationEnumeration and the
 * service types are combined with | and tested bit by bit.
 */
using System;

namespace ZENMEFEN.WebSetup.Definitions
{
    public static class SetupParameters
    {
        #region Core

        /// <summary>
        /// A bit set, so one value can list several applications; test membership with &amp; or
        /// HasFlag. When unset it is 0, which has no name and makes HasFlag false for every member.
        /// </summary>
        public static ObriliaApplicationEnumeration ValidApplications { get; set; }

        public static ObriliaApplicationEnumeration ObriliaAppEnumForCurrentInstallingApplication { get; set; }

        /// <summary>
        /// Unlike ValidApplications, this holds one SupportedAppsEnumeration value; when unset it
        /// reads 0, which names no member because the values start at 1.
        /// </summary>
        public static SupportedAppsEnumeration CurrentInstallingApplication { get; set; }

        public static string CurrentApplicationName { get; set; }

        public static int ApplicationSerialNumber { get; set; }

        public static string CustomerName { get; set; }

        public static int CustomerNumber { get; set; }

        /// <summary>
        /// Reads OnlyInstall, the member with value 0, until assigned.
        /// </summary>
        public static SetupTypeEnumeration SetupType { get; set; }

        public static bool CreateShortcut { get; set; }

        public static string SourceFolderPath { get; set; }

        public static string SourceMainFilePath { get; set; }

        public static string SourceFileVersion { get; set; }

        /// <summary>
        /// Computed from SourceFileVersion on every read: for example "4.2.1" becomes "421" and
        /// then 421, while null or empty gives 0.
        /// </summary>
        public static int SourceFileVersionInt
        {
            get
            {
                int SourceFileVersionInt = 0;

                // This guard turns a missing version into 0 instead of letting int.Parse throw on
                // null or empty input.
                if (!String.IsNullOrEmpty(SourceFileVersion))
                {
                    // Only dots are removed, so spaces or letters reach int.Parse and throw
                    // FormatException, and a digit string above int.MaxValue throws
                    // OverflowException.
                    SourceFileVersionInt = int.Parse(SourceFileVersion.Replace(".", ""));
                }

                return SourceFileVersionInt;
            }
        }

        public static string SourceFileVersionFull { get; set; }

        public static int SourceFileVersionFullInt
        {
            get
            {
                int SourceFileVersionFullInt = 0;

                if (!String.IsNullOrEmpty(SourceFileVersionFull))
                {
                    SourceFileVersionFullInt = int.Parse(SourceFileVersionFull.Replace(".", ""));
                }

                return SourceFileVersionFullInt;
            }
        }

        /// <summary>
        /// Has three states: null until assigned, then true or false. Reading .Value while it is
        /// null throws InvalidOperationException.
        /// </summary>
        public static bool? IsDatabaseExists { get; set; }

        public static string DatabaseFolderPath { get; set; }

        public static string DestinationFolderPath { get; set; }

        public static string DestinationMainFilePath { get; set; }

        public static string DestinationFileVersion { get; set; }

        /// <summary>
        /// Parsed exactly like SourceFileVersionInt but from DestinationFileVersion; a null or
        /// empty destination version yields 0.
        /// </summary>
        public static int DestinationFileVersionInt
        {
            get
            {
                int DestinationFileVersionInt = 0;

                if (!String.IsNullOrEmpty(DestinationFileVersion))
                {
                    DestinationFileVersionInt = int.Parse(DestinationFileVersion.Replace(".", ""));
                }

                return DestinationFileVersionInt;
            }
        }
        public static string DestinationFileVersionFull { get; set; }

        /// <summary>
        /// The full-version counterpart for the destination, with the same dot stripping and the
        /// same exceptions.
        /// </summary>
        public static int DestinationFileVersionFullInt
        {
            get
            {
                int DestinationFileVersionFullInt = 0;

                if (!String.IsNullOrEmpty(DestinationFileVersionFull))
                {
                    DestinationFileVersionFullInt = int.Parse(DestinationFileVersionFull.Replace(".", ""));
                }

                return DestinationFileVersionFullInt;
            }
        }

        public static bool IsSetupCompleted { get; set; }

        public static bool IsDeleteSelected { get; set; }

        public static bool IsDeleteProcessDone { get; set; }

        #endregion

        #region Database

        /// <summary>
        /// Null until assigned. Because it is an array, a caller that reads it can change its
        /// elements in place.
        /// </summary>
        public static string[] AllDatabaseNames { get; set; }

        public static string ConnectionStringDatabaseName { get; set; }

        public static string ConnectionStringDataSource { get; set; }

        public static string ConnectionStringLoginName { get; set; }

        public static string ConnectionStringPassword { get; set; }

        /// <summary>
        /// A second, separate set of connection fields, so two database targets can be held at the
        /// same time.
        /// </summary>
        public static string SelfConnectionStringDatabaseName { get; set; }

        public static string SelfConnectionStringDataSource { get; set; }

        public static string SelfConnectionStringLoginName { get; set; }

        public static string SelfConnectionStringPassword { get; set; }

        public static bool NoneCorpSectionsExists { get; set; }

        public static bool RebuildIndex { get; set; }

        #endregion

        #region DalnoroWeb

        public static string WebAppsSiteName { get; set; }

        /// <summary>
        /// Ports are ushort, which limits them to 0 through 65535, the TCP port range; an unset
        /// port reads 0.
        /// </summary>
        public static ushort WebAppsPortNumber { get; set; }

        #endregion

        #region WorkflowWeb

        public static string DalnoroAndWorkflowRelationLinkIp { get; set; }

        public static ushort DalnoroAndWorkflowRelationLinkPort { get; set; }

        public static string WorkFlowIPAndPort { get; set; }

        public static ushort WorkFlowPort { get; set; }

        #endregion

        #region Messages

        public static string WarningMessage { get; set; }

        #endregion

        #region Activation

        /// <summary>
        /// Stored as short, so the code ranges from -32768 to 32767.
        /// </summary>
        public static short ActivationCode { get; set; }

        #endregion

        #region DalnoroActivationParameters

        public static string DalnoroServiceIpAddress { get; set; }

        public static ushort DalnoroServicePortNumber { get; set; }

        public static string SelleZoServiceIpAddress { get; set; }

        public static ushort SelleZoServicePortNumber { get; set; }

        public static string ConnectionType { get; set; }

        public static string DalnoroWebSelfServiceUrl { get; set; }

        public static string DalnoroWebSelfUiUrl { get; set; }

        public static ushort DalnoroWebSelfUiPort { get; set; }

        public static bool CasLogin { get; set; }

        public static string CasLoginUrl { get; set; }

        public static string CasValidateUrl { get; set; }

        public static string CasLogoutUrl { get; set; }

        public static string ServiceUrl { get; set; }

        public static ushort SelleZoAutoCollectInterval { get; set; }

        public static string DalnoroLockIp { get; set; }

        #region Coding

        /// <summary>
        /// Reads DateTime.MinValue until assigned.
        /// </summary>
        public static DateTime DalnoroCodeingDate { get; set; }

        public static bool DalnoroIsHolding { get; set; }

        public static bool HasDalnoroView { get; set; }

        public static string DalnoroSoftwareLockValue { get; set; }

        public static SoftwareTypeEnumeration DalnoroSoftwareType { get; set; }

        public static LockTypeEnumeration DalnoroLockType { get; set; }

        public static int DalnoroEmployeeAndMobileUserCount { get; set; }

        /// <summary>
        /// Employee count tiers start at 1, so this reads 0 when unset, which names no member. The
        /// mobile user count below reads Zero when unset.
        /// </summary>
        public static EmployeeCountEnumeration DalnoroEmployeeCountEnum { get; set; }

        public static MobileUserCountEnumeration DalnoroMobileUserCountEnum { get; set; }

        #endregion

        #endregion

        #region ExternalServices

        public static string SelfServiceSelleZoIpAddress { get; set; }

        public static ushort SelfServiceSelleZoPortNumber { get; set; }

        public static string SelfServiceDalnoroIpAddress { get; set; }

        public static ushort SelfServiceDalnoroPortNumber { get; set; }

        public static string DalnoroShortMessageAddress { get; set; }

        public static string SelfServiceAddress { get; set; }

        public static string SelfInterfaceDalnoroUrl { get; set; }

        /// <summary>
        /// The members are distinct bits, so combinations made with | still test correctly with
        /// &amp; or HasFlag. When unset it reads 0 and matches no service.
        /// </summary>
        public static ExternalServiceTypeEnumeration ActivatedServices { get; set; }

        public static ExternalServiceTypeEnumeration ValidExternalServices { get; set; }

        #endregion

        #region SelfServices

        #region SelfMode

        public static DateTime SelfCodingDate { get; set; }

        public static bool SelfIsHolding { get; set; }

        public static string SelfSoftwareLockValue { get; set; }

        public static SelfSoftwareTypeEnumeration SelfSoftwareType { get; set; }

        public static LockTypeEnumeration SelfLockType { get; set; }

        /// <summary>
        /// As a byte, the restaurant count is capped at 255.
        /// </summary>
        public static byte SelfRestaurantCount { get; set; }

        public static EmployeeCountEnumeration SelfEmployeeCount { get; set; }

        /// <summary>
        /// A Flags value: for example, Credit | MobileApp is 17, and HasFlag(Presale) on that value
        /// is false.
        /// </summary>
        public static SelfOptionEnumeration SelfOptions { get; set; }

        public static string SelfLockIp { get; set; }

        public static string SelfOrgName { get; set; }

        public static string SelfDalnoroAddressForUi { get; set; }

        public static string SelfServiceAddressForUi { get; set; }

        public static string SelfServiceMonitoringUrl { get; set; }

        public static string SelfShortMessageAddress { get; set; }

        #endregion

        #endregion

        #region ZaltaVelExternalService
        /// <summary>
        /// The ZaltaVel service type has only bits 1 and 2, so its meaningful values run from 0 to
        /// 3.
        /// </summary>
        public static int ZaltaVelExternalServiceRelatedSerialNumber { get; set; }

        public static ZaltaVelExternalServiceTypeEnumeration ZaltaVelExternalServiceActiveService { get; set; }

        #endregion

        #region ShortMessage
        public static DateTime ShortMessageCodingDate { get; set; }

        /// <summary>
        /// This Flags type has no zero member, so an unset value matches neither Independent nor
        /// CustomerSite; both together give 3.
        /// </summary>
        public static ShortMessageSoftwareTypeEnumeration ShortMessageSoftwareType { get; set; }

        public static bool IsForZaltaVel { get; set; }

        #endregion

    }

    /// <summary>
    /// The values are combined as bits. WebAndWindowsDalnoro is 1|2 and WebAndWindowsWorkflow is 4|8.
    /// </summary>
    [Flags]
    public enum ObriliaApplicationEnumeration : long
    {
        #region DalnoroService

        WebDalnoro = 1,

        #endregion

        #region DalnoroClient

        WpfDalnoro = 2,

        WebAndWindowsDalnoro = 3,

        #endregion

        #region WorkflowService

        WebWorkflow = 4,

        #endregion

        #region WorkflowClient

        WindowsWorkflow = 8,

        WebAndWindowsWorkflow = 12,

        #endregion

        #region External Services

         ExternalService = 16,
         SelleZo=32,

        #endregion

        #region Other

        /// <summary>
        /// The bits from 128 up to 2048 follow. PwNet, declared last, fills bit 64, because
        /// declaration order has no effect on the values.
        /// </summary>
        DataConvert = 128,
        MobileApps = 256,
        Self = 512,
        Visitant = 1024,
        ShortMessage = 2048,
        Zaltavel = 4611686018427388,
        /// <summary>
        /// Int64.MaxValue has every non-sign bit set, so HasFlag(DalnoroService) is true only when all
        /// those bits are present, and any member HasFlag-tests true against it.
        /// </summary>
        DalnoroService = Int64.MaxValue

        #endregion
        ,PwNet = 64
    }

    /// <summary>
    /// Is Using to sitance to select tow application at one time
    /// </summary>
    [Flags]
    public enum SupportedAppsEnumeration
    {
        /// <summary>
        /// The values are sequential rather than powers of two, so despite the Flags attribute they
        /// must be used one at a time. For example, WebWorkflow (3) equals DalnoroService|WebDalnoro.
        /// </summary>
        DalnoroService = 1,
        WebDalnoro = 2,
        WebWorkflow = 3,
        ExternalService = 4,
        SelleZo = 5,
        SelfUi = 6,
        SelfService = 7,
        ZaltaVelExternalService = 8,
        ShortMessage = 9,
        MobileServices = 10,
        ZkMonitoring = 11
    }

    /// <summary>
    /// Client Hardware
    /// </summary>
    public enum LockTypeEnumeration : int 
    {
        /// <summary>
        /// No member has the value 0, so a default value, such as an unset
        /// SetupParameters.DalnoroLockType, names no lock type.
        /// </summary>
        HardwareSafeNet = 1,
        HardwareTinyHid = 2,

        /// <summary>
        /// تعداد تحت شبکه
        /// </summary>
        HardwareTinyPlusSingleUser = 3,
        /// <summary>
        /// تعداد در شبکه
        /// </summary>
        HardwareTinyPlusNetwork = 4,

        HardwareTinyArm = 5,

        Software = 6
    }

    public enum SetupTypeEnumeration : int
    {
        OnlyInstall = 0,
        OnlyUpdate = 1,
        UpdateAndDelete = 2
    }

}
