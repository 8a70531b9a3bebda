/*
 * Adapts a native attendance-terminal library, reached through P/Invoke, to the BaseDriver
 * contract: connecting over TCP/IP, enabling and disabling the terminal, reading attendance logs,
 * and reading, writing and deleting enrolled users. Every native call passes the Handle held in
 * the object returned by GetDevsuprimaInfoForService(). Connect overwrites that Handle with what
 * FkConnectNet returns, so it has to run before the other operations, most of which check
 * IsDeviceConnected first. Native results are compared with values read at run time through
 * ResourceReader.ReadInt32, and failing codes are turned into InputParameterValidationException by
 * SelleZoExceptionHelper. Log and user reads follow a load-then-drain pattern: one call fills a
 * buffer on the device side, and a loop of fetch calls empties it until a non-success status ends
 * the loop.
 */
namespace Singletons
{
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using SelleZo.ServiceShared;
    using ServiceShared.DeviceConcepts;
    using ServiceShared.ServiceLayerShared;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Driver for one terminal; its only own state is _disposed, while the connection handle and
    /// the connected/enabled flags live in the shared device info and BaseDriver properties.
    /// </summary>
    internal sealed class FkAttendDevice : BaseDriver
    {
        /// <summary>
        /// Its integer return value becomes the new Handle in Connect, and Connect counts it as a
        /// live connection only when it is above a threshold read from resources. String arguments
        /// are marshalled as ANSI because of CharSet.Ansi.
        /// </summary>
        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_ConnectNet")]
        public static extern int FkConnectNet(int handle, string ipAddress, int portNumber, int timeOut, int protocolType, int nodeNumber, int passWord);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_DisConnect")]
        public static extern void FkDisConnect(int handle);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_GetLastError")]
        public static extern int FkGetLastError(int handle);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_EnableDevice")]
        public static extern int FkEnableDevice(int handle, byte value);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_PowerOnAllDevice")]
        public static extern void FkPowerOnAllDevice(int handle);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_PowerOffDevice")]
        public static extern int FkPowerOffDevice(int handle);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_GetDeviceStatus")]
        public static extern int FkGetDeviceStatus(int handle, int status, ref int value);

        /// <summary>
        /// Called by TestConnection with deviceTime preset to DateTime.MinValue, so an unchanged
        /// value there can be told apart from a real clock reading.
        /// </summary>
        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_GetDeviceTime")]
        public static extern int FkGetDeviceTime(int handle, ref DateTime DT);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_SetDeviceTime")]
        public static extern int FkSetDeviceTime(int handle, DateTime DT);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_GetDeviceInfo")]
        public static extern int FkGetDeviceInfo(int handle, int numItem, ref int value);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_SetDeviceInfo")]
        public static extern int FkSetDeviceInfo(int handle, int numItem, int value);

        /// <summary>
        /// With ref string marshalled as LPStr, the native side gets an unmanaged copy whose size
        /// comes from the managed string passed in; this class pre-fills such strings to a fixed
        /// length before calling the similar FkGetUserName.
        /// </summary>
        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_GetProductData")]
        public static extern int FkGetProductData(int handle, int productNumber, [MarshalAs(UnmanagedType.LPStr)] ref string value);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_LoadSuperLogData")]
        public static extern int FkLoadSuperLogData(int handle, int numbers);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_USBLoadSuperLogDataFromFile")]
        public static extern int FkUsbLoadSuperLogDataFromFile(int handle, string fileDirectory);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_GetSuperLogData")]
        public static extern int FkGetSuperLogData(int handle, ref int idwTMachineNumber, ref int idwEnrollNumber, ref int idwMachineNumber, ref int idwSEnrollNumber, ref DateTime DT);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_EmptySuperLogData")]
        public static extern int FkEmptySuperLogData(int handle);

        /// <summary>
        /// Starts a log read; ReadSuperVisorLogFromDevice calls it once and then drains the records
        /// with FkGetGeneralLogData.
        /// </summary>
        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_LoadGeneralLogData")]
        public static extern int FkLoadGeneralLogData(int handle, int numbers);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_USBLoadGeneralLogDataFromFile")]
        public static extern int FkUsbLoadGeneralLogDataFromFile(int handle, string fileDirectory);

        /// <summary>
        /// Returns one record per call; ReadSuperVisorLogFromDevice reads the first ref as the user
        /// id, the second as the verify mode and the third as the verify state.
        /// </summary>
        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_GetGeneralLogData")]
        public static extern int FkGetGeneralLogData(int handle, ref int idwTMachineNumber, ref int idwEnrollNumber, ref int idwMachineNumber, ref DateTime DT);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_EmptyGeneralLogData")]
        public static extern int FkEmptyGeneralLogData(int handle);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_EnableUser")]
        public static extern int FkEnableUser(int handle, int idwMachineNumber, int idwSEnrollNumber, int idwIsEnable);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_ModifyPrivilege")]
        public static extern int FkModifyPrivilege(int handle, int idwMachineNumber, int idwSEnrollNumber, int idwNewPrivilage);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_BenumbAllManager")]
        public static extern int FkBenumbAllManager(int handle);

        /// <summary>
        /// Prepares the user list that FkGetAllUserId then returns one entry per call;
        /// GetAllUserInfos and GetAllUserId both call it before their loops.
        /// </summary>
        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_ReadAllUserID")]
        public static extern int FkReadAllUserId(int handle);

        /// <summary>
        /// Returns the next user on each call; both callers take the user id from the first ref
        /// argument.
        /// </summary>
        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_GetAllUserID")]
        public static extern int FkGetAllUserId(int handle, ref int idwMachineNumber, ref int idwEnrollNumber, ref int idwBackupNumber, ref int idwAdminLevel);

        /// <summary>
        /// Fills baBuffer with the stored enrolment data; GetUserInfoByUserId sizes that buffer
        /// from a resource value, so the buffer has to be large enough for what the device writes.
        /// </summary>
        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_GetEnrollData")]
        public static extern int FkGetEnrollData(int handle, int idwMachineNumber, int idwSEnrollNumber, ref int idwBackupNumber, [MarshalAs(UnmanagedType.LPArray)] Byte[] baBuffer, ref int retLength);

