/*
 * Manages the link to the device and pushes settings or password changes to it. Connect reads the
 * device status once and caches its version, link code, system code, record count and clock;
 * TestConnection and GetRecordCount report those cached values. Settings travel as a tagged text
 * file written to a misc folder and pushed from there. Each device call passes the shared
 * linkParams, so the sysId change made in Connect affects all later calls.
 */
using Dalnoro.Common;
using Dalnoro.Common.ExtentionMethods;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using SelleZo.ServiceShared;
using MD.PersianDateTime;
using PalizTiara.Protocol.Definition.Enums;
using ServiceShared.DeviceConcepts;
using ServiceShared.Enums;
using ServiceShared.ServiceLayerShared;
using System;
using System.IO;
using System.Text;
using xLink;
using xLink.NetTypes;

namespace SelleZo.Devices.Driver
{
    public partial class DriverPwSelf : BaseDriver
    {
        /// <summary>
        /// Raw version bytes from the last successful status read; TestConnection joins them with
        /// dots.
        /// </summary>
        byte[] deviceVersion;
        private readonly LINK_PARAMS_TYPE linkParams = new LINK_PARAMS_TYPE();
        private xLinkClass link;
        readonly string dataDirectory;
        private int linkCode;

        /// <summary>
        /// System code from the status read; when it is 0, Connect changes linkParams.sysId for
        /// later calls.
        /// </summary>
        private int connectionState;

        /// <summary>
        /// Record count cached at connect time; GetRecordCount returns this value without asking
        /// the device again.
        /// </summary>
        private short recordCount;

        private DateTime? lastDateTime;

        public override bool Connect()
        {
            // Starts at the sentinel 9999. A result still equal to it is not treated as a failure;
            // only a returned code that is neither NoError nor 9999 is.
            PwErrorEnum errorEnum = (PwErrorEnum)9999;
            PW_STATUS_TYPE status = new PW_STATUS_TYPE();

            if (!ExecuteWrap(() =>
            {
                errorEnum = (PwErrorEnum)link.GetStatus(linkParams, out status);
            }, "GetStatus", this)
                || (errorEnum != PwErrorEnum.NoError && (int)errorEnum != 9999))
                return false;

            deviceVersion = status.ver;
            linkCode = status.link_code1;
            connectionState = status.sysCode;
            recordCount = (short)status.records;



            IsDeviceConnected = true;
            // The first status element plus 1800 gives the Persian year; the other five elements
            // fill the remaining date and time parts before conversion to a DateTime.
            lastDateTime = new PersianDateTime(1800 + status.dateTime[0], status.dateTime[1], status.dateTime[2], status.dateTime[3], status.dateTime[4], status.dateTime[5]).ToDateTime();


            if (connectionState == 0)
                linkParams.sysId = ((int)('a' + 1)).ToByte();

            return true;
        }

        public override void Disconnect()
        {
            IsDeviceConnected = false;
        }

        public override string GetInterfaceVersion()
        {
            string strVer = string.Empty;
            link.GetInterfaceVer(out strVer);
            return strVer;
        }

        public override DtoDeviceInfoTestLink TestConnection()
        {
            // A failed Connect marks the device disconnected, so the caller gets an empty DTO.
            if (!Connect())
                IsDeviceConnected = false;

            if (!IsDeviceConnected)
                return new DtoDeviceInfoTestLink();

            var deviceInfo = new DtoDeviceInfoTestLink();

            deviceInfo.IsDeviceConnected = IsDeviceConnected;
            // For example, bytes {1,2,3} with interface "4-5" give "1.2.3 | 4.5".
            deviceInfo.ver = string.Join(".", deviceVersion) + " | " + GetInterfaceVersion().Replace("-", ".");

            deviceInfo.sysCode = connectionState.ToByte().ConvertToBcd();
            deviceInfo.RecordCountOnDevice = recordCount;
            deviceInfo.dateTime = lastDateTime;

            return deviceInfo;
        }

        public override int GetRecordCount()
        {
            return recordCount;
        }

