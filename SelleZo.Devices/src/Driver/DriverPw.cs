/*
 * Drives attendance terminals through the xLink library. Most calls pass the shared LinkPara
 * settings that the constructor builds from the device configuration. Connect reads the device
 * status block and caches its version bytes, record count, system code and clock, and it may
 * change LinkPara.sysId or LinkPara.hwType, so several later methods depend on Connect having run.
 * Bulk uploads (allow list, user list, personnel profiles, no-finger list, photos) first write
 * text files under SelleZoDll or C:\xLink\ph and then hand that file or its folder to xLink. Reads
 * turn attendance buffers into records with Gregorian and Persian dates, and turn user lists or
 * fingerprint buffers into DTOs.
 */
namespace SelleZo.Devices.Driver
{
    using ErrorSystem;
    using MD.PersianDateTime;
    using global::ServiceShared.DeviceConcepts;
    using global::ServiceShared.Enums;
    using global::ServiceShared.ServiceLayerShared;
    using global::ServiceShared.Types;
    using Dalnoro.Common;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using SelleZo.ServiceShared;
    using NServiceKit.Text;
    using xLink;
    using xLink.NetTypes;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// DriverPw
    /// </summary>
    public sealed class DriverPw : BaseDriver
    {
        /// <summary>
        /// Version bytes from the status block read in Connect. ChangeDevicePasswordAndCheckState
        /// passes them to pwSetPassWdStatus, and TestConnection prints them joined by dots, so both
        /// need Connect to have run first. Until then the field is null.
        /// </summary>
        private byte[] Parameter1;

        /// <summary>
        /// Length of the zero-filled key buffers built in ChangeCommunicationKey and
        /// ChangeDevicePasswordAndCheckState. It is also the size of the fingerprint buffer handed
        /// to pwGetUserFingerPrint and the lower bound for the buffer SendFingerPrintToDevice
        /// builds.
        /// </summary>
        private const int cllPW_PARA_BUF_LEN = 96;

        /// <summary>
        /// Length of the card lists passed to pwDeleteGateWayOrLcd3000CardInPara. Callers fill at
        /// most the first slot, so the other 9999 stay zero.
        /// </summary>
        private const int cllPW_MAX_TIME_ID = 10000;

        /// <summary>
        /// Link settings handed to most xLink calls. The field is readonly, but its members are
        /// reassigned at run time. Connect can change sysId and hwType. SetForwardAndBackwardClock
        /// switches dateType and restores it. GetData and GetDataByRangeDates set dateType to 0 and
        /// leave it there, so every later call on this driver sees that value.
        /// </summary>
        private readonly LINK_PARAMS_TYPE LinkPara;

        /// <summary>
        /// Library handle created once per driver. Dispose sets it to null, so a device call after
        /// disposal fails with a null reference.
        /// </summary>
        private xLinkClass xLink;

        /// <summary>
        /// Capacity of the user id and personnel record arrays. Cast unchecked to ushort it becomes
        /// 34464 (100000 minus 65536), and that is the count value passed in to pwGetUserListFile.
        /// </summary>
        private const int cllPW_MAX_USERS = 100000;

        /// <summary>
        /// Number of attendance records the buffer holds per pwGetFileToIn_OutFrm call. The same
        /// number is passed as the capacity argument.
        /// </summary>
        private const int cllPW_MAX_RECORD_BUFF = 4000;

        /// <summary>
        /// Working folder passed to pwGetFileToIn_OutFrm. Both read methods create it when the path
        /// is non-empty.
        /// </summary>
        private readonly string SelleZoFingerTemplate;

        /// <summary>
        /// Folder that GetUserInfoByUserId empties of files before it reads fingerprints.
        /// </summary>
        private readonly string SelleZoSmsDir;

        /// <summary>
        /// Used as a millisecond count for Thread.Sleep: before each day's request in
        /// GetDataByRangeDates and before the send in SendWithoutFinger.
        /// </summary>
        private readonly int SelleZoHoliday;

        /// <summary>
        /// Root for the generated text files. Subfolder names such as "Cards\\" and "pers\\" are
        /// joined to it by plain string concatenation, so the value has to end with a path
        /// separator.
        /// </summary>
        private readonly string SelleZoDll;

        /// <summary>
        /// Key presented during Connect on hardware types 7 and 9 when link_enc_disable is
        /// non-zero. It becomes the communication key when the status read had failed with
        /// WrongKey.
        /// </summary>
        private readonly string PreviousPassword;

        /// <summary>
        /// Registration status text written into each record of the personnel profile file.
        /// </summary>
        private const string cllPW_STATUS_OPERATION_REGISTER_ID = "001";

        /// <summary>
        /// Three-character field written into both the users.txt and the opers.txt records.
        /// </summary>
        private const string cllPW_STATUS_TRIGGER_VERIFY_FP = "000";

        /// <summary>
        /// Third status field of each opers.txt record, placed after
        /// cllPW_STATUS_TRIGGER_VERIFY_FP.
        /// </summary>
        private const string cllPW_STATUS_TRIGGER_VERIFY_PW = "000";

        /// <summary>
        /// The ll p w_ default date.
        /// </summary>
        private const int cllPW_DEFAULT_DATE = 1650;

        /// <summary>
        /// The ll p w_ date typ e_ mi n_ max.
        /// </summary>
        private const byte cllPW_DATE_TYPE_MIN_MAX = 97;

        /// <summary>
        /// Taken from link_code1 in Connect and reset to 0 by ChangeCommunicationKey.
        /// ChangeDevicePasswordAndCheckState tests it for zero to choose a nine-byte or an
        /// eight-byte default key.
        /// </summary>
        private int FirstRecordIndex;

        /// <summary>
        /// Starts at 9 or 11 by model and is replaced by the device's sysCode in Connect. The value
        /// 0x3feb switches LinkPara.sysId to Pw1510.
        /// </summary>
        private int SystemNumber;

        /// <summary>
        /// Record count read at Connect and narrowed to short. GetRecordCount and TestConnection
        /// return this cached value, so it stays the same after later downloads until Connect runs
        /// again.
        /// </summary>
        private short _Records;

        /// <summary>
        /// Device clock read in Connect, converted from the Persian date fields of the status
        /// block. TestConnection reports it.
        /// </summary>
        private DateTime? DeviceDateTime;

        /// <summary>
        /// Set at the end of Dispose so that a second call returns at once.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="DriverPw"/> class.
        /// </summary>
        /// <param name="deviceInfo">
        /// The device info.
        /// </param>
        public DriverPw(DtoDeviceInfo deviceInfo)
            : base(deviceInfo)
        {
            xLink = new xLinkClass();
            // Paths are read from LvFilePathManager once, here, into readonly fields. Later
            // changes to those settings do not reach this instance.
            SelleZoFingerTemplate = LvFilePathManager.GetFingerSavePath();
            SelleZoSmsDir = LvFilePathManager.GetSmsPath();
            SelleZoDll = LvFilePathManager.GetRootDllPth();
            PreviousPassword = DeviceInfo.PreviousDevicePassword;
            SelleZoHoliday = LvFilePathManager.GetHolidayPath();
            // The default of 9 for fingerprint models and 11 for the rest holds only until Connect
            // overwrites SystemNumber with the reported sysCode.
            SystemNumber = deviceInfo.DeviceModel == LvEDeviceModelType.FpDevice
                           || deviceInfo.DeviceModel == LvEDeviceModelType.FpCardDevice
                               ? 9
                               : 11;
            // hwType is the numeric DeviceModel value, and the hwType checks below compare against
            // those numbers. dateType starts at 1, and textFormat is the Pw1200 value 2. timeout
            // 2000, maxRetry 2 and blkLen 1024 are the same for every device. clearPW carries the
            // configured device password.
            LinkPara = new LINK_PARAMS_TYPE
            {
                textFormat
                                    =
                                    (byte)
                                    EDeviceCodeType
        .Pw1200,
                viaF = (byte)1,
                ioAuto =
                                    (byte)
                                    0,
                sysId = (byte)1,
                hwType =
                                    (byte)
                                    deviceInfo.DeviceModel,
                maxRetry =
                                    (byte)2,
                timeout = 2000,
                blkLen =
                                    (ushort)1024,
                dateType =
                                    (byte)1,
                appendText = 1 != 0,
                saveInStructF = 0 != 0,
                sysNo = (ushort)deviceInfo.MachineNumber,
                clearPW = deviceInfo.DevicePassword,
                comPort = (byte)deviceInfo.PortNumber,
                baudrate = (int)deviceInfo.BaudRate
            };

            // Channel type per connection: Serial 0, TcpIp 1, Bluetooth 2, WiFi 3. Only TcpIp
            // fills in the address and ports: the local port is fixed at 5005 and the remote port
            // comes from the configuration. Any other connection type leaves chType at its
            // default.
            switch (deviceInfo.ConnectionType)
            {
                case ConnectionTypeEnumeration.TcpIp:
                    LinkPara.chType = (byte)1;
                    LinkPara.pwIP = deviceInfo.IpAddress;
                    LinkPara.pcPort = 5005;
                    LinkPara.pwPort = (ushort)deviceInfo.Port;
                    break;
                case ConnectionTypeEnumeration.WiFi:
                    LinkPara.chType = 3;
                    break;
                case ConnectionTypeEnumeration.Serial:
                    LinkPara.chType = 0;
                    break;
                case ConnectionTypeEnumeration.Bluetooth:
                    LinkPara.chType = 2;
                    break;
            }
        }