        /// <summary>
        /// Writes one enrolment record; FkSaveEnrollData is called after it in SetPersonnelInfo and
        /// SetPoorPersonnelProfiles.
        /// </summary>
        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_PutEnrollData")]
        public static extern int FkPutEnrollData(int handle, int idwMachineNumber, int idwEnrollNumber, int idwBackupNumber, [MarshalAs(UnmanagedType.LPArray)] Byte[] baBuffer, int idwRecordLength);

        /// <summary>
        /// Commits the enrolment data written by FkPutEnrollData; both writing methods call it only
        /// once all their puts are done.
        /// </summary>
        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_SaveEnrollData")]
        public static extern int FkSaveEnrollData(int handle);

        /// <summary>
        /// DeleteUserInfoByUserId calls this five times for one user, each time with a different
        /// backup number.
        /// </summary>
        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_DeleteEnrollData")]
        public static extern int FkDeleteEnrollData(int handle, int idwMachineNumber, int idwEnrollNumber);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_EmptyEnrollData")]
        public static extern int FkEmptyEnrollData(int handle);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_ClearKeeperData")]
        public static extern int FkClearKeeperData(int handle);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_SetUDiskFileFKModel")]
        public static extern int FkSetUDiskFileModel(int handle, string fileDirectory);

        /// <summary>
        /// GetUserInfoByUserId fills the name string with a filler string before the call, and that
        /// length becomes the unmanaged buffer size.
        /// </summary>
        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_GetUserName")]
        public static extern int FkGetUserName(int handle, int idwEnrollNumber, [MarshalAs(UnmanagedType.LPStr)] ref string name);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_SetUserName")]
        public static extern int FkSetUserName(int handle, int idwEnrollNumber, string name);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_GetNewsMessage")]
        public static extern int FkGetNewsMessage(int handle, int index, [MarshalAs(UnmanagedType.LPStr)] ref string message);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_SetNewsMessage")]
        public static extern int FkSetNewsMessage(int handle, int index, string message);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_GetUserNewsID")]
        public static extern int FkGetUserNewsId(int handle, int enrollNumber, ref int newsID);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_SetUserNewsID")]
        public static extern int FkSetUserNewsId(int handle, int idwEnrollNumber, int index);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_GetBellTime")]
        public static extern int FkGetBellTime(int handle, ref int time, Byte[] data);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_SetBellTime")]
        public static extern int FkSetBellTime(int handle, int times, Byte[] data);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_GetDoorStatus")]
        public static extern int FkGetDoorStatus(int handle, ref int value);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_SetDoorStatus")]
        public static extern int FkSetDoorStatus(int handle, int value);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_GetPassTime")]
        public static extern int FkGetPassTime(int handle, int index, Byte[] data, int length);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_SetPassTime")]
        public static extern int FkSetPassTime(int handle, int index, Byte[] data, int length);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_GetUserPassTime")]
        public static extern int FkGetUserPassTime(int handle, int idwEnrollNumber, ref int innerID, Byte[] data, int length);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_SetUserPassTime")]
        public static extern int FkSetUserPassTime(int handle, int idwEnrollNumber, int innerID, Byte[] data, int length);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_GetGroupPassTime")]
        public static extern int FkGetGroupPassTime(int handle, int innerID, Byte[] data, int length);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_SetGroupPassTime")]
        public static extern int FkSetGroupPassTime(int handle, int innerID, Byte[] data, int length);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_GetGroupMatch")]
        public static extern int FkGetGroupMatch(int useControledWitchGroup, Byte[] newGroupArray, int length);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_SetGroupMatch")]
        public static extern int FkSetGroupMatch(int useControledWitchGroup, Byte[] newGroupArray, int length);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_GetAdjustInfo")]
        public static extern int FkGetAdjustInfo(int idwMachineNumber, ref int X1, ref int Y1, ref int R1, ref int X2, ref int Y2, ref int R2, ref int X3, ref int Y3, ref int R3, ref int G);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_SetAdjustInfo")]
        public static extern int FkSetAdjustInfo(int handle, int X1, int Y1, int R1, int X2, int Y2, int R2, int X3, int Y3, int R3, int G);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_GetAccessTime")]
        public static extern int FkGetAccessTime(int idwMachineNumber, int innerID, ref int OpenOrClose);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_SetAccessTime")]
        public static extern int FkSetAccessTime(int idwMachineNumber, int innerID, int OpenOrClose);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_SetFontName")]
        public static extern int FkSetFontName(int idwMachineNumber, string fontName, int fontSize);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_GetRealTimeInfo")]
        public static extern int FkGetRealTimeInfo(int handle, Byte[] info);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_SetRealTimeInfo")]
        public static extern int FkSetRealTimeInfo(int handle, Byte[] info);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_GetServerNetInfo")]
        public static extern int FkGetServerNetInfo(int handle, [MarshalAs(UnmanagedType.LPStr)] ref string ipAddress, ref int lPort, ref int enabled);

        [DllImport("FKAttend.dll", CharSet = CharSet.Ansi, EntryPoint = "FK_SetServerNetInfo")]
        public static extern int FkSetServerNetInfo(int idwMachineNumber, string ipAddress, int Port, int enabled);

        /// <summary>
        /// Makes Dispose run its device clean-up only once; it is set after enabling and
        /// disconnecting.
        /// </summary>
        private bool _disposed;

        private const int SupremaTcpProtocol = 1;
        private const int SupremaDefaultPassword = 0;
        private const int SupremaDefaultTimeout = 1263;
        /// <summary>
        /// The smallest Handle that ClearAllUserInfoByMachineNumber accepts; handles below 1 make
        /// it throw DriverMachineNumberNotInitialized.
        /// </summary>
        private const int SupremaMinConnectionNumber = 1;
        private const int SupremaDefaultMachineNumber = 5000;
        private const int SupremaDefaultNodeNumber = 0;