        #region Settings Methodes
        public override void ChangeCommunicationKey(string oldPassword, string newPassword)
        {

            // Link types other than serial or TCP skip the length check and the old-password step
            // and use ChangeSysPass.
            if (linkParams.hwType != DeviceSerialPort && linkParams.hwType != DeviceTcp)
            {
                ChangeSysPass(newPassword);
                return;
            }

            if (oldPassword.Length > 8 || newPassword.Length > 8)
                throw new InputParameterValidationException(OperationResultStatus.Rejected, "");


            SendFingerprintBlock(oldPassword);

            bool isDeviceEnable = IsDeviceEnable;

            // A short key is left-padded with zeros, so "123" becomes "00000123"; the rest of the
            // 128-byte buffer stays zero.
            string password = newPassword.PadLeft(8, '0');
            byte[] passwordArray = new byte[128];

            for (int i = 0; i < password.Length; i++)
            {
                passwordArray[i] = (byte)password[i];
            }

            // Only codes above rcSuccess count as failure and throw.
            short errorCode = link.SetPassword(linkParams, passwordArray, 0);

            if (errorCode > (short)ReturnCodes.rcSuccess)
            {
                throw new InputParameterValidationException(errorCode, linkParams.hwType.ToString(), m_DeviceName, "");
            }

            // Clears the cached link code once the device accepts the new password.
            linkCode = 0;
        }

        public override bool SetSettings(DtoDeviceSettings settings)
        {
            if (settings == null)
                throw new InputParameterValidationException(OperationResultStatus.Rejected, "");

            StringBuilder sb = new StringBuilder();

            // Each setting is a $TAG:value entry with no separator. D2 and D3 pad numbers, so a
            // FromNo of 5 becomes "05" and a PersonCode of 7 becomes "007".
            sb.Append($"$DLGHT:{settings.Login}");

            sb.Append($"$RSTNO:{settings.FromNo:D2}");

            sb.Append($"$RSTNM:{settings.FromName}");

            // Cuts the company name to at most 42 characters.
            sb.Append($"$CONAM:{settings.CompanyName.Substring(0, settings.CompanyName.Length > 42 ? 42 : settings.CompanyName.Length)}");

            sb.Append($"$PRNOK:{settings.ConfirmTicket}");
            sb.Append($"$TKRAR:{settings.RepeatTimes}");
            sb.Append($"$IRSYS:{settings.IsStartPluginAfterUpload}");
            sb.Append($"$PSDEF:{settings.DefaultPersonJob}");
            sb.Append($"$PSBAD:{settings.RequestPersonJobOnIllegalTicket}");
            sb.Append($"$PSEND:{settings.EndPersonJob}");
            sb.Append($"$PSNON:{settings.PersonCode:D3}");
            sb.Append($"$ALLOW:{settings.AllowBackMove}");
            sb.Append($"$TIKTS:{(short)settings.InputTicketType}");
            sb.Append($"$ENCOM:{settings.EnableCommunication}");
            sb.Append($"$NODEF:{settings.RequestPersonJobOnNormalTicket}");
            sb.Append($"$FULON:1");

            string pwIniPath = dataDirectory + @"misc\";
            if (!Directory.Exists(pwIniPath))
                Directory.CreateDirectory(pwIniPath);

            var iniFullPath = Path.Combine(pwIniPath, "pwx.txt");

            // Deleting first leaves only this call's text in the file, since AppendAllText would
            // otherwise add to old content.
            if (File.Exists(iniFullPath))
                File.Delete(iniFullPath);
            File.AppendAllText(iniFullPath, sb.ToString());

            if (!File.Exists(iniFullPath))
                throw new InputParameterValidationException(OperationResultStatus.Rejected
                    , "File pwx.txt not Found.");

            // Receives the folder path, not the file path, so pwx.txt must sit in that folder.
            short ret = link.PushSettingsFile(linkParams, pwIniPath);

            // rcNotProcessed is accepted along with success; any other code above rcSuccess
            // throws.
            if (ret > (short)ReturnCodes.rcSuccess && ret != (short)ReturnCodes.rcNotProcessed)
            {
                throw new InputParameterValidationException(ret, linkParams.hwType.ToString(), m_DeviceName, "");
            }

            DisconnectDeviceIfPossible();

            return true;
        }


        #endregion
    }
}