        /// <summary>
        /// The set date time.
        /// </summary>
        /// <param name="now">
        /// The now.
        /// </param>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public override bool SetDateTime(DateTime now)
        {
            // The clock is set through LinkPara alone. A status above LL_SUCCESS becomes an
            // exception carrying the model and device code, so the method either throws or returns
            // true.
            var ret = xLink.pwSetDateTime(LinkPara);

            if (ret > XLinkStatusCode.LL_SUCCESS)
            {
                throw new InputParameterValidationException(
                    ret,
                    DeviceInfo.DeviceModelType,
                    DeviceInfo.DeviceCode,
                    "");
            }

            return true;
        }

        /// <summary>
        /// The set allow list.
        /// </summary>
        /// <param name="userIds">
        /// The user ids.
        /// </param>
        /// <param name="isAllowList">
        /// The is allow list.
        /// </param>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public override bool SetAllowList(List<int> userIds, bool isAllowList)
        {
            // The list file goes into the Cards subfolder of the root, which is created on demand.
            var fullDirPath = SelleZoDll + "Cards\\";
            if (!Directory.Exists(fullDirPath))
            {
                Directory.CreateDirectory(fullDirPath);
            }

            // Ids are written in ascending order.
            userIds = userIds.OrderBy(x => x).ToList();

            var allowUserList = new StringBuilder();
            foreach (var userId in userIds)
            {
                // Each id becomes a 10-digit zero-padded field with no separator. For example, ids
                // 7 and 42 produce the 20-character text "00000000070000000042".
                allowUserList.Append(string.Format("{0:D10}", userId));
            }

            // Any earlier FCARDS_O.TXT is deleted first, so the file holds only this call's ids.
            var allowListPath = fullDirPath + "FCARDS_O.TXT";

            if (File.Exists(allowListPath))
            {
                File.Delete(allowListPath);
            }

            File.WriteAllText(allowListPath, allowUserList.ToString());

            if (!File.Exists(allowListPath))
            {
                new InputParameterValidationException(OperationResultStatus.FilePathNotFound, "Path " + allowListPath + " not Found.");
            }

            // The file path and the allow-or-deny flag go to the device together. The method
            // returns true once this call is made.
            var ret = xLink.pwSendAllowList(LinkPara, allowListPath, isAllowList);

            if (ret > XLinkStatusCode.LL_SUCCESS)
            {
                new InputParameterValidationException(
                    ret,
                    DeviceInfo.DeviceModelType,
                    DeviceInfo.DeviceCode,
                    "");
            }

            return true;
        }

        /// <summary>
        /// The change device password.
        /// </summary>
        /// <param name="key">
        /// The key.
        /// </param>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public override bool ChangeDevicePassword(string key)
        {
            // Only hardware types 0, 2, 3, 4, 5 and 7 accept this command. Every other value, 9
            // included, throws UnknownDevice. ChangeCommunicationKey forwards every type except 7
            // and 9 here, so types such as 1, 6 and 8 throw on that path as well.
            switch (LinkPara.hwType)
            {
                case 0:
                case 2:
                case 3:
                case 4:
                case 5:
                case 7:
                    // The key must be 8 or 9 characters long. A 7-character or 10-character key
                    // throws ParameterTypeMismatched before anything is sent.
                    if (key.Length < 8 || key.Length > 9)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.ParameterTypeMismatched, "");
                    }

                    var ret = xLink.pwSendDeviceKey(LinkPara, key);

                    if (ret > XLinkStatusCode.LL_SUCCESS)
                    {
                        new InputParameterValidationException(
                            ret,
                            DeviceInfo.DeviceModelType,
                            DeviceInfo.DeviceCode,
                            "");
                    }

                    break;
                default:
                    throw new InputParameterValidationException(OperationResultStatus.UnknownDevice, "");
            }