        private const short STAFF_ID_NUMBER_LENGTH = 24;
        private const short NOTE_LENGTH = 50;
        private const short VERIFY_LENGTH = 7;
        private const short SUPREMA_MAX_NAME_LENGTH = 3;
        private const short SUPREMA_PASSWORD_LENGTH = 3;
        private const short MAX_FP_PER_USER = 10;
        private const short MAX_COUNT_FOR_SETTING_DEVICE_INFO_ITEM = 2;
        private const short SUPREMA_ENABLE_FLAG_LENGTH = 1;
        private const short BACKUP_ENROLDATA_LENGTH = 72;
        private const short SUPREMA_EMBEDD_LENGTH = 4;
        private const short SUPREMA_PRIVILEGE_LENGTH = 28;
        private const short SUPREMA_RESERVED_LENGTH = 3;
        private const short SUPREMA_GROUP_LENGTH = 3;
        private const short SUPREMA_ACCESS_TIME_LENGTH = 20;

        /// <summary>
        /// All connection data reaches this driver through the DtoDeviceInfo handed to BaseDriver;
        /// no driver-specific state is set up here.
        /// </summary>
        public FkAttendDevice(DtoDeviceInfo deviceInfo) : base(deviceInfo) { }

        /// <summary>
        /// Writes the host clock to the terminal and returns true when the native status equals the
        /// success value read from resources. The time sent comes from DateTime.Now at the moment
        /// of the native call.
        /// </summary>
        public override bool SetDateTime(DateTime now)
        {
            if (!IsDeviceConnected)
            {
                new InputParameterValidationException((OperationResultStatus)ResourceReader.ReadInt32(2800));
            }

            var result = FkSetDeviceTime(this.GetDevsuprimaInfoForService().Handle, DateTime.Now);

            return result == ResourceReader.ReadInt32(2804);
        }

        /// <summary>
        /// Returns quietly when there is no connection, so Dispose can call it in any state.
        /// Otherwise it sends the enable flag read from resources and sets IsDeviceEnable from
        /// whether the native result matches the expected value.
        /// </summary>
        public override void EnableDevice()
        {
            if (!IsDeviceConnected)
            {
                return;
            }

            if (this.GetDevsuprimaInfoForService().Handle < ResourceReader.ReadInt32(2808))
            {
                new InputParameterValidationException((OperationResultStatus)ResourceReader.ReadInt32(2812), "Please input the Machine number first!");
            }

            var result = FkEnableDevice(this.GetDevsuprimaInfoForService().Handle, (byte)ResourceReader.ReadInt32(2816));

            this.IsDeviceEnable = result == ResourceReader.ReadInt32(2820);
        }

        /// <summary>
        /// Calls FkEnableDevice as EnableDevice does, but with a different flag read from
        /// resources.
        /// </summary>
        public override void DisableDevice(int timeout)
        {
            if (!IsDeviceConnected)
            {
                new InputParameterValidationException((OperationResultStatus)ResourceReader.ReadInt32(2824));
            }

            if (this.GetDevsuprimaInfoForService().Handle < ResourceReader.ReadInt32(2828))
            {
                new InputParameterValidationException((OperationResultStatus)ResourceReader.ReadInt32(2832), "Please input the Machine number first!");
            }

            var result = FkEnableDevice(this.GetDevsuprimaInfoForService().Handle, (byte)ResourceReader.ReadInt32(2836));

            // The native result becomes 1 when it equals the first resource value and 0 otherwise,
            // and IsDeviceEnable is true only when that 1 or 0 equals the second resource value.
            // For example, a matching result gives 1, so the flag is true only if the second value
            // is also 1.
            this.IsDeviceEnable = (result == ResourceReader.ReadInt32(2840) ? 1 : 0) == ResourceReader.ReadInt32(2844);
        }

        /// <summary>
        /// Without a connection it returns a DTO with default values. With a connection it reads
        /// the device clock and reports the clock, a status read from resources, and the handle.
        /// </summary>
        public override DtoDeviceInfoTestLink TestConnection()
        {
            bool isTestConnectionNow = IsDeviceConnected;

            if (!IsDeviceConnected)
            {
                return new DtoDeviceInfoTestLink();
            }

            DateTime deviceTime = DateTime.MinValue;
            int result = FkGetDeviceTime(this.GetDevsuprimaInfoForService().Handle, ref deviceTime);

            var data = new DtoDeviceInfoTestLink { IsTestConnectionNow = IsDeviceConnected };

            // A device time still equal to the MinValue it started with is reported as null, not
            // as a date.
            data.dateTime = deviceTime == DateTime.MinValue ? new DateTime?() : deviceTime;

            data.deviceStatus = (short)ResourceReader.ReadInt32(2848);

            // sysCode carries the numeric connection handle as text; for example, handle 3 gives
            // "3".
            int info = this.GetDevsuprimaInfoForService().Handle;
            data.sysCode = info.ToString();

            // The version is always reported as an empty string.
            data.ver = string.Empty;

            return data;
        }

        /// <summary>
        /// Opens the network connection and records both the new handle and the connected state;
        /// every other operation depends on what this stores.
        /// </summary>
        public override bool Connect()
        {
            if ((SuprimaDeviceIpOrSerial)this.GetDevsuprimaInfoForService().SuprimaDeviceIpOrSerial != SuprimaDeviceIpOrSerial.Ip) //Only Tcp/Ip connection is supported in this version
            {
                return this.IsDeviceConnected;
            }

            // Checks the IP address and the port before the native connect call.
            if (string.IsNullOrWhiteSpace(this.GetDevsuprimaInfoForService().IpAddress))
            {
                new InputParameterValidationException((OperationResultStatus)ResourceReader.ReadInt32(2856));
            }

            if (this.GetDevsuprimaInfoForService().Port < ResourceReader.ReadInt32(2860))
            {
                new InputParameterValidationException((OperationResultStatus)ResourceReader.ReadInt32(2864));
            }

            // DevSpecData is converted with Convert.ToInt32 and passed as the node-number argument
            // of FkConnectNet.
            var isUsbPort = Convert.ToInt32(this.GetDevsuprimaInfoForService().DevSpecData);

            var result = FkConnectNet(this.GetDevsuprimaInfoForService().Handle, this.GetDevsuprimaInfoForService().IpAddress, Convert.ToInt32(this.GetDevsuprimaInfoForService().Port),
                ResourceReader.ReadInt32(2868), ResourceReader.ReadInt32(2872), isUsbPort, ResourceReader.ReadInt32(2876));

            // The handle is replaced even when the connect call fails, so later calls use whatever
            // value FkConnectNet returned.
            this.GetDevsuprimaInfoForService().Handle = result;

            // Connected only when the returned handle is above the threshold read from resources;
            // a result equal to the threshold counts as not connected.
            this.IsDeviceConnected = result > ResourceReader.ReadInt32(2880);

            return this.IsDeviceConnected;
        }

