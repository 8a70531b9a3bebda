/*
 * Drives a PW-series attendance device through the xLink library. The constructor fills one shared
 * link parameter object from the device info: hardware model, wiegand number, password, serial
 * port, speed and connection details. Each public operation then passes that same object to one
 * xLink call and turns a failing result code into an InputParameterValidationException. Settings
 * are fixed at construction, so later calls all use the same retry count, timeout and channel. A
 * method that needs a different parameter value changes the shared object only for the length of
 * its call and restores it afterwards.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Threading;

using ServiceShared.DeviceConcepts;

using SelleZo.ServiceShared;
using ServiceShared.ServiceLayerShared;

using Dalnoro.SharedConcepts;
using SelleZo.ServiceShared.AttendanceConcepts;
using DeviceInfo = ServiceShared.DeviceConcepts.DtoDeviceInfo;

using MD.PersianDateTime;


using xLink;
using xLink.NetTypes;

using Dalnoro.Common;
using PalizTiara.Api.Extensions;
using PalizTiara.Api;
using PalizTiara.Api.Commands;
using PalizTiara.Protocol.Payloads;
using PalizTiara.Api.Enums;
using PalizTiara.Protocol.Tiara;

using Machine = PalizTiara.Api.Machine;
using System.Collections.Concurrent;
using PalizDeviceManager.Common.Constants;
using PalizTiara.Api.Models.Events;

using ByteExtensions = Dalnoro.Common.ByteExtensions;
using IServiceAgent.Actions.Levels.ActionParameters;
using NServiceKit.Text;
using PalizTiara.Protocol.Connections;
using ServiceShared.BusinessExceptions;

using ErrorCodes = SelleZo.ServiceShared.BusinessExceptions.ErrorCodes;
#endregion

namespace SelleZo.Devices.Driver
{
    /// <summary>
    /// پرمیس خود سرویس پ
    /// </summary>
    public partial class DriverPwSelf : BaseDriver
    {
        private byte[] deviceVersion;
        private const int PasswordLength = 96;
        private const int DefaultTimeoutMs = 10000;
        private const int MaxTimeoutMs = 100000;
        private const int MaxBlockLength = 4000;
        private const int MaxPacketLength = 1650;
        private const byte DefaultFlags = 97;
        /// <summary>
        /// Shared by every operation and changed in place. Any temporary change must be undone
        /// before the method returns, or it carries over into later calls on this driver.
        /// </summary>
        private readonly xLink.NetTypes.LINK_PARAMS_TYPE linkParams;
        private xLinkClass link;
        private readonly string deviceFolder;
        private readonly string deviceAddress;
        private readonly int protocolId;
        private readonly string dataDirectory;
        private readonly string deviceKey;
        private int linkCode;
        /// <summary>
        /// Holds a timeout in milliseconds chosen in the constructor: the TCP/IP device timeout for
        /// PW7_TA108 and PW7_TA008, and the general device timeout for every other model.
        /// </summary>
        private int connectionState;
        private short recordCount;
        private DateTime? lastDateTime;
        private bool isConnected;



        /// <summary>
        /// سازنده 
        /// </summary>
        /// <param name="deviceInfo"></param>
        public DriverPwSelf(DeviceInfo deviceInfo)
            : base(deviceInfo)
        {
            // One xLink client per driver instance; every operation below goes through it.
            this.link = new xLinkClass();
            this.deviceFolder = LanguageHelper.GetTranslation(T.HrsDateFormat);
            this.deviceAddress = LanguageHelper.GetTranslation(T.HrsTimeFormat);
            this.dataDirectory = LanguageHelper.GetTranslation(T.HrsDateSeparator);
            this.deviceKey = string.Format(CultureInfo.CurrentCulture, "{0} {1}",
                LanguageHelper.GetTranslation(T.DateFormatForConsole), LanguageHelper.GetTranslation(T.HrsTimeFormat));
            // int.Parse with the invariant culture throws a FormatException when the translated
            // text is not an integer, so construction fails in that case.
            this.protocolId = int.Parse(LanguageHelper.GetTranslation(T.DateSeparatorType), CultureInfo.InvariantCulture);
            this.connectionState = (deviceInfo.HardwareModelType == DeviceRawInformationEnum.PW7_TA108
                                || deviceInfo.HardwareModelType == DeviceRawInformationEnum.PW7_TA008)
                ? SharedDefinitions.DefaultDeviceTimeoutForTrTCPIPInMs
                : SharedDefinitions.DefaultDeviceTimeoutInMs;

            // The explicit casts to byte and ushort keep only the low bits of out-of-range values
            // in an unchecked context. For example, a serial port number of 257 becomes comPort 1.
            linkParams = new LINK_PARAMS_TYPE
            {
                textFormat = 1, // حتما پیامها به صورت متنی )خوانا( موجود باشد
                viaF = 0, // در صورت مقدار دهی به این متغیر دیگر نیاز مند مقداردهی پارامترهای مربوط به اتصال نمی باشید
                ioAuto = 0, // فعال بودن ارسال خودکار پبام های ورود و خروجsظ
                sysId = 0,
                hwType = (byte)deviceInfo.HardwareModelType, // مدل دستگاه  
                maxRetry = (byte)10, //حداکثر تعداد تلاش برای ارسال پیام
                timeout = (ushort)2000, // حداکثر زمان انتظار بر حسب میلی ثانیه
                blkLen = 256, // حداکثر  طول بلاک دریافتی از دستگاه بر حسب بایت
                dateType = 1, // نوع تاریخ ارسال شده از سوی دستگاه
                appendText = true, // رشته متنی تاریخ در مقدار دریافتی دستگاه الصاق شود
                saveInStructF = true, // مقدار بارگزاری شروع ماه و روز ها حفظ شود
                sysNo = (ushort)deviceInfo.DeviceWiegandNumber, // مقدار دهی شود DeviceWiegandNumber 
                clearPW = deviceInfo.PasswordEncoded, // مقدار دهی شود PasswordEncoded   
                comPort = (byte)deviceInfo.SerialPortNumber, // مقدار دهی شود SerialPort
                baudrate = (int)deviceInfo.ConnectionSpeed // کیفیت خطوط ارتباطی
            };
            // Only the channel type and, for LocalTcp, the endpoint fields depend on the
            // connection type. Gsm and unknown types set nothing here, so chType keeps whatever
            // value the object initializer gave it, and that initializer does not set it.
            var connType = deviceInfo.ConnectionType;
            switch (connType)
            {
                // TcpIp and WiFi both use channel type 3 and set no address or port in this
                // method.
                case ConnectionTypeEnumeration.TcpIp:
                    linkParams.chType = 3;
                    break;
                case ConnectionTypeEnumeration.WiFi:

                    linkParams.chType = 3;

                    break;
                case ConnectionTypeEnumeration.LocalTcp:

                    // LocalTcp uses channel type 0 and is the only case that fills the device IP
                    // and ports.
                    linkParams.chType = 0; //TCPIP

                    linkParams.pwIP = deviceInfo.TcpIpAddress;
                    // The local port is fixed at 5001 whatever the device info says.
                    linkParams.pcPort = 5001;
                    // Falls back to 5700 when no port is configured. A null TcpIpPort gives 5700,
                    // and a configured 4370 is used as is after the ushort cast.
                    linkParams.pwPort = (ushort)(deviceInfo.TcpIpPort.HasValue == false
                        ? 5700
                        : deviceInfo.TcpIpPort.Value);

                    break;
                case ConnectionTypeEnumeration.Gsm:

                    break;
                default:
                    break;
            }

        }

        #region Miscellaneous

        /// <summary>
        /// ست کردن تاریخ و زمان
        /// </summary>
        /// <param name="now"></param>
        /// <returns></returns>
        public override bool SetDateTime(DateTime now)
        {
            //به خاطر اشباع نشدن حافظه
            Thread.Sleep(96);

            // The device is set from linkParams alone; the call's only argument is the shared
            // parameter object.
            var result = link.SetTime(linkParams);
            // Only a positive code counts as failure here; zero and negative results both return
            // true.
            if (result > 0)
            {
                throw new InputParameterValidationException(result, ServiceShared.BusinessExceptions.ErrorCodes.FingerPrint.ResultCodeReturnedByDevice);
            }
            return true;
        }
               
        /// <summary>
        /// تغییر رمز دستگاه
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public override bool ChangeDevicePassword(string key)
        {
            // hwType holds the byte cast of HardwareModelType made in the constructor, so it is
            // matched against the same enum values cast to int.
            switch (linkParams.hwType)
            {
                case (int)DeviceRawInformationEnum.PW7_700:
                case (int)DeviceRawInformationEnum.PW7_STN:
                case (int)DeviceRawInformationEnum.PW7_001:
                case (int)DeviceRawInformationEnum.PW7_TA008:
                case (int)DeviceRawInformationEnum.PW7_TA108:
                case (int)DeviceRawInformationEnum.PW7_032:
                    {
                        // Both bounds are inclusive: 6 and 19 characters pass, while 5 or 20 throw
                        // before the device is contacted.
                        if (key.Length < 6 || key.Length > 19)
                            throw new OperationResultStatusException(OperationResultStatus.NewPassWordIsInvalidItShouldBeBetweenSixAndNineteenCharactor);
                        var result = link.ChangeDevPW(linkParams, key);
                        if (result > 0)
                        {
                            throw new InputParameterValidationException(result, ServiceShared.BusinessExceptions.ErrorCodes.FingerPrint.ResultCodeReturnedByDevice);
                        }
                        break;
                    }
                // Models outside the listed six throw before the key is read, so the length rule
                // never applies to them.
                default:
                    throw new OperationResultStatusException(OperationResultStatus.ChangingPasswordIsNotSupported);
            }
            return true;
        }
        #endregion

        /// <summary>
        /// ارسال پیام دکمه ها به دستگاه
        /// </summary>
        /// <param name="functionKeys"></param>
        public override void SendFunctionKey(List<DtoDeviceFunctionKey> functionKeys)
        {
            // Null or empty input returns early, so SetKeyCards is not called at all and nothing
            // is sent to the device.
            if (functionKeys.IsCollectionNullOrEmpty())
            {
                return;
            }
            // The table sent to the device always has 20 slots. Slots 0 to 17 map to Key01 to
            // Key18, while slots 18 and 19 fall to the default branch and are always sent as zero.
            KEY_CARD_TYPE[] keyCards = new KEY_CARD_TYPE[20];
            for (int index = 0; index < keyCards.Length; index++)
            {
                DtoDeviceFunctionKey functionKey = null;
                switch (index)
                {
                    case 0:
                        // FirstOrDefault means that when several entries share a key id, only the
                        // first one in the list is used.
                        functionKey = functionKeys.FirstOrDefault(f => f.DeviceFunctionKeyId == DeviceFunctionKeyDefinitions.Key01);
                        break;
                    case 1:
                        functionKey = functionKeys.FirstOrDefault(f => f.DeviceFunctionKeyId == DeviceFunctionKeyDefinitions.Key02);
                        break;
                    case 2:
                        functionKey = functionKeys.FirstOrDefault(f => f.DeviceFunctionKeyId == DeviceFunctionKeyDefinitions.Key03);
                        break;
                    case 3:
                        functionKey = functionKeys.FirstOrDefault(f => f.DeviceFunctionKeyId == DeviceFunctionKeyDefinitions.Key04);
                        break;
                    case 4:
                        functionKey = functionKeys.FirstOrDefault(f => f.DeviceFunctionKeyId == DeviceFunctionKeyDefinitions.Key05);
                        break;
                    case 5:
                        functionKey = functionKeys.FirstOrDefault(f => f.DeviceFunctionKeyId == DeviceFunctionKeyDefinitions.Key06);
                        break;
                    case 6:
                        functionKey = functionKeys.FirstOrDefault(f => f.DeviceFunctionKeyId == DeviceFunctionKeyDefinitions.Key07);
                        break;
                    case 7:
                        functionKey = functionKeys.FirstOrDefault(f => f.DeviceFunctionKeyId == DeviceFunctionKeyDefinitions.Key08);
                        break;
                    case 8:
                        functionKey = functionKeys.FirstOrDefault(f => f.DeviceFunctionKeyId == DeviceFunctionKeyDefinitions.Key09);
                        break;
                    case 9:
                        functionKey = functionKeys.FirstOrDefault(f => f.DeviceFunctionKeyId == DeviceFunctionKeyDefinitions.Key10);
                        break;
                    case 10:
                        functionKey = functionKeys.FirstOrDefault(f => f.DeviceFunctionKeyId == DeviceFunctionKeyDefinitions.Key11);
                        break;
                    case 11:
                        functionKey = functionKeys.FirstOrDefault(f => f.DeviceFunctionKeyId == DeviceFunctionKeyDefinitions.Key12);
                        break;
                    case 12:
                        functionKey = functionKeys.FirstOrDefault(f => f.DeviceFunctionKeyId == DeviceFunctionKeyDefinitions.Key13);
                        break;
                    case 13:
                        functionKey = functionKeys.FirstOrDefault(f => f.DeviceFunctionKeyId == DeviceFunctionKeyDefinitions.Key14);
                        break;
                    case 14:
                        functionKey = functionKeys.FirstOrDefault(f => f.DeviceFunctionKeyId == DeviceFunctionKeyDefinitions.Key15);
                        break;
                    case 15:
                        functionKey = functionKeys.FirstOrDefault(f => f.DeviceFunctionKeyId == DeviceFunctionKeyDefinitions.Key16);
                        break;
                    case 16:
                        functionKey = functionKeys.FirstOrDefault(f => f.DeviceFunctionKeyId == DeviceFunctionKeyDefinitions.Key17);
                        break;
                    case 17:
                        functionKey = functionKeys.FirstOrDefault(f => f.DeviceFunctionKeyId == DeviceFunctionKeyDefinitions.Key18);
                        break;
                    default:
                        break;
                }

                // Every one of the 20 slots is written on each call, so a key missing from the
                // input is sent as card 0 with flags 0 rather than being skipped.
                if (functionKey != null)
                {
                    // FingerPrintKeyId is cast to uint and LogTypesWhenKeyPressed to byte. In an
                    // unchecked context this keeps only the low bits of larger values.
                    keyCards[index].card = (uint)functionKey.FingerPrintKeyId;
                    keyCards[index].flags = (byte)functionKey.LogTypesWhenKeyPressed;
                }
                else
                {
                    keyCards[index].card = 0;
                    keyCards[index].flags = 0;
                }
            }

            // ToArray passes a copy of the local table; the device result is checked the same way
            // as in the other operations.
            var result = link.SetKeyCards(linkParams, keyCards.ToArray());
            if (result > 0)
            {
                throw new InputParameterValidationException(result, ServiceShared.BusinessExceptions.ErrorCodes.FingerPrint.ResultCodeReturnedByDevice);
            }
        }

        /// <summary>
        /// ست کردن ساعت جلو برنده دستگاه
        /// </summary>
        /// <param name="monthToIncrease"></param>
        /// <param name="dayToIncrease"></param>
        /// <param name="monthToDecrease"></param>
        /// <param name="dayToDecrease"></param>
        public override void SetForwardAndBackwardClock(byte monthToIncrease, byte dayToIncrease, byte monthToDecrease, byte dayToDecrease)
        {
            // The current date type is saved because linkParams is shared by all operations. The
            // finally block puts it back even when the device call throws.
            var originalDateType = linkParams.dateType;
            try
            {
                linkParams.dateType = 1; //MiladiDay
                // The daylight months and days are passed as given, with no range check here, and
                // the last argument is always 0.
                var result = link.SetDayLightTimes(linkParams, monthToIncrease, dayToIncrease, monthToDecrease, dayToDecrease, 0);
                // Unlike SetDateTime, ChangeDevicePassword and SendFunctionKey, any nonzero result
                // throws here, including a negative one.
                if (result != 0)
                {
                    throw new InputParameterValidationException(result, ServiceShared.BusinessExceptions.ErrorCodes.FingerPrint.ResultCodeReturnedByDevice);
                }
            }
            finally
            {
                // Restores the value that other operations expect to find in the shared
                // parameters.
                linkParams.dateType = originalDateType;
            }
        }
    }
}