            return true;
        }

        /// <summary>
        /// The send function key.
        /// </summary>
        /// <param name="functionKeys">
        /// The function keys.
        /// </param>
        public override void SendFunctionKey(List<DtoDeviceFunctionKey> functionKeys)
        {
            // Null or empty input returns without contacting the device.
            if (CollectionHelper.IsCollectionNullOrEmpty(functionKeys))
            {
                return;
            }

            // The device takes a fixed table of 18 slots. Slot i gets the first key whose
            // FunctionCode equals i, so later duplicates and codes outside 0 to 17 are ignored.
            // For keys with codes 2 and 5, slots 2 and 5 are filled and the other 16 stay empty.
            var cardRecords = new KEY_CARD_TYPE[18];
            {
                for (var i = 0; i < cardRecords.Length; i++)
                {
                    DtoDeviceFunctionKey userFunctionKey = null;
                    switch (i)
                    {
                        case 0:
                            userFunctionKey = functionKeys.FirstOrDefault(x => (int)x.FunctionCode == 0);
                            break;
                        case 1:
                            userFunctionKey = functionKeys.FirstOrDefault(x => (int)x.FunctionCode == 1);
                            break;
                        case 2:
                            userFunctionKey = functionKeys.FirstOrDefault(x => (int)x.FunctionCode == 2);
                            break;
                        case 3:
                            userFunctionKey = functionKeys.FirstOrDefault(x => (int)x.FunctionCode == 3);
                            break;
                        case 4:
                            userFunctionKey = functionKeys.FirstOrDefault(x => (int)x.FunctionCode == 4);
                            break;
                        case 5:
                            userFunctionKey = functionKeys.FirstOrDefault(x => (int)x.FunctionCode == 5);
                            break;
                        case 6:
                            userFunctionKey = functionKeys.FirstOrDefault(x => (int)x.FunctionCode == 6);
                            break;
                        case 7:
                            userFunctionKey = functionKeys.FirstOrDefault(x => (int)x.FunctionCode == 7);
                            break;
                        case 8:
                            userFunctionKey = functionKeys.FirstOrDefault(x => (int)x.FunctionCode == 8);
                            break;
                        case 9:
                            userFunctionKey = functionKeys.FirstOrDefault(x => (int)x.FunctionCode == 9);
                            break;
                        case 10:
                            userFunctionKey = functionKeys.FirstOrDefault(x => (int)x.FunctionCode == 10);
                            break;
                        case 11:
                            userFunctionKey = functionKeys.FirstOrDefault(x => (int)x.FunctionCode == 11);
                            break;
                        case 12:
                            userFunctionKey = functionKeys.FirstOrDefault(x => (int)x.FunctionCode == 12);
                            break;
                        case 13:
                            userFunctionKey = functionKeys.FirstOrDefault(x => (int)x.FunctionCode == 13);
                            break;
                        case 14:
                            userFunctionKey = functionKeys.FirstOrDefault(x => (int)x.FunctionCode == 14);
                            break;
                        case 15:
                            userFunctionKey = functionKeys.FirstOrDefault(x => (int)x.FunctionCode == 15);
                            break;
                        case 16:
                            userFunctionKey = functionKeys.FirstOrDefault(x => (int)x.FunctionCode == 16);
                            break;
                        case 17:
                            userFunctionKey = functionKeys.FirstOrDefault(x => (int)x.FunctionCode == 17);
                            break;
                    }

                    // Card is cast to uint and Flags to byte, so a flag above 255 keeps only its
                    // low byte. A slot without a key is sent as card 0 with flags 0xFF.
                    if (userFunctionKey != null)
                    {
                        cardRecords[i].card = (uint)userFunctionKey.Card;
                        cardRecords[i].flags = (byte)userFunctionKey.Flags;
                    }
                    else
                    {
                        cardRecords[i].card = 0;
                        cardRecords[i].flags = 0xFF;
                    }
                }

                // The whole 18-slot table is sent to the device in one call.
                var ret = xLink.pwDeleteCardFileSendByCrdFlgQntPara(LinkPara, cardRecords.ToArray());

                if (ret > XLinkStatusCode.LL_RET_SUCCESS)
                {
                    new InputParameterValidationException(
                        ret,
                        DeviceInfo.DeviceModelType,
                        DeviceInfo.DeviceCode,
                        "");
                }
            }
        }

        /// <summary>
        /// The set forward and backward clock.
        /// </summary>
        /// <param name="monthToIncrease">
        /// The month to increase.
        /// </param>
        /// <param name="dayToIncrease">
        /// The day to increase.
        /// </param>
        /// <param name="monthToDecrease">
        /// The month to decrease.
        /// </param>
        /// <param name="dayToDecrease">
        /// The day to decrease.
        /// </param>
        public override void SetForwardAndBackwardClock(
            byte monthToIncrease,
            byte dayToIncrease,
            byte monthToDecrease,
            byte dayToDecrease)
        {
            // dateType is switched to 2 only for this call. The finally block restores the
            // previous value even when the call throws.
            var oldDateType = LinkPara.dateType;
            try
            {
                LinkPara.dateType = 2;
                // Months and days for the forward and backward change are passed as given, with no
                // range check here. The status is compared with zero rather than with LL_SUCCESS.
                var ret = xLink.pwSetChangeTime(
                    LinkPara,
                    monthToIncrease,
                    dayToIncrease,
                    monthToDecrease,
                    dayToDecrease,
                    0xFFFF);

                if (ret != 0)
                {
                    new InputParameterValidationException(
                        ret,
                        DeviceInfo.DeviceModelType,
                        DeviceInfo.DeviceCode,
                        "");
                }
            }
            finally
            {
                LinkPara.dateType = oldDateType;
            }
        }

        /// <summary>
        /// The get interface version.
        /// </summary>
        /// <returns>
        /// The System.String.
        /// </returns>
        public override string GetInterfaceVersion()
        {
            // The version string comes from the library without LinkPara, so it can be read
            // without a connection. TestConnection turns its dashes into dots.
            var version = string.Empty;
            xLink.pwGetVersion(ref version);

            return version;
        }

        /// <summary>
        /// The connect.
        /// </summary>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public override bool Connect()
        {
            // pwError and fffPwStatus are written by the delegate below on another thread. They
            // are read here after the wait.
            var pwError = PwErrorEnum.Ok;

            // The array members are allocated to the base-class sizes before the structure is
            // passed by ref to pwRetCurrentStatus.
            var fffPwStatus = new PW_STATUS_TYPE
            {
                dateTime
                                      =
                                      new
                                      byte
                                          [NowDateTimeSize],
                ver
                                      =
                                      new
                                      byte
                                      [PwVersionSize],
                biosVer
                                      =
                                      new
                                      byte
                                      [PwBiosVersionSize],
                grpCodes
                                      =
                                      new
                                      ushort
                                      [PwGroupCodesSize]
            };

            // Reads the status block. For hardware types other than 7 and 9, or for any error
            // other than Ok and PW_COMM_SEC_ERROR, the delegate stops right after the read. The
            // values are then copied after the wait.
            Action tryConnectDevice = () =>
                         {
                             pwError =
                                 (PwErrorEnum)
                                 xLink.pwRetCurrentStatus(
                                     LinkPara,
                                     1 != 0,
                                     ref fffPwStatus);

                             if (LinkPara.hwType
                                     != 7 && LinkPara.hwType != 9
                                 || (pwError != PwErrorEnum.Ok
                                     && (int)pwError
                                     != XLinkStatusCode
                                         .PW_COMM_SEC_ERROR))
                             {
                                 return;
                             }

                             // Types 7 and 9 copy the version, link code and system code at once,
                             // because ChangeDevicePasswordAndCheckState below reads Parameter1
                             // and FirstRecordIndex.
                             Parameter1 = fffPwStatus.ver;
                             FirstRecordIndex = fffPwStatus.link_code1;
                             SystemNumber = fffPwStatus.sysCode;

                             if (SystemNumber == 0x3feb)
                             {
                                 LinkPara.sysId =
                                     (byte)
                                     EDeviceCodeType
                                         .Pw1510;
                             }

                             // When link_enc_disable is 0, nothing more is done. Otherwise
                             // PreviousPassword is sent. If pwSetPassWdStatus returns LL_SUCCESS
                             // and the status read had failed with WrongKey, PreviousPassword is
                             // installed as the communication key through ChangeCommunicationKey.
                             if (fffPwStatus.link_enc_disable
                                 == 0)
                             {
                                 return;
                             }

                             if (ChangeDevicePasswordAndCheckState(
                                     PreviousPassword)
                                 && pwError
                                 == PwErrorEnum
                                     .WrongKey)
                             {
                                 ChangeCommunicationKey(
                                     string.Empty,
                                     PreviousPassword);
                             }
                         };

            // The delegate runs through BeginInvoke, and the wait lasts ConnectionTimeout times
            // TimeOutCoefficientsForConnection milliseconds. On a timeout false is returned but
            // the delegate is not stopped, so it may still write the fields afterwards. A
            // PW_COMM_SEC_ERROR status still counts as connected.
            if (!tryConnectDevice
                     .BeginInvoke(null, null)
                     .AsyncWaitHandle
                     .WaitOne(
                         (int)
                         (DeviceInfo.ConnectionTimeout
                          * TimeOutCoefficientsForConnection))
                || (pwError != PwErrorEnum.Ok
                    && (int)pwError != XLinkStatusCode.PW_COMM_SEC_ERROR))
            {
                return false;
            }

            // These copies cover every hardware type. For types 7 and 9 they repeat the values
            // already taken inside the delegate.
            Parameter1 = fffPwStatus.ver;
            FirstRecordIndex = fffPwStatus.link_code1;
            SystemNumber = fffPwStatus.sysCode;
            _Records = (short)fffPwStatus.records;
            IsDeviceConnected = true;
            // The status dateTime bytes hold a Persian date whose year is stored as an offset from
            // PwDateBegin. PersianDateTime converts it to a Gregorian DateTime.
            DeviceDateTime
                = new PersianDateTime(
                    PwDateBegin
                    + fffPwStatus.dateTime[
                        YearIndex],
                    fffPwStatus.dateTime[MonthIndex],
                    fffPwStatus.dateTime[DayIndex],
                    fffPwStatus.dateTime[HourIndex],
                    fffPwStatus.dateTime[MinIndex],
                    fffPwStatus.dateTime[SecIndex])
                    .ToDateTime();

            // The 0x3feb check here applies to every hardware type, not only to 7 and 9 as inside
            // the delegate.
            if (SystemNumber == 0x3feb)
            {
                LinkPara.sysId =
                    (byte)
                    EDeviceCodeType
                        .Pw1510;
            }

            // sysCode 0x3048 turns hwType into Pw1600 (8). From then on the hwType checks treat
            // the device as type 8: ChangeDevicePassword throws UnknownDevice, and
            // DeleteUserInfoByUserId takes the hwType >= 5 branch.
            if (fffPwStatus.sysCode == 0x3048)
            {
                LinkPara.hwType =
                    (byte)
                    EDeviceCodeType
                        .Pw1600;
            }

            return true;
        }

        /// <summary>
        /// The disconnect.
        /// </summary>
        public override void Disconnect()
        {
            // Only the flag is cleared; no library call closes a link. TestConnection,
            // GetRecordCount and GetUserCount check this flag.
            IsDeviceConnected = false;
        }

        /// <summary>
        /// The test connection.
        /// </summary>
        /// <returns>
        /// The SelleZo<see cref="DtoDeviceInfoTestLink"/>.
        /// </returns>
        public override DtoDeviceInfoTestLink TestConnection()
        {
            var status = IsDeviceEnable;
            // A disconnected driver returns a default result with none of the cached values.
            if (!IsDeviceConnected)
            {
                return new DtoDeviceInfoTestLink();
            }

            var output = new DtoDeviceInfoTestLink { Status = IsDeviceConnected };
            // The version bytes are joined with dots and followed by the interface version with
            // its dashes turned into dots. For example, bytes {1,2,3} with "4-5" give "1.2.3 |
            // 4.5".
            output.ver = string.Join(".", Parameter1)
                             + @" | "
                             + GetInterfaceVersion().Replace("-", ".");
            // sysCode is the configured MachineNumber, not the SystemNumber read from the device.
            // Record and dateTime are the values cached by Connect.
            output.sysCode = DeviceInfo.MachineNumber.ToString();
            output.Record = _Records;
            output.dateTime = DeviceDateTime;


            return output;
        }

        /// <summary>
        /// The change communication key.
        /// </summary>
        /// <param name="oldPassword">
        /// The old password.
        /// </param>
        /// <param name="newPassword">
        /// The new password.
        /// </param>
        public override void ChangeCommunicationKey(string oldPassword, string newPassword)
        {
            // Types other than 7 and 9 go through ChangeDevicePassword with the new key only. The
            // old key plays no part on that path, and that method's type and length checks apply.
            if (LinkPara.hwType != 7 && LinkPara.hwType != 9)
            {
                var isChanged = ChangeDevicePassword(newPassword);
                return;
            }

            if (oldPassword.Length > 9 || newPassword.Length > 9)
            {
                new InputParameterValidationException(OperationResultStatus.ParameterTypeMismatched, "");
            }

            // The old key is presented to the device before the new one is set.
            var isOldValid = ChangeDevicePasswordAndCheckState(oldPassword);
            var isEnable = IsDeviceEnable;

            // The new key is left-padded with '0' to nine characters, so "1234" becomes
            // "000001234". A longer key is not shortened here.
            var communicationKey = newPassword.PadLeft(9, '0');

            var keyBytes = Encoding.ASCII.GetBytes(communicationKey);

            // Only the first nine ASCII bytes are copied into the 96-byte buffer. The remaining 87
            // stay zero, and all 96 bytes are sent.
            var bytes = new byte[cllPW_PARA_BUF_LEN];

            for (var index = 0; index < 9; index++)
            {
                bytes[index] = keyBytes[index];
            }

            var numberOfSectorChanged = xLink.pwSetCommunicationKey(
                LinkPara,
                bytes,
                (byte)bytes.Length);

            if (numberOfSectorChanged > XLinkStatusCode.LL_RET_SUCCESS)
            {
                new InputParameterValidationException(
                    numberOfSectorChanged,
                    DeviceInfo.DeviceModelType,
                    DeviceInfo.DeviceCode,
                    "");
            }

            // Reset so that the next default key built in ChangeDevicePasswordAndCheckState is
            // nine bytes long.
            FirstRecordIndex = 0;
        }

        /// <summary>
        /// The get data.
        /// </summary>
        /// <returns>
        /// The System.Collections.Generic.List`1[T -> ServiceShared.DeviceConcepts.DtoDeviceAttendanceRecord].
        /// </returns>
        public override List<DtoDeviceAttendanceRecord> GetData()
        {
            var count = (ushort)0;
            var cardFileName = string.Empty;
            // The library fills this buffer and sets count to the number of entries it wrote.
            var fingerAndKeyDatas = new IN_OUT_RECORD_TYPE[cllPW_MAX_RECORD_BUFF];

            if (SelleZoFingerTemplate.Length > 0)
            {
                if (!Directory.Exists(SelleZoFingerTemplate))
                {
                    Directory.CreateDirectory(SelleZoFingerTemplate);
                }
            }

            // Sets dateType to 0 for this download and leaves it there for later calls.
            LinkPara.dateType = 0;
            var status = xLink.pwGetFileToIn_OutFrm(
                LinkPara,
                SelleZoFingerTemplate,
                ref count,
                ref cardFileName,
                ref fingerAndKeyDatas,
                (uint)cllPW_MAX_RECORD_BUFF,
                "12324.txt");

            // Only an empty result with a status above LL_SUCCESS is handled as an outcome here.
            // LL_SUCCEED_NO_RECORD yields an empty list, and any other such status throws. When
            // count is non-zero, the records are returned whatever the status.
            if (count == 0 && status > XLinkStatusCode.LL_SUCCESS)
            {
                if (status == XLinkStatusCode.LL_SUCCEED_NO_RECORD)
                {
                    return new List<DtoDeviceAttendanceRecord>();
                }

                throw new InputParameterValidationException(
                    status,
                    DeviceInfo.DeviceModelType,
                    DeviceInfo.DeviceCode,
                    "");
            }

            var returnRecords = new List<DtoDeviceAttendanceRecord>();
            for (var index = 0; index < count; index++)
            {
                var record = fingerAndKeyDatas[index];
                // Records whose cardNo is below 0xC8 (200) are dropped.
                if (record.cardNo >= 0xC8)
                {
                    // UId is the position in the buffer plus one, so dropped records leave gaps. A
                    // kept record at position 4 gets UId 5.
                    returnRecords.Add(CreateDeviceAttendanceRecord(record, index));
                }
            }

            return returnRecords;
        }

        /// <summary>
        /// The get data by range dates.
        /// </summary>
        /// <param name="startDate">
        /// The start date.
        /// </param>
        /// <param name="endDate">
        /// The end date.
        /// </param>
        /// <param name="validDays">
        /// The valid days.
        /// </param>
        /// <returns>
        /// The System.Collections.Generic.List`1[T -> ServiceShared.DeviceConcepts.DtoDeviceAttendanceRecord].
        /// </returns>
        public override List<DtoDeviceAttendanceRecord> GetDataByRangeDates(DateTime startDate, DateTime endDate, byte validDays)
        {
            if (startDate.Date > endDate.Date)
            {
                new InputParameterValidationException(OperationResultStatus.StartEndDateMismatch, "");
            }

            var count = (ushort)0;
            var cardFileName = string.Empty;
            var fingerAndKeyDatas = new IN_OUT_RECORD_TYPE[cllPW_MAX_RECORD_BUFF];

            if (SelleZoFingerTemplate.Length > 0)
            {
                if (!Directory.Exists(SelleZoFingerTemplate))
                {
                    Directory.CreateDirectory(SelleZoFingerTemplate);
                }
            }

            // Same dateType 0 as in GetData, again left in place afterwards.
            LinkPara.dateType = 0;

            var returnRecords = new List<DtoDeviceAttendanceRecord>();
            // One request is made per day, and i runs while it is at most TotalDays, so a partial
            // last day is left out. For example, from 08:00 on one day to 00:00 two days later,
            // TotalDays is about 1.67. Only i = 0 and 1 run, and the end day is not fetched.
            for (var i = 0; i <= (endDate - startDate).TotalDays; i += 1)
            {
                var date = startDate.AddDays(i);
                // The from and to dates are the same calendar day, taken from date.Date, so each
                // request covers a single day.
                var fromDateType = new DATE_TYPE { y = (short)date.Date.Year, m = (byte)date.Date.Month, d = (byte)date.Date.Day };
                var toDateType = fromDateType;
                // The validDays argument is replaced for each day: 0 when the day is today and 1
                // otherwise. Traced for today: the inner value is 1, 1 == 0 is false, and the
                // result is 0.
                validDays = (byte)((date.Date == DateTime.Now.Date ? 1 : 0) == 0 ? 1 : 0);

                // Pauses before every per-day request. The length of the pause comes from
                // SelleZoHoliday.
                Thread.Sleep(SelleZoHoliday);

                // Every day reuses the same buffer and count. Only count decides how many entries
                // the loop below reads.
                var status = xLink.pwGetFileToIn_OutFrm(
                    LinkPara,
                    SelleZoFingerTemplate,
                    toDateType,
                    toDateType,
                    ref count,
                    ref cardFileName,
                    ref fingerAndKeyDatas,
                    (uint)cllPW_MAX_RECORD_BUFF,
                    validDays,
                    true);

                // The filter is the same as in GetData. UId restarts at 1 for each day, so UIds
                // repeat across days.
                for (var index = 0; index < count; index++)
                {
                    var record = fingerAndKeyDatas[index];
                    if (record.cardNo >= 0xC8)
                    {
                        returnRecords.Add(CreateDeviceAttendanceRecord(record, index));
                    }
                }
            }

            return returnRecords;
        }

        /// <summary>
        /// The clear data.
        /// </summary>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public override bool ClearData()
        {
            // Returns true without any device call, so records on the device are left as they are.
            return true;
        }

        /// <summary>
        /// The get record count.
        /// </summary>
        /// <returns>
        /// The System.Int32.
        /// </returns>
        public override int GetRecordCount()
        {
            if (!IsDeviceConnected)
            {
                new InputParameterValidationException(OperationResultStatus.UnknownFault, "");
            }

            // Returns the count cached at Connect, not a fresh read.
            return _Records;
        }

        /// <summary>
        /// The delete user info by user id.
        /// </summary>
        /// <param name="userId">
        /// The user id.
        /// </param>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public override bool DeleteUserInfoByUserId(int userId)
        {
            var index = (ushort)0;
            // Finger slots 0 through the last valid index are deleted, inclusive, so a last index
            // of 2 sends three deletes. An empty slot answers PW_COMM_OP_WITHOUT_FP_DATA, and that
            // status is passed over.
            var numberOfFingers = GetLastValidIndex((uint)userId);

            for (var i = 0; i <= numberOfFingers; i += 1)
            {
                var status = xLink.pwDeleteUserFingerPrint(
                    LinkPara,
                    (uint)userId,
                    (byte)i,
                    1 != 0);

                if (status != XLinkStatusCode.PW_COMM_OP_WITHOUT_FP_DATA && status != 0)
                {
                    new InputParameterValidationException(
                        status,
                        DeviceInfo.DeviceModelType,
                        DeviceInfo.DeviceCode,
                        "");
                }
            }

            var cardList = new uint[cllPW_MAX_TIME_ID];
            // Only the first entry of the card list holds the user id; the rest stay zero.
            cardList[0] = (uint)userId;
            // Types 5 and above also delete through code 0x23. A status other than OK or 0 returns
            // false here, before the card-file step.
            if (LinkPara.hwType >= 5)
            {
                var status = xLink.pwDeleteGateWayOrLcd3000CardInPara(
                    LinkPara,
                    0x23,
                    cardList,
                    ref index);

                if (status != XLinkStatusCode.OK && status != 0)
                {
                    return false;
                }
            }

            // Types 4 and 6 also remove the user from the card file, passing the id as a plain
            // decimal string with the value 0x10. Type 6 therefore runs both deletes.
            if (LinkPara.hwType == 4 || LinkPara.hwType == 6)
            {
                var status = xLink.pwDeleteCardFileSendByCrdFlgQntPara(
                    LinkPara,
                    userId.ToString(),
                    0x10);
            }

            return true;
        }

        /// <summary>
        /// The clear all user info by machine number.
        /// </summary>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public override bool ClearAllUserInfoByMachineNumber()
        {
            // Three clears run in sequence, whatever each returns: a call with 0xFF, deletion of
            // all card files, and a delete with code 0x24 on an all-zero list of size 1.
            var index0 = (ushort)0;
            var userId = (byte)0xFF;
            var status = xLink.pwGetGateWayOrLcd3000CardInPara(
                LinkPara,
                userId,
                ref index0);

            var status2 = xLink.pwDeleteAllCardFile(LinkPara);

            var cardList = new uint[cllPW_MAX_TIME_ID];
            var code = (byte)0x24;
            var size = (ushort)1;

            var status3 = xLink.pwDeleteGateWayOrLcd3000CardInPara(
                LinkPara,
                code,
                cardList,
                ref size);

            // A zero from any one of the three counts as success. The device is then given a
            // single manager user with id 1 through SetPoorPersonnelProfiles in overwrite mode,
            // and true is returned whatever that call reports.
            if (status == 0 || status2 == 0 || status3 == 0)
            {
                var usersUserInfos = new List<DtoDeviceUserInfo>();
                var userAdmin = new DtoDeviceUserInfo
                {
                    UserId = 1,
                    University = 1,
                    ClockPrivilege = ClockPrivilegeEnumeration.Manager,
                    UserName = @"مدیر پیشفرض",
                    UserDevicePassword = @"12345"
                };

                usersUserInfos.Add(userAdmin);
                var result = SetPoorPersonnelProfiles(usersUserInfos, true);

                return true;
            }

            new InputParameterValidationException(
                status3,
                DeviceInfo.DeviceModelType,
                DeviceInfo.DeviceCode,
                "");

            // Reached only when all three calls return non-zero.
            return false;
        }

        /// <summary>
        /// The get user info by user id.
        /// </summary>
        /// <param name="userId">
        /// The user id.
        /// </param>
        /// <param name="enrollType">
        /// The enroll type.
        /// </param>
        /// <returns>
        /// The SelleZo<see cref="DtoDeviceUserInfo"/>.
        /// </returns>
        public override DtoDeviceUserInfo GetUserInfoByUserId(
            uint userId,
            EnrollTypeEnumeration enrollType)
        {
            // Files left in SelleZoSmsDir are deleted first, and the folder is created if it is
            // missing.
            RemoveFingerTemplateFiles(SelleZoSmsDir);
            var userInfoResult = new DtoDeviceUserInfo { UserId = userId };
            var numberOfFprints = new byte[cllPW_PARA_BUF_LEN];

            // The last valid index is passed by ref to pwGetUserFingerPrint. The value that call
            // leaves behind is what the loop below uses as its entry count.
            var lastValidIndex = (byte)GetLastValidIndex(userId);
            if (lastValidIndex < 0)
            {
                return userInfoResult;
            }

            var status = xLink.pwGetUserFingerPrint(
                LinkPara,
                userId,
                ref lastValidIndex,
                ref numberOfFprints,
                true);

            // Templates are parsed only when the status is 0.
            if (status == 0)
            {
                try
                {
                    var adapter = 0;
                    for (var index = 0; index < lastValidIndex; index += 1)
                    {
                        // Each entry starts with a 16-bit little-endian size. After each entry,
                        // the offset moves on by size plus 2. For example, a size of 512 at offset
                        // 0 puts the next entry at offset 514.
                        var fpSize = BitConverter.ToInt16(numberOfFprints, adapter);
                        // An entry shorter than 0x10 (16) bytes is not returned, but its space is
                        // still skipped. FingerIndex is one-based, so the first entry becomes
                        // finger 1.
                        if (fpSize >= 0x10)
                        {
                            var buffer = new byte[fpSize];
                            Array.Copy(numberOfFprints, adapter + 0x02, buffer, 0x00, fpSize);
                            var fingerData = new DtoDeviceFingerData
                            {
                                FingerIndex = index + 0x01,
                                Valid = 0x00,
                                Template = buffer,
                                UserId = userId
                            };
                            userInfoResult.FingerDatas.Add(fingerData);
                        }

                        adapter += fpSize + 0x02;
                    }
                }
                catch (Exception ex)
                {
                    ErrorManager.ManageException(
                        ex,
                        "Error on get finger prints");
                }
            }
            else
            {
                new InputParameterValidationException(
                    status,
                    DeviceInfo.DeviceModelType,
                    DeviceInfo.DeviceCode,
                    "");
            }

            return userInfoResult;
        }

        /// <summary>
        /// The get last valid index.
        /// </summary>
        /// <param name="userId">
        /// The user ID.
        /// </param>
        /// <returns>
        /// The System.Byte.
        /// </returns>
        private byte GetLastValidIndex(uint userId)
        {
            // Starts at 0, which is also what callers get when the library leaves the value
            // unchanged.
            var lastValidIndex = (byte)0;

            var status = xLink.pwGetFingerPrintMaskLastIndex(LinkPara, userId, ref lastValidIndex);

            if (status != 0)
            {
                new InputParameterValidationException(
                    status,
                    DeviceInfo.DeviceModelType,
                    DeviceInfo.DeviceCode,
                    "");
            }

            return lastValidIndex;
        }

        /// <summary>
        /// Get all users INF file from device
        /// </summary>
        /// <param name="enrollType">
        /// The enroll type.
        /// </param>
        /// <returns>
        /// The System.Collections.Generic.List`1[T -> ServiceShared.DeviceConcepts.DtoDeviceUserInfo].
        /// </returns>
        public override List<DtoDeviceUserInfo> GetAllUserInfos(EnrollTypeEnumeration enrollType)
        {
            var usersId = new List<uint>();

            // The unchecked cast turns 100000 into 34464, and that count is passed in. The array
            // holds 100000 ids, and the count returned decides how many are read.
            var count = unchecked((ushort)cllPW_MAX_USERS);
            var userIds = new uint[cllPW_MAX_USERS];

            var status = xLink.pwGetUserListFile(LinkPara, ref count, ref userIds);

            for (var index = 0; index < count; index += 1)
            {
                var userId = userIds[index];
                usersId.Add(userId);
            }

            // Each distinct id becomes one user whose NumberOfFingers is the number of times the
            // id appears. For example, ids 5, 5, 9 give user 5 with 2 and user 9 with 1. Each
            // distinct id rescans the whole list.
            var usernNumberOfFingers = usersId.Distinct().ToList().Select(
                id => new DtoDeviceUserInfo { UserId = id, NumberOfFingers = usersId.Count(u => u == id) });

            return usernNumberOfFingers.ToList();
        }

        /// <summary>
        /// The set user info.
        /// </summary>
        /// <param name="userInfos">
        /// The user infos.
        /// </param>
        /// <param name="oper">
        /// The oper.
        /// </param>
        /// <returns>
        /// The System.Collections.Generic.List`1[T -> ServiceShared.DeviceConcepts.DtoDeviceEmployeeOperationResult].
        /// </returns>
        public override List<DtoDeviceEmployeeOperationResult> SetUserInfo(
            List<DtoDeviceUserInfo> userInfos,
            byte oper)
        {
            var result = new List<DtoDeviceEmployeeOperationResult>();
            // Null or empty input returns an empty list and writes no file.
            if (CollectionHelper.IsCollectionNullOrEmpty(userInfos)) return result;

            var stringBuilder = new StringBuilder();

            foreach (var deviceUserInfo in userInfos)
            {
                // ClockVerifyType is mapped to a device verify style. Modes without a mapping
                // become PassWord.
                var operation = (int)ConvertDalnoroToDeviceVerification((ClockVerifyModeEnumeration)deviceUserInfo.ClockVerifyType);
                var lineSb = new StringBuilder();
                // Builds a fixed-width record: 10-digit id, 3-digit operation, the status field, a
                // 5-digit password and twelve "255" fields. Id 42 with operation 1 and password
                // "123" starts "0000000042 001 000 00123". Convert.ToInt32 throws FormatException
                // for a non-numeric password.
                var record = string.Format(
                               "{0:D10} {1:D3} {2} {3:D5} 255 255 255 255 255 255 255 255 255 255 255 255",
                               deviceUserInfo.UserId,
                               operation,
                               cllPW_STATUS_TRIGGER_VERIFY_FP,
                               Convert.ToInt32(deviceUserInfo.UserDevicePassword));

                lineSb.Append(record);
                // Records are appended with no line break between them.
                stringBuilder.Append(lineSb.ToString());
            }


            // users.txt is replaced inside the users subfolder. The library receives the folder,
            // not the file path.
            var fullDirPath = this.SelleZoDll + "users\\";
            if (!Directory.Exists(fullDirPath)) Directory.CreateDirectory(fullDirPath);

            var desiredPath = Path.Combine(fullDirPath, "users.txt");

            if (File.Exists(desiredPath))
            {
                File.Delete(desiredPath);
            }

            File.WriteAllText(desiredPath, stringBuilder.ToString());

            if (!File.Exists(desiredPath))
            {
                new InputParameterValidationException(
                    OperationResultStatus.CouldNotFindPathOrFile,
                    "File users.txt not Found.");
            }

            var numberOfUsersBeforeChange = (uint)0;

            var statuse =
                xLink.pwSendUserInfoFromFile(LinkPara, fullDirPath, ref numberOfUsersBeforeChange, oper);

            // A status below LL_ERROR returns an empty list, so callers see entries only on
            // failure. Otherwise every user gets the same converted status.
            if (statuse < XLinkStatusCode.LL_ERROR) return result;

            var endOperation = statuse.Convert(
                DeviceInfo.DeviceModelType,
                DeviceInfo.DeviceCode);

            result.AddRange(
                userInfos.Select(
                    dtoClientUserInfo => new DtoDeviceEmployeeOperationResult
                    {
                        UserId = dtoClientUserInfo.UserId,
                        OperationResultStatus = endOperation
                    }));
            result.ForEach(
                it => { it.OperationResultStatus = endOperation; });

            return result;
        }

        /// <summary>
        /// The set personnel info.
        /// </summary>
        /// <param name="userInfo">
        /// The user info.
        /// </param>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public override bool SetPersonnelInfo(DtoDeviceUserInfo userInfo)
        {
            return SendFingerPrintToDevice(userInfo);
        }

        /// <summary>
        /// The set poor personnel profiles.
        /// </summary>
        /// <param name="userInfos">
        /// The user infos.
        /// </param>
        /// <param name="isOverwrite">
        /// The is overwrite.
        /// </param>
        /// <returns>
        /// The System.Collections.Generic.List`1[T -> ServiceShared.DeviceConcepts.DtoDeviceEmployeeOperationResult].
        /// </returns>
        public override List<DtoDeviceEmployeeOperationResult> SetPoorPersonnelProfiles(
            List<DtoDeviceUserInfo> userInfos,
            bool isOverwrite)
        {
            var result = new List<DtoDeviceEmployeeOperationResult>();
            // Card-only users are sent first through SetUserInfo. If any of them fails, all of
            // their results, successes included, go into the returned list.
            var allWithoutFpList =
                userInfos.Where(x => x.ClockVerifyMode == ClockVerifyModeEnumeration.Card)
                         .ToList();

            if (CollectionHelper.IsCollectionNotNullOrEmpty(allWithoutFpList))
            {
                var withoutFpListResult = SetUserInfo(allWithoutFpList);
                if (withoutFpListResult.Any(x => x.OperationResultStatus != OperationResultStatus.SuccessfulOperation))
                {
                    result.AddRange(withoutFpListResult);
                }
            }

            var stringBuilder = new StringBuilder();

            // Every user, card-only ones included, is then written in UserId order to the
            // personnel profile file.
            foreach (var deviceUserInfo in userInfos.OrderBy(x => x.UserId))
            {
                var operation = (int)ConvertDalnoroToDeviceVerification((ClockVerifyModeEnumeration)deviceUserInfo.ClockVerifyType);
                var lineSb = new StringBuilder();
                // Each record is preceded by "*FirstName-LastName*". With no line breaks, that
                // name sits directly before the record's 10-digit id.
                lineSb.Append("*" + deviceUserInfo.FirstName + "-" + deviceUserInfo.LastName + "*");

                // Privilege and access level are cast to byte. GroupCode goes through
                // Convert.ToByte, which throws for values above 255 or for non-numeric text. The
                // password again goes through Convert.ToInt32 into a 5-digit field.
                var privilege = (byte)deviceUserInfo.ClockPrivilege;
                var accessLevel = (byte)deviceUserInfo.AccessLevel;
                var groupCode = Convert.ToByte(deviceUserInfo.GroupCode);
                var record = string.Format(
                    "{0:D10} {1:D3} {2:D6} {3:D5} {4:D3} {5:D3} {6:D3} {7} {8} {9} {10:D3}",
                    deviceUserInfo.UserId,
                    operation,
                    deviceUserInfo.PersonnelCode,
                    Convert.ToInt32(deviceUserInfo.UserDevicePassword),
                    privilege,
                    accessLevel,
                    groupCode,
                    cllPW_STATUS_OPERATION_REGISTER_ID,
                    cllPW_STATUS_TRIGGER_VERIFY_FP,
                    cllPW_STATUS_TRIGGER_VERIFY_PW,
                    deviceUserInfo.ShiftCode);

                lineSb.Append(record);
                stringBuilder.Append(lineSb.ToString());
            }


            // opers.txt is replaced inside the pers subfolder, and pwDownPersPrfFile receives that
            // folder.
            var fullDirPath = this.SelleZoDll + "pers\\";
            if (!Directory.Exists(fullDirPath)) Directory.CreateDirectory(fullDirPath);

            var desiredPath = Path.Combine(fullDirPath, "opers.txt");

            if (File.Exists(desiredPath))
            {
                File.Delete(desiredPath);
            }

            File.WriteAllText(desiredPath, stringBuilder.ToString());

            if (!File.Exists(desiredPath))
            {
                new InputParameterValidationException(
                    OperationResultStatus.CouldNotFindPathOrFile,
                    "File opers.txt not Found.");
            }

            var numberOfUsersBeforeChange = (uint)0;
            var message = string.Empty;

            var statuse = xLink.pwDownPersPrfFile(LinkPara, fullDirPath, ref numberOfUsersBeforeChange, ref message);
            // Below LL_ERROR the profile upload counts as done. Photos then go through
            // SendPersonnelDataToDevice, and the returned list holds only card-user failures.
            if (statuse < XLinkStatusCode.LL_ERROR)
            {
                var status = SendPersonnelDataToDevice(userInfos);

                return result;
            }

            // Otherwise every user gets the converted status, appended after any card-user
            // failures.
            var endOperation = statuse.Convert(
                DeviceInfo.DeviceModelType,
                DeviceInfo.DeviceCode);

            result.AddRange(
                userInfos.Select(
                    dtoClientUserInfo => new DtoDeviceEmployeeOperationResult
                    {
                        UserId = dtoClientUserInfo.UserId,
                        OperationResultStatus = endOperation
                    }));
            return result;
        }

        /// <summary>
        /// The send without finger.
        /// </summary>
        /// <param name="deviceUser">
        /// The device user.
        /// </param>
        /// <returns>
        /// The SelleZo<see cref="OperationResultStatus"/>.
        /// </returns>
        public override OperationResultStatus SendWithoutFinger(List<DtoDeviceEmployeeAndPassword> deviceUser)
        {
            var stringBuilder = new StringBuilder();

            var users = deviceUser.Count > cllPW_MAX_USERS ? deviceUser.ToList() : deviceUser;
            foreach (var person in users.OrderBy(x => x.EmployeeCode))
            {
                // Each record is the code formatted with D10, a space, and the password
                // right-padded with spaces to nine characters, so "4321" gets five trailing
                // spaces. Records are sorted by EmployeeCode and joined with no separator. A null
                // Password throws here.
                var record = string.Format(
                               "{0:D10} {1}",
                               person.EmployeeCode,
                               person.Password.PadRight(9, ' '));

                stringBuilder.Append(record);
            }


            var fullDirPath = this.SelleZoDll + "Cards\\";
            if (!Directory.Exists(fullDirPath)) Directory.CreateDirectory(fullDirPath);

            // Written as WO_FNG_O.TXT in the same Cards folder as the allow-list file.
            var desiredPath = Path.Combine(fullDirPath, "WO_FNG_O.TXT");

            if (File.Exists(desiredPath))
            {
                File.Delete(desiredPath);
            }

            File.WriteAllText(desiredPath, stringBuilder.ToString());

            if (!File.Exists(desiredPath))
            {
                new InputParameterValidationException(
                    OperationResultStatus.CouldNotFindPathOrFile,
                    "File WithoutFingerList.txt not Found.");
            }

            Thread.Sleep(SelleZoHoliday);

            // This call receives the full file path, whereas the user and profile uploads pass
            // only the folder. The method returns SuccessfulOperation once the call is made.
            var state = xLink.pwSendWithoutFingerRecsFromFile(LinkPara, desiredPath);
            if (state > XLinkStatusCode.LL_ERROR)
            {
                new InputParameterValidationException(
                    state,
                    DeviceInfo.DeviceModelType,
                    DeviceInfo.DeviceCode,
                    "");
            }

            return OperationResultStatus.SuccessfulOperation;
        }

        /// <summary>
        /// The set user photo.
        /// </summary>
        /// <param name="userInfos">
        /// The user infos.
        /// </param>
        /// <returns>
        /// The System.Collections.Generic.List`1[T -> ServiceShared.DeviceConcepts.DtoDeviceEmployeeOperationResult].
        /// </returns>
        public override List<DtoDeviceEmployeeOperationResult> SetUserPhoto(
            List<DtoBaseTemplate> userInfos)
        {
            var stateList = new List<DtoDeviceEmployeeOperationResult>();
            // The id list is read first, which means two device reads. Users not found on the
            // device get UnknownFault without a send. Known users appear in the result only when
            // PutPhotoToFile returns LL_ERROR or above.
            var userIds = this.GetAllUserId();

            foreach (var dtoClientUserInfo in userInfos)
            {
                if (userIds.Contains(dtoClientUserInfo.UserId))
                {
                    var state = PutPhotoToFile(dtoClientUserInfo);

                    if (state >= XLinkStatusCode.LL_ERROR)
                    {
                        stateList.Add(
                            new DtoDeviceEmployeeOperationResult
                            {
                                UserId = dtoClientUserInfo.UserId,
                                OperationResultStatus = state.Convert(
                                    DeviceInfo.DeviceModelType,
                                    DeviceInfo.DeviceCode)
                            });
                    }

                    continue;
                }

                stateList.Add(
                    new DtoDeviceEmployeeOperationResult
                    {
                        UserId = dtoClientUserInfo.UserId,
                        OperationResultStatus = OperationResultStatus.UnknownFault
                    });
            }

            return stateList;
        }

        private short PutPhotoToFile(DtoBaseTemplate userInfo)
        {
            // Only types 4 and 6 with a non-empty template write and send a photo. Everything else
            // returns LL_SUCCESS without touching the disk.
            if ((LinkPara.hwType != 4 && LinkPara.hwType != 6)
                                      || CollectionHelper.IsCollectionNullOrEmpty(userInfo.Template))
            {
                return XLinkStatusCode
                    .LL_SUCCESS;
            }

            // The id is padded to ten digits in a fixed folder, so id 42 gives
            // C:\xLink\ph\ph_0000000042.jpg.
            var fileName = $"C:\\xLink\\ph\\ph_{userInfo.UserId:D10}.jpg";

            if (!Directory.Exists(@"C:\xLink\ph\"))
                Directory.CreateDirectory(@"C:\xLink\ph\");

            if (File.Exists(fileName)) File.Delete(fileName);

            // FileMode.Create truncates any file left over, and the template bytes are written
            // unchanged.
            using (var fileStream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
            {
                fileStream.Write(userInfo.Template, 0, userInfo.Template.Length);
                fileStream.Close();
            }

            // The library receives the folder, the value 1 and the id as an unpadded decimal
            // string such as "42", not the file name.
            return xLink.pwSetUserPhotoFileToDevice(LinkPara, @"C:\xLink\ph\", 1, userInfo.UserId.ToString());
        }

        private short SendPersonnelDataToDevice(List<DtoDeviceUserInfo> devicePersons)
        {
            // Returns LL_RET_COMM_NO_CONNECT on both paths. For types 7 and 9, each person's
            // UserPhoto is wrapped as a template and handed to PutPhotoToFile, which applies its
            // own hardware check.
            if (LinkPara.hwType != 7 && LinkPara.hwType != 9)
            {
                return XLinkStatusCode
                    .LL_RET_COMM_NO_CONNECT;
            }

            foreach (var person in devicePersons)
            {
                var dtoPerson = new DtoBaseTemplate
                {
                    UserId = person.UserId,
                    Template = person.UserPhoto
                };

                var result = PutPhotoToFile(dtoPerson);
            }

            return XLinkStatusCode.LL_RET_COMM_NO_CONNECT;
        }

        /// <summary>
        /// The get all user id.
        /// </summary>
        /// <returns>
        /// The System.Collections.Generic.List`1[T -> System.UInt32].
        /// </returns>
        public override List<uint> GetAllUserId()
        {
            var userIds = new List<uint>();
            var count = unchecked((ushort)cllPW_MAX_USERS);
            var clientUserIds = new uint[cllPW_MAX_USERS];

            // First read: the plain user id list.
            var status1 = xLink.pwGetUserListFile(LinkPara, ref count, ref clientUserIds);

            for (var i = 0; i < count; i += 1)
            {
                var tempUserId = clientUserIds[i];
                userIds.Add(tempUserId);
            }

            var fullDirPath = this.SelleZoDll + "pers\\";
            if (!Directory.Exists(fullDirPath)) Directory.CreateDirectory(fullDirPath);

            // Second read: personnel records written to the pers folder. count is not reset, so
            // this call starts with whatever value the first read left in it.
            var records = new PERS_RECORD_TYPE[cllPW_MAX_USERS];
            var state = xLink.pwGetUserListFile(LinkPara, fullDirPath, ref count, ref records);

            for (var i = 0; i < count; i += 1)
            {
                var record = records[i];
                userIds.Add(record.id);
            }

            if (state > XLinkStatusCode.LL_SUCCEED_MIN_MAX && state != XLinkStatusCode.LL_RET_SUCCESS
                && status1 > XLinkStatusCode.LL_SUCCEED_MIN_MAX && status1 != XLinkStatusCode.LL_RET_SUCCESS)
            {
                new InputParameterValidationException(
                    state,
                    DeviceInfo.DeviceModelType,
                    DeviceInfo.DeviceCode,
                    "خطا در خواندن کاربران");
            }

            // Ids from both reads are merged, and Distinct keeps one copy of an id found in both.
            return userIds.Distinct().ToList();
        }

        /// <summary>
        /// The get user count.
        /// </summary>
        /// <returns>
        /// The System.Int32.
        /// </returns>
        public override int GetUserCount()
        {
            if (!IsDeviceConnected)
            {
                new InputParameterValidationException(OperationResultStatus.UnknownFault, "");
            }

            // Each call performs both user-list reads; nothing is cached.
            return GetAllUserId().Count;
        }

        #region private methods

        /// <summary>
        /// The create device attendance record.
        /// </summary>
        /// <param name="recordType">
        /// The record type.
        /// </param>
        /// <param name="index">
        /// The index.
        /// </param>
        /// <returns>
        /// The SelleZo<see cref="DtoDeviceAttendanceRecord"/>.
        /// </returns>
        private DtoDeviceAttendanceRecord CreateDeviceAttendanceRecord(
            IN_OUT_RECORD_TYPE recordType,
            int index)
        {
            PersianDateTime persianDateTime;
            // UserId is the card number, and ClockVerifyMode is mapped from the record flags.
            // ClockProperty carries ioType unchanged.
            var attendanceRecord = new DtoDeviceAttendanceRecord
            {
                UId = (index + 1),
                UserId = recordType.cardNo,
                ClockVerifyMode = ConvertDeviceToDalnoroVerification(recordType.flags),
                ClockProperty = recordType.ioType,
                UniversityNumber = DeviceInfo.MachineNumber,
                DeviceTechniqueType = DeviceInfo.ConnectionType,
                DeviceModelType = DeviceInfo.DeviceModelType
            };
            // A 00:00 stamp counts as the end of the previous day. RecordDateTime stays at
            // midnight of xDate, but PersianDate moves back one day and Time is 2400.
            if (recordType.hh == 0 && recordType.mn == 0)
            {
                attendanceRecord.RecordDateTime = new DateTime(
                    recordType.xDate.y,
                    recordType.xDate.m,
                    recordType.xDate.d,
                    recordType.hh,
                    recordType.mn,
                    0);
                persianDateTime = new PersianDateTime(attendanceRecord.RecordDateTime);
                persianDateTime = persianDateTime.AddDays(-1);
                attendanceRecord.PersianDate = persianDateTime.ToShortDateInt();
                attendanceRecord.Time = 2400;
            }
            else if (recordType.hh == 24 && recordType.mn == 0)
            {
                attendanceRecord.RecordDateTime = new DateTime(
                    recordType.xDate.y,
                    recordType.xDate.m,
                    recordType.xDate.d,
                    0,
                    0,
                    0);
                persianDateTime = new PersianDateTime(attendanceRecord.RecordDateTime);
                attendanceRecord.PersianDate = persianDateTime.ToShortDateInt();
                attendanceRecord.Time = 2400;
            }
            else
            {
                // Other stamps use xDate and hh:mm directly. A 24 hour with non-zero minutes lands
                // here, where new DateTime throws ArgumentOutOfRangeException.
                attendanceRecord.RecordDateTime = new DateTime(
                    recordType.xDate.y,
                    recordType.xDate.m,
                    recordType.xDate.d,
                    recordType.hh,
                    recordType.mn,
                    0);
                persianDateTime = new PersianDateTime(attendanceRecord.RecordDateTime);
                attendanceRecord.PersianDate = persianDateTime.ToShortDateInt();
                attendanceRecord.Time = persianDateTime.GetDeviceTime();
            }

            return attendanceRecord;
        }

        /// <summary>
        /// The convert dalnoro to device verification.
        /// </summary>
        /// <param name="authenticationMode">
        /// The authentication mode.
        /// </param>
        /// <returns>
        /// The SelleZo<see cref="PwVerifyStyleEnum"/>.
        /// </returns>
        public static PwVerifyStyleEnum ConvertDalnoroToDeviceVerification(ClockVerifyModeEnumeration authenticationMode)
        {
            // Maps the shared verify mode to the device style. All maps to Iris, and any mode not
            // listed falls back to PassWord.
            switch (authenticationMode)
            {
                case ClockVerifyModeEnumeration.FingerPrint:
                    return PwVerifyStyleEnum.FingerPrint;

                case ClockVerifyModeEnumeration.Card:
                    return PwVerifyStyleEnum.Card;

                case ClockVerifyModeEnumeration.Face:
                    return PwVerifyStyleEnum.Face;
                case ClockVerifyModeEnumeration.All:
                    return PwVerifyStyleEnum.Iris;
                case ClockVerifyModeEnumeration.Palm:
                    return PwVerifyStyleEnum.Palm;
                case ClockVerifyModeEnumeration.FingerVein:
                    return PwVerifyStyleEnum.Vein;
                default:
                    return PwVerifyStyleEnum.PassWord;
            }
        }

        /// <summary>
        /// The remove finger template files.
        /// </summary>
        /// <param name="path">
        /// The path.
        /// </param>
        private static void RemoveFingerTemplateFiles(string path)
        {
            // A missing folder is created, then only its top-level files are deleted; subfolders
            // stay.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            var files = Directory.GetFiles(path);
            for (var index = 0; index < files.Length; index++)
            {
                File.Delete(files[index]);
            }
        }

        /// <summary>
        /// The change device password and check state.
        /// </summary>
        /// <param name="pcMax1">
        /// The pc max 1.
        /// </param>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        private bool ChangeDevicePasswordAndCheckState(string pcMax1)
        {
            var wDemagCmdLen = (byte)0;

            var fingerTag = (byte)0;

            // PadLeft runs before the empty check, so the key must not be null. "77" becomes
            // "000000077".
            var deviceKey = pcMax1.PadLeft(9, '0');

            var bytes = Encoding.ASCII.GetBytes(deviceKey);

            // An empty key, or any key on hardware type 3, is replaced by a 96-byte buffer holding
            // a digit sequence built by the loop. The sequence is nine bytes when FirstRecordIndex
            // is 0 and eight otherwise, and the rest of the buffer stays zero.
            if (string.IsNullOrEmpty(pcMax1) || this.LinkPara.hwType == 3)
            {
                bytes = new byte[cllPW_PARA_BUF_LEN];
                if (this.FirstRecordIndex == 0)
                {
                    for (var index = 0; index < 9; index++)
                    {
                        bytes[index] = (byte)(0x30 + index);
                    }
                }
                else
                {
                    for (var index = 0; index < 8; index++)
                    {
                        bytes[index] = (byte)(0x30 + index);
                    }
                }
            }

            // The version bytes cached by Connect go along with the key, so Connect must have
            // filled Parameter1 first.
            var status = xLink.pwSetPassWdStatus(
                this.LinkPara,
                bytes,
                ref fingerTag,
                ref wDemagCmdLen,
                this.Parameter1);

            if (status > XLinkStatusCode.LL_SUCCEED_MIN_MAX)
            {
                new InputParameterValidationException(
                    status,
                    DeviceInfo.DeviceModelType,
                    DeviceInfo.DeviceCode,
                    "");
            }

            // Returns true only for exactly LL_SUCCESS; any other status gives false.
            return status == XLinkStatusCode.LL_SUCCESS;
        }

        /// <summary>
        /// The send finger print to device.
        /// </summary>
        /// <param name="userInfo">
        /// The user info.
        /// </param>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        private bool SendFingerPrintToDevice(DtoDeviceUserInfo userInfo)
        {
            // Without finger data, returns false and makes no device call.
            if (CollectionHelper.IsCollectionNullOrEmpty(userInfo.FingerDatas)) return false;

            var size = 0;
            // The buffer holds the larger of 96 and the sum of each template length, each raised
            // to at least 10. Templates of 512 and 4 bytes give 512 + 10 = 522.
            var fingers = new byte[Math.Max(cllPW_PARA_BUF_LEN, userInfo.FingerDatas.Sum(x => Math.Max(x.Template.Count(), 10)))];

            // Templates are written back to back in FingerIndex order with no size prefix, unlike
            // the size-prefixed entries that GetUserInfoByUserId parses.
            var orderedFingers =
                userInfo.FingerDatas.OrderBy(x => x.FingerIndex).ToList();

            foreach (var finger in orderedFingers)
            {
                var fingerByteArray = finger.Template.ToArray();

                for (var index = 0; index < fingerByteArray.Length; index += 1)
                {
                    fingers[size++] = fingerByteArray[index];
                }

                // A template shorter than 10 bytes is padded with 0xFF, so a 4-byte template is
                // followed by six 0xFF bytes.
                for (var index = fingerByteArray.Length; index < 10; index += 1)
                {
                    fingers[size++] = 0xFF;
                }
            }

            // The finger count goes to the device as a byte. The method returns true once this
            // call is made.
            var ret = xLink.pwSetUserFingerPrint(
                LinkPara,
                userInfo.UserId,
                (byte)orderedFingers.Count,
                fingers,
                1 != 0);

            if (ret > XLinkStatusCode.LL_SUCCEED_MIN_MAX)
            {
                new InputParameterValidationException(
                    ret,
                    DeviceInfo.DeviceModelType,
                    DeviceInfo.DeviceCode,
                    "");
            }

            return true;
        }

        #endregion

        /// <summary>
        /// The dispose.
        /// </summary>
        /// <param name="disposing">
        /// The disposing.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            // When disposing, xLink is cleared first. A connected but disabled device is then
            // re-enabled through EnableDevice, and the connected flag is cleared through
            // Disconnect. base.Dispose runs last in both modes.
            if (disposing)
            {
                xLink = null;
                if (IsDeviceConnected && !IsDeviceEnable)
                {
                    EnableDevice();
                }

                if (IsDeviceConnected)
                {
                    Disconnect();
                }
            }

            _disposed = true;
            base.Dispose(disposing);
        }

        /// <summary>
        /// The device code type.
        /// </summary>
        public enum EDeviceCodeType
        {
            /// <summary>
            /// The numeric values are what reach xLink: Pw1200 (2) sets textFormat, Pw1510 (7) sets
            /// sysId and Pw1600 (8) sets hwType. The bare hwType numbers tested in the methods use
            /// the same numbers, so 7 and 9 match Pw1510 and Pw1650. Values 12 to 14 are not
            /// assigned.
            /// </summary>
            Pw1000 = 0,
            Pw1100 = 1,
            Pw1200 = 2,
            Pw1400 = 3,
            Pw1410 = 4,
            Pw1500 = 5,
            Pw1680 = 6,
            Pw1510 = 7,
            Pw1600 = 8,
            Pw1650 = 9,
            Pw1520 = 10,
            Pw1700 = 11,
            Pw1710 = 15,
        }
    }
}