        /// <summary>
        /// Clears IsDeviceEnable before closing the native connection, so a later Dispose treats
        /// the device as not enabled.
        /// </summary>
        public override void Disconnect()
        {
            this.IsDeviceEnable = false;

            FkDisConnect(this.GetDevsuprimaInfoForService().Handle);
        }

        /// <summary>
        /// Returns the log records made after the last sync; throws DriverDeviceIsNotOpened when
        /// there is no connection.
        /// </summary>
        public override List<DtoDeviceAttendanceRecord> GetData()
        {
            if (!IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DriverDeviceIsNotOpened);
            }

            DateTime? lastSyncDate = this.GetDevsuprimaInfoForService().DeviceLastSyncTime;
            // Without a stored last sync time, the reference point is the current time shifted by
            // a day count read from resources.
            var queryDateReference = lastSyncDate.HasValue ? lastSyncDate.Value : DateTime.Now.AddDays(ResourceReader.ReadInt32(2892));

            // The whole log is read first and then filtered in memory, keeping only records
            // strictly later than the reference. For example, with a reference of 08:00, a record
            // at exactly 08:00 is dropped and one at 08:01 is kept.
            return ReadSuperVisorLogFromDevice(ResourceReader.ReadInt32(2896) != 0).FindAll(q => q.DateTimeRecord.ToLocalTime() > queryDateReference.ToLocalTime());
        }

        /// <summary>
        /// Returns log records whose local calendar day lies within startDate..endDate, both days
        /// included.
        /// </summary>
        public override List<DtoDeviceAttendanceRecord> GetDataByRangeDates(DateTime startDate, DateTime endDate, byte validDays)
        {
            if (!IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DriverDeviceIsNotOpened);
            }

            // Only the local dates are compared, so a start later in the same day as the end is
            // still accepted; a start on day 5 with an end on day 4 throws
            // DriverDateRangeNotCorrect.
            if (DateTime.Compare(startDate.ToLocalTime().Date, endDate.ToLocalTime().Date) > 0)
            {
                throw new InputParameterValidationException(OperationResultStatus.DriverDateRangeNotCorrect);
            }

            // Times of day are ignored; a record at 23:59 on the end day is still included.
            return ReadSuperVisorLogFromDevice(ResourceReader.ReadInt32(2908) != 0).FindAll(q => q.DateTimeRecord.ToLocalTime().Date.CompareTo(startDate.ToLocalTime().Date) >= 0 &&
                                    q.DateTimeRecord.ToLocalTime().Date.CompareTo(endDate.ToLocalTime().Date) <= 0);
        }

        /// <summary>
        /// Deletes the user's data under five backup numbers read from resources, one native call
        /// each.
        /// </summary>
        public override bool DeleteUserInfoByUserId(int userId)
        {
            if (!IsDeviceConnected)
            {
                new InputParameterValidationException((OperationResultStatus)ResourceReader.ReadInt32(2912));
            }

            var fcard = FkDeleteEnrollData(this.GetDevsuprimaInfoForService().Handle, (int)userId, ResourceReader.ReadInt32(2916));
            var fpass = FkDeleteEnrollData(this.GetDevsuprimaInfoForService().Handle, (int)userId, ResourceReader.ReadInt32(2920));
            var user = FkDeleteEnrollData(this.GetDevsuprimaInfoForService().Handle, (int)userId, ResourceReader.ReadInt32(2924));
            var zero = FkDeleteEnrollData(this.GetDevsuprimaInfoForService().Handle, (int)userId, ResourceReader.ReadInt32(2928));
            var one = FkDeleteEnrollData(this.GetDevsuprimaInfoForService().Handle, (int)userId, ResourceReader.ReadInt32(2932));

            // Only the status of the first delete call decides the result; the other four results
            // do not affect what is returned.
            return fcard == ResourceReader.ReadInt32(2936);
        }

        /// <summary>
        /// Empties all enrolment data on the device, throwing on a missing connection, a handle
        /// below SupremaMinConnectionNumber, or a failing native status.
        /// </summary>
        public override bool ClearAllUserInfoByMachineNumber()
        {
            if (!IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DriverDeviceIsNotOpened);                
            }

            if (this.GetDevsuprimaInfoForService().Handle < SupremaMinConnectionNumber)
            {
                throw new InputParameterValidationException(OperationResultStatus.DriverMachineNumberNotInitialized, "Please input the Machine number first!");
            }

            var result = FkEmptyEnrollData(this.GetDevsuprimaInfoForService().Handle);

            if (result != (int)SuprimaCallStatus2.SucceededCommandExecution)
            {
                // The device name and country code are passed in so the mapped status can identify
                // the terminal.
                throw new InputParameterValidationException(SelleZoExceptionHelper.MapSuprimaCallToKernelOperationResultStatus(result, this.GetDevsuprimaInfoForService().DeviceName,
                    this.GetDevsuprimaInfoForService().CountryCode), "");
            }

            // Only reached when the call succeeded, so this returns true.
            return result == (int)SuprimaCallStatus2.SucceededCommandExecution ? true : false;
        }

        /// <summary>
        /// Lists every user by loading the user list once and then calling FkGetAllUserId until it
        /// stops returning the success value.
        /// </summary>
        public override List<DtoDeviceUserInfo> GetAllUserInfos(EnrollTypeEnumeration enrollType)
        {
            if (!IsDeviceConnected)
            {
                new InputParameterValidationException((OperationResultStatus)ResourceReader.ReadInt32(2964));
            }
            
            var usersInfo = new List<DtoDeviceUserInfo>();

            // Must run before the loop, because FkGetAllUserId reads from the list this call
            // prepares.
            var retValue = FkReadAllUserId(this.GetDevsuprimaInfoForService().Handle);

            if (retValue != ResourceReader.ReadInt32(2968))
            {
                throw new InputParameterValidationException(SelleZoExceptionHelper.MapSuprimaCallToKernelOperationResultStatus(retValue, this.GetDevsuprimaInfoForService().DeviceName,
                    this.GetDevsuprimaInfoForService().CountryCode), "");

                return usersInfo;
            }

            // Starting values for the ref arguments; the native call overwrites the four it
            // receives on each iteration.
            int idwEnrollNumber = ResourceReader.ReadInt32(2972);
            int idwBackupNumber = ResourceReader.ReadInt32(2976);
            int idwPassword = ResourceReader.ReadInt32(2980);
            int idwAdminLevel = ResourceReader.ReadInt32(2984);
            int idwMachineNumber = ResourceReader.ReadInt32(2988);

            while (true)
            {

                // The filler string is built again on each pass and stored as the user's Name, so
                // every user in the list gets the same generated name.
                var callSt = new string((char)ResourceReader.ReadInt32(2992), ResourceReader.ReadInt32(2996));

                retValue = FkGetAllUserId(this.GetDevsuprimaInfoForService().Handle, ref idwMachineNumber, ref idwEnrollNumber, ref idwBackupNumber, ref idwAdminLevel);

                if (retValue == ResourceReader.ReadInt32(3000))
                {
                    DtoDeviceUserInfo newSuprimaUserEnroll = new DtoDeviceUserInfo();

                    // The user id comes from the first ref argument of FkGetAllUserId.
                    newSuprimaUserEnroll.UserId = (uint)idwMachineNumber;
                    newSuprimaUserEnroll.IsEnable = idwAdminLevel == ResourceReader.ReadInt32(3012);
                    // idwPassword is never passed to the native call, so every user gets the text
                    // of its starting value.
                    newSuprimaUserEnroll.Password = idwPassword.ToString();
                    // A backup number of 0 selects one privilege read from resources; any other
                    // value selects the other.
                    newSuprimaUserEnroll.Privilege = idwBackupNumber == 0
                        ? (ClockPrivilegeEnumeration)ResourceReader.ReadInt32(3020)
                        : (ClockPrivilegeEnumeration)ResourceReader.ReadInt32(3016);

                    newSuprimaUserEnroll.Name = callSt;

                    usersInfo.Add(newSuprimaUserEnroll);

                    continue;
                }
                else if (retValue == ResourceReader.ReadInt32(3004))
                {
                    retValue = ResourceReader.ReadInt32(3008);
                    break;
                }
                else
                {
                    break;
                }
            }

            if (retValue == ResourceReader.ReadInt32(3024))
            {
                return usersInfo;
            }

            throw new InputParameterValidationException(SelleZoExceptionHelper.MapSuprimaCallToKernelOperationResultStatus(retValue, this.GetDevsuprimaInfoForService().DeviceName,
                this.GetDevsuprimaInfoForService().CountryCode), "");

            return usersInfo;
        }

        /// <summary>
        /// Builds one user's record from two native calls, FkGetUserName and then FkGetEnrollData;
        /// a failing status from either one throws.
        /// </summary>
        public override DtoDeviceUserInfo GetUserInfoByUserId(uint userId, EnrollTypeEnumeration enrollType)
        {
            if (!IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DriverDeviceIsNotOpened);
                
            }

            DtoDeviceUserInfo userInfo = new DtoDeviceUserInfo();
            // idwTMachineNumber receives the backup-number out-value and idwBackupNumber is the
            // enrolment byte buffer; the names do not describe how they are used here.
            int idwTMachineNumber = ResourceReader.ReadInt32(3032);
            byte[] idwBackupNumber = new byte[ResourceReader.ReadInt32(3036)];
            int embeddedData = ResourceReader.ReadInt32(3040);

            // A fixed-length filler string whose length sets the buffer size for the name that
            // FkGetUserName returns.
            var callSt = new string((char)ResourceReader.ReadInt32(3044), ResourceReader.ReadInt32(3048));

            var callStatus = FkGetUserName(this.GetDevsuprimaInfoForService().Handle, (int)userId, ref callSt);

            if (callStatus != (int)SuprimaCallStatus2.SucceededCommandExecution)
            {
                throw new InputParameterValidationException(SelleZoExceptionHelper.MapSuprimaCallToKernelOperationResultStatus(callStatus, this.GetDevsuprimaInfoForService().DeviceName,
                    this.GetDevsuprimaInfoForService().CountryCode), "");
            }

            // BACKUP_SUPREMA_ALL_FPS asks for the enrolment data; embeddedData receives the length
            // of the returned record.
            callStatus = FkGetEnrollData(this.GetDevsuprimaInfoForService().Handle, (int)userId, DalnoroSharedDefinitions.BACKUP_SUPREMA_ALL_FPS, ref idwTMachineNumber, idwBackupNumber, ref embeddedData);
            if (callStatus == (int)SuprimaCallStatus2.SucceededCommandExecution)
            {
                userInfo.UserId = userId;
                userInfo.Name = callSt;
                // Password is set to the text of the length value returned by FkGetEnrollData.
                userInfo.Password = embeddedData.ToString();
                userInfo.IsEnable = ResourceReader.ReadInt32(3064) != 0;
                // The device reports an admin user when the returned backup value equals the
                // resource value; every other value maps to User.
                userInfo.Privilege = idwTMachineNumber == ResourceReader.ReadInt32(3068) ? ClockPrivilegeEnumeration.DeviceAdmin : ClockPrivilegeEnumeration.User;

                if (enrollType == EnrollTypeEnumeration.Fingerprint)
                {
                    // Fingerprint data is attached only when fingerprints were requested and one
                    // chosen byte of the buffer is above a threshold. The whole buffer is then
                    // stored as one fingerprint entry.
                    if (idwBackupNumber[ResourceReader.ReadInt32(3084)] > ResourceReader.ReadInt32(3088))
                    {
                        userInfo.UserFingerDatas = new List<DtoDeviceFingerData>();

                        var fingerData = new DtoDeviceFingerData();

                        fingerData.UserId = userId;
                        fingerData.Fingerprint = idwBackupNumber;
                        fingerData.RecordingType = ResourceReader.ReadInt32(3092);

                        userInfo.UserFingerDatas.Add(fingerData);
                    }
                }
            }
            else
            {
                throw new InputParameterValidationException(SelleZoExceptionHelper.MapSuprimaCallToKernelOperationResultStatus(callStatus, this.GetDevsuprimaInfoForService().DeviceName,
                    this.GetDevsuprimaInfoForService().CountryCode), "");
            }

            return userInfo;
        }

        /// <summary>
        /// Same load-then-drain loop as GetAllUserInfos, but it collects only the user ids.
        /// </summary>
        public override List<uint> GetAllUserId()
        {
            if (!IsDeviceConnected)
            {
                new InputParameterValidationException((OperationResultStatus)ResourceReader.ReadInt32(3096));
            }

            var userIds = new List<uint>();

            int pdwMachineNumber = ResourceReader.ReadInt32(3100), pdwEnrollNumber = ResourceReader.ReadInt32(3104);
            int pdwBackupNumber = ResourceReader.ReadInt32(3108), pdwAdminLevel = ResourceReader.ReadInt32(3112);
            int retValue;

            retValue = FkReadAllUserId(this.GetDevsuprimaInfoForService().Handle);

            if (retValue != ResourceReader.ReadInt32(3116))
            {
                throw new InputParameterValidationException(SelleZoExceptionHelper.MapSuprimaCallToKernelOperationResultStatus(retValue, this.GetDevsuprimaInfoForService().DeviceName,
                    this.GetDevsuprimaInfoForService().CountryCode), "");
            }

            while (true)
            {
                retValue = FkGetAllUserId(this.GetDevsuprimaInfoForService().Handle, ref pdwMachineNumber, ref pdwEnrollNumber, ref pdwBackupNumber, ref pdwAdminLevel);

                if (retValue == ResourceReader.ReadInt32(3120))
                {
                    userIds.Add((uint)pdwMachineNumber);
                    continue;
                }
                else if (retValue == ResourceReader.ReadInt32(3124))
                {
                    // Turns the recognised list-end status into the value that the check after the
                    // loop accepts, so a normal end returns the ids gathered so far.
                    retValue = ResourceReader.ReadInt32(3128);
                    break;
                }
                else
                {
                    break;
                }
            }

            if (retValue == ResourceReader.ReadInt32(3132))
            {
                return userIds;
            }

            throw new InputParameterValidationException(SelleZoExceptionHelper.MapSuprimaCallToKernelOperationResultStatus(retValue, this.GetDevsuprimaInfoForService().DeviceName,
                this.GetDevsuprimaInfoForService().CountryCode), "");

            return userIds;
        }

        /// <summary>
        /// Writes one user with the first fingerprint template and commits it. It throws if there
        /// is no connection, no template, or a failing native call.
        /// </summary>
        public override bool SetPersonnelInfo(DtoDeviceUserInfo userInfo)
        {
            if (!IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DriverDeviceIsNotOpened);
            }

            var backupNumber = new byte[ResourceReader.ReadInt32(3140)];
            var idwEnrollNumber = (int)userInfo.UserId;
            // The privilege enum is compared as an int with a resource value to choose between two
            // backup numbers read from resources.
            var idwBackupNumber = (int)userInfo.Privilege == ResourceReader.ReadInt32(3144) ? ResourceReader.ReadInt32(3152) : ResourceReader.ReadInt32(3148);
            // An enabled user gets a value read from resources; a disabled one gets
            // Convert.ToInt32(false), which is 0.
            var idwIsEnable = userInfo.IsEnable ? ResourceReader.ReadInt32(3156) : Convert.ToInt32(userInfo.IsEnable);

            // FirstOrDefault gives null for an empty list, and that case ends in the
            // DriverPersonnelInfoIsNull exception below.
            DtoDeviceFingerData firstFingerData = userInfo.UserFingerDatas.FirstOrDefault();
            byte[] fingerData = firstFingerData is null ? null : firstFingerData.Fingerprint;

            if (fingerData is null)
            {
                throw new InputParameterValidationException(OperationResultStatus.DriverPersonnelInfoIsNull);
            }

            // Copies a fixed number of bytes, read from resources, into the buffer; Array.Copy
            // throws ArgumentException when the template is shorter than that count.
            Array.Copy(fingerData, backupNumber, ResourceReader.ReadInt32(3160));

            int callStatus = FkPutEnrollData(this.GetDevsuprimaInfoForService().Handle, idwEnrollNumber, ResourceReader.ReadInt32(3164), idwBackupNumber, backupNumber,
                idwIsEnable);

            if (callStatus != (int)SuprimaCallStatus2.SucceededCommandExecution)
            {
                throw new InputParameterValidationException(SelleZoExceptionHelper.MapSuprimaCallToKernelOperationResultStatus(callStatus, this.GetDevsuprimaInfoForService().DeviceName,
                    this.GetDevsuprimaInfoForService().CountryCode), "");
            }

            // The second write passes SucceededCommandExecution, whose value is 1, as the
            // backup-number argument, so the same buffer is written under that number as well.
            callStatus = FkPutEnrollData(this.GetDevsuprimaInfoForService().Handle, idwEnrollNumber, (int)SuprimaCallStatus2.SucceededCommandExecution, idwBackupNumber, backupNumber,
                idwIsEnable);

            if (callStatus != (int)SuprimaCallStatus2.SucceededCommandExecution)
            {
                throw new InputParameterValidationException(SelleZoExceptionHelper.MapSuprimaCallToKernelOperationResultStatus(callStatus, this.GetDevsuprimaInfoForService().DeviceName,
                    this.GetDevsuprimaInfoForService().CountryCode), "");
            }

            // The commit runs only after both puts have succeeded, because either failure throws
            // first.
            callStatus = FkSaveEnrollData(this.GetDevsuprimaInfoForService().Handle);

            if (callStatus == (int)SuprimaCallStatus2.SucceededCommandExecution)
            {
                return callStatus == (int)SuprimaCallStatus2.SucceededCommandExecution;
            }

            throw new InputParameterValidationException(SelleZoExceptionHelper.MapSuprimaCallToKernelOperationResultStatus(callStatus, this.GetDevsuprimaInfoForService().DeviceName,
                this.GetDevsuprimaInfoForService().CountryCode), "");
        }

        /// <summary>
        /// Writes the name and enrolment record for each user, keeps going past failures, and
        /// returns one entry for each user that failed. Users written successfully add nothing to
        /// the result.
        /// </summary>
        public override List<DtoDeviceEmployeeOperationResult> SetPoorPersonnelProfiles(List<DtoDeviceUserInfo> userInfos, bool isOverwrite)
        {
            var result = new List<DtoDeviceEmployeeOperationResult>();

            // Allocated once and sent unchanged with every user's FkPutEnrollData call.
            var backupNumber = new byte[ResourceReader.ReadInt32(3192)];

            foreach (var userInfo in userInfos)
            {
                var idwEnrollNumber = (int)userInfo.UserId;
                int callStatus = FkSetUserName(this.GetDevsuprimaInfoForService().Handle, idwEnrollNumber, userInfo.Name);

                Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus operationResult;

                // When the name cannot be set, the mapped status is recorded and the enrolment
                // write is skipped for that user.
                if (callStatus != ResourceReader.ReadInt32(3196))
                {
                    operationResult = SelleZoExceptionHelper.MapSuprimaCallToKernelOperationResultStatus(callStatus, this.GetDevsuprimaInfoForService().DeviceName,
                    this.GetDevsuprimaInfoForService().CountryCode);

                    result.Add(new DtoDeviceEmployeeOperationResult { UserId = userInfo.UserId, Result = operationResult });

                    continue;
                }

                var idwBackupNumber = (int)userInfo.Privilege == ResourceReader.ReadInt32(3200) ? ResourceReader.ReadInt32(3208) : ResourceReader.ReadInt32(3204);
                var idwIsEnable = userInfo.IsEnable ? ResourceReader.ReadInt32(3212) : Convert.ToInt32(userInfo.IsEnable);

                callStatus = FkPutEnrollData(this.GetDevsuprimaInfoForService().Handle, idwEnrollNumber, ResourceReader.ReadInt32(3216), idwBackupNumber, backupNumber, idwIsEnable);

                if (callStatus != ResourceReader.ReadInt32(3220))
                {
                    operationResult = SelleZoExceptionHelper.MapSuprimaCallToKernelOperationResultStatus(callStatus, this.GetDevsuprimaInfoForService().DeviceName,
                    this.GetDevsuprimaInfoForService().CountryCode);

                    result.Add(new DtoDeviceEmployeeOperationResult { UserId = userInfo.UserId, Result = operationResult });

                    continue;
                }
            }

            // When every user failed, no data was written, so the commit is skipped. For example,
            // 3 users with 3 failures return without saving, while 3 users with 2 failures still
            // save.
            if (result.Count == userInfos.Count)
            {
                return result;
            }

            var callSt = FkSaveEnrollData(this.GetDevsuprimaInfoForService().Handle);

            // A failing commit throws with a status read from resources, and the per-user failure
            // list is lost.
            if (callSt != ResourceReader.ReadInt32(3224))
            {
                throw new InputParameterValidationException((OperationResultStatus)ResourceReader.ReadInt32(3228));
            }

            return result;
        }

        /// <summary>
        /// Reads every record from the general log, not the super log, and turns each one into a
        /// DtoDeviceAttendanceRecord with the device's id, name and country code.
        /// </summary>
        private List<DtoDeviceAttendanceRecord> ReadSuperVisorLogFromDevice(bool isReferedDates)
        {
            int idwPunchMachineNumber = ResourceReader.ReadInt32(3232);
            int idwRecordYearMonthDay = ResourceReader.ReadInt32(3236);
            int idwRecordTime = ResourceReader.ReadInt32(3240);
            DateTime DT = DateTime.MinValue;

            // The bool becomes 1 or 0 and is compared with a resource value; the native argument
            // is 1 on a match and 0 otherwise. So true becomes 1, and 1 is passed only if the
            // resource value is also 1.
            int o8 = FkLoadGeneralLogData(this.GetDevsuprimaInfoForService().Handle, (isReferedDates ? 1 : 0) == ResourceReader.ReadInt32(3244) ? 1 : 0);

            List<DtoDeviceAttendanceRecord> attendanceRecords = new List<DtoDeviceAttendanceRecord>();

            if (o8 != ResourceReader.ReadInt32(3248))
            {
                // One load status, read from resources, means there is nothing to read, and an
                // empty list is returned; any other failing status throws.
                if (o8 == ResourceReader.ReadInt32(3252))
                {
                    return attendanceRecords;
                }
                else
                {
                    throw new InputParameterValidationException(SelleZoExceptionHelper.MapSuprimaCallToKernelOperationResultStatus(o8, this.GetDevsuprimaInfoForService().DeviceName,
                    this.GetDevsuprimaInfoForService().CountryCode), "");
                }
            }

            while (true)
            {
                o8 = FkGetGeneralLogData(this.GetDevsuprimaInfoForService().Handle, ref idwPunchMachineNumber, ref idwRecordYearMonthDay, ref idwRecordTime, ref DT);

                // Any non-success status ends the loop. One status, read from resources, is first
                // replaced by another value so that the final check can accept it as a normal end.
                if (o8 != ResourceReader.ReadInt32(3256))
                {
                    if (o8 == ResourceReader.ReadInt32(3260))
                    {
                        o8 = ResourceReader.ReadInt32(3264);
                    }

                    break;
                }

                // Records whose user id is below the threshold are skipped, and reading goes on
                // with the next record.
                if (idwPunchMachineNumber < ResourceReader.ReadInt32(3268))
                {
                    continue;
                }

                var breadcrumbData = new DtoDeviceAttendanceRecord();

                breadcrumbData.DeviceUserId = (uint)idwPunchMachineNumber;
                // The raw second value is cast to DeviceVerifyMode and mapped to the application's
                // verify mode.
                breadcrumbData.VerifyMode = GetClockVerifyModeFromSuprima((DeviceVerifyMode)idwRecordYearMonthDay);
                breadcrumbData.VerifyState = idwRecordTime;
                breadcrumbData.DeviceId = this.GetDevsuprimaInfoForService().DeviceId;
                breadcrumbData.DeviceName = this.GetDevsuprimaInfoForService().DeviceName;
                breadcrumbData.CountryCode = this.GetDevsuprimaInfoForService().CountryCode;
                breadcrumbData.DateTimeRecord = DT;
                attendanceRecords.Add(breadcrumbData);
            }

            // A status that does not pass this check throws, and the records collected so far are
            // discarded.
            if (o8 == ResourceReader.ReadInt32(3272))
            {
                return attendanceRecords;
            }

            throw new InputParameterValidationException(SelleZoExceptionHelper.MapSuprimaCallToKernelOperationResultStatus(o8, this.GetDevsuprimaInfoForService().DeviceName,
                this.GetDevsuprimaInfoForService().CountryCode), "");
        }

        /// <summary>
        /// Subtracts an offset read from resources from the raw code and maps the difference: 3 and
        /// 5 share one result, 4 and 6 share another, and 7, negative differences and anything
        /// above 8 fall to the default. For example, a raw code equal to the offset plus 5 takes
        /// the case 5 branch.
        /// </summary>
        private static ClockVerifyModeEnumeration GetClockVerifyModeFromSuprima(DeviceVerifyMode verifyMode)
        {
            switch ((int)verifyMode - ResourceReader.ReadInt32(3276))
            {
                case 0:
                    return (ClockVerifyModeEnumeration)ResourceReader.ReadInt32(3280);
                case 1:
                    return (ClockVerifyModeEnumeration)ResourceReader.ReadInt32(3284);
                case 2:
                    return (ClockVerifyModeEnumeration)ResourceReader.ReadInt32(3288);
                case 3:
                case 5:
                    return (ClockVerifyModeEnumeration)ResourceReader.ReadInt32(3292);
                case 4:
                case 6:
                    return (ClockVerifyModeEnumeration)ResourceReader.ReadInt32(3296);
                case 8:
                    return (ClockVerifyModeEnumeration)ResourceReader.ReadInt32(3300);
                default:
                    return (ClockVerifyModeEnumeration)ResourceReader.ReadInt32(3304);
            }
        }

        /// <summary>
        /// Puts the terminal back into the enabled state before closing the connection, because
        /// FkEnableDevice needs the live handle that Disconnect closes. The work is done for both
        /// values of disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            // EnableDevice returns without doing anything when there is no connection, so this
            // step never throws in that case.
            if (!IsDeviceEnable)
            {
                EnableDevice();
            }

            if (IsDeviceConnected)
            {
                Disconnect();
            }

            // Set only after the native clean-up, so the base Dispose runs once, after the
            // connection is closed.
            _disposed = true;
            base.Dispose(disposing);
        }

        private enum SupremaUserPunchOperationCodeEnumeration
        {
            Card = 3,
            FingerPrint = 4,
            ID = 5,
            Password = 6,
            Card1 = 7,
            Card2 = 8,
            FID = 9,
            ID2 = 10,
            FID2 = 11,
            Systematically = 12,
            Face = 13,
            FaceAndCard = 14
        }

        /// <summary>
        /// The native success and failure codes compared with most results in this class.
        /// SetPersonnelInfo also passes the success value as a backup number.
        /// </summary>
        private enum SuprimaCallStatus2
        {
            UnsuccessfulCommandExecution = 0,
            SucceededCommandExecution = 1
        }

        private enum SupremaPermitCheckState
        {
            Permitted = 1,
            NotPermitted = 0
        }

        private enum EnrollState
        {
            Idle = 0,
            Pending = 1,
            Active = 2,
            Completed = 3
        }

        private enum SupremaWeekDay
        {
            Sunday = 0,
            Monday = 1,
            Tuesday = 2,
            Wednesday = 3,
            Thursday = 4,
            Friday = 5,
            Saturday = 6
        }

        private enum SupremaIoMode
        {
            Mode3 = 3,
            Mode4 = 4,
            Mode5 = 5,
            Mode6 = 6,
            Mode7 = 7
        }

        private enum SupremaDeviceStatusItem
        {
            Status1 = 1,
            Status2 = 2,
            Status3 = 3,
            Status4 = 4,
            Status5 = 5,
            Status6 = 6,
            Status7 = 7
        }

        /// <summary>
        /// Cast target for the raw verify value in ReadSuperVisorLogFromDevice; values missing from
        /// this list still pass through the cast, because C# enums accept any int.
        /// </summary>
        private enum DeviceVerifyMode
        {
            VerifyMode1 = 1,
            VerifyMode2 = 2,
            VerifyMode3 = 3,
            VerifyMode4 = 4,
            VerifyMode5 = 5,
            VerifyMode6 = 6,
            VerifyMode7 = 7,
            VerifyMode8 = 8,
            VerifyMode9 = 9,
            VerifyMode10 = 10,
            VerifyMode11 = 11,
            VerifyMode12 = 12,
            VerifyMode13 = 13,
            VerifyMode14 = 14,
            VerifyMode15 = 15,
            VerifyMode16 = 16,
            VerifyMode17 = 17,
            VerifyMode32 = 32,
            VerifyMode48 = 48
        }

        private enum SupremaDeviceInfoItem
        {
            SupervisorCount = 1,
            NormalUserCount = 2,
            LogCount = 3,
            Item4 = 4,
            Item5 = 5,
            Item6 = 6,
            SupervisorCapacity = 7,
            NormalUserCapacity = 8,
            LogCapacity = 9
        }

        private enum SupremaDeviceSettingItem
        {
            Setting1 = 1,
            Setting2 = 2,
            Setting3 = 3,
            Setting4 = 4,
            Setting5 = 5,
            Setting6 = 6,
            Setting7 = 7,
            Setting8 = 8,
            Setting9 = 9,
            Setting10 = 10,
            Setting24 = 24,
            Setting77 = 77,
            Setting14 = 14,
            Setting66 = 66,
            Setting67 = 67,
            Setting25 = 25,
            Setting42 = 42
        }

        /// <summary>
        /// Names for numeric backup slots; the methods above pass backup numbers as plain ints or
        /// resource values, not through this enum.
        /// </summary>
        private enum SupremaBackupNumber
        {
            Backup0 = 0,
            Backup1 = 1,
            Backup2 = 2,
            Backup3 = 3,
            Backup4 = 4,
            Backup5 = 5,
            Backup6 = 6,
            Backup7 = 7,
            Backup8 = 8,
            Backup9 = 9,
            Backup10 = 10,
            Backup11 = 11,
            Backup12 = 12,
            Backup20 = 20
        }
    }
}
