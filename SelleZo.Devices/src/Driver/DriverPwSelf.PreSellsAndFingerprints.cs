/*
 * Sends meal pre-sell lists, passwords and fingerprint templates to a device through the shared
 * `link` and `linkParams`, and turns device in/out records into attendance DTOs. Pre-sells are
 * written as one text file in a `misc` folder under `dataDirectory`, and that folder is then
 * uploaded. Attendance mapping builds Gregorian and Persian dates, with special handling for
 * records stamped at hour and minute zero or at a resource-configured hour. Results from the link
 * calls that are above zero or above `ACK_OK` are raised as `InputParameterValidationException`
 * carrying the device serial and name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.SelfDto;
using SelleZo.Devices.Domain.Services;
using SelleZo.Devices.Driver.Services;
using SelleZo.Domain;
using SelleZo.ServiceShared;
using MD.PersianDateTime;
using ServiceShared.DeviceConcepts;
using ServiceShared.ServiceLayerShared;
using Singletons;
using xLink;
using xLink.NetTypes;
using TABLE_INFO = System.UInt32;
using Tiara = PalizTiara.Api;
using TIARA_RESULT = System.Int16;

namespace SelleZo.Devices.Driver
{
    public partial class DriverPwSelf : BaseDriver
    {
        /// <summary>
        /// Throws unless `connectionState` is 4300 and at least 20 records are supplied. Each
        /// record becomes fixed-width fields, and records are joined with no separator; for example
        /// Food1=42, SellType=1, Food2=7, FoodCode=12, FoodCheese=3 gives "0000000042 1 007 0012
        /// 0003".
        /// </summary>
        public override bool SendPreSells(DtoDeviceInfo deviceInfo, List<DtoDeviceSelfPreSell> preSells, byte id, byte vadeNo)
        {
            if (connectionState != 4300)
                throw new InputParameterValidationException(OperationResultStatus.NotImplemented);
            if (preSells.Count < 20)
                throw new InputParameterValidationException(OperationResultStatus.Undefined);

            var str1 = new StringBuilder();
            foreach (var preSell in preSells)
                str1.AppendFormat("{0:D10} {1:D1} {2:D3} {3:D4} {4:D4}", preSell.Food1,
                    (byte)preSell.SellType, preSell.Food2, preSell.FoodCode, preSell.FoodCheese);

            // The path is built by string concatenation, so `dataDirectory` must already end with
            // a separator.
            var settingsDir = dataDirectory + @"misc\";
            if (!Directory.Exists(settingsDir))
                Directory.CreateDirectory(settingsDir);
            var strPath = Path.Combine(settingsDir, "presell.txt");
            if (File.Exists(strPath))
                File.Delete(strPath);
            File.WriteAllText(strPath, str1.ToString());
            if (!File.Exists(strPath))
                throw new InputParameterValidationException(OperationResultStatus
                    .Undefined, "File presell.txt not Found.");
            DateTime wdate = DateTime.Now;
            // The folder is passed rather than the file path, with the current local month as the
            // last argument.
            short result = link.uploadPfoodL(linkParams, settingsDir, id, vadeNo, (byte)wdate.Month);
            // Only a positive result counts as failure; zero or a negative value falls through to
            // `true`.
            if (result > 0)
                throw new InputParameterValidationException(result,
                    DeviceInfo.SerialNumber, DeviceInfo.DeviceName, "");
            return true;
        }

        /// <summary>
        /// The record's sequence number is the last read number plus one. Device info fields are
        /// copied from `DeviceInfo`, not from the record.
        /// </summary>
        private DtoSelfDeviceAttendanceRecord MapAttendanceRecord(IN_OUT_RECORD_TYPE rec, int LastReadedRecordSeqNo)
        {
            DtoSelfDeviceAttendanceRecord ev = new DtoSelfDeviceAttendanceRecord();
            ev.DEVICE_LogicalName = LastReadedRecordSeqNo + 1;
            ev.EverySinceLastLogon = rec.cardNo;
            ev.devicepercode = rec.flags.DecodeFlagsBuffer();
            ev.ActionState = rec.ioType;
            ev.DEVICES_Desc = DeviceInfo.Description;
            ev.DEVICE_Serial = DeviceInfo.SerialNumber;
            ev.DEVICE_LocationAddr = DeviceInfo.NetworkAddress;
            ev.desert1 = rec.desert1;
            ev.desert2 = rec.desert2;
            ev.desert3 = rec.desert3;
            ev.desert4 = rec.desert4;
            ev.desert5 = rec.desert5;
            ev.ticketsn = rec.ticket_snr;
            ev.foodCode = rec.foodCode;
            ev.foodNos = rec.foodNos;
            ev.vadeNo = rec.vadeNo;
            ev.restNo = rec.restNo;
            ev.almosana = rec.almosana;
            if (rec.hh == 0 && rec.mn == 0)
            {
                // Hour and minute are both zero: the record's own time is kept, the Persian date
                // is shifted by a resource-configured number of days, and `Time` comes from a
                // resource value.
                ev.DATETIME = new DateTime(rec.xDate.y, rec.xDate.m, rec.xDate.d,
                    rec.hh, rec.mn, rec.ss);
                PersianDateTime pd = new PersianDateTime(ev.DATETIME);
                pd = pd.AddDays(ResourceReader.ReadInt32(4356));
                ev.PersianDATE = pd.ToShortDateString();
                ev.Time = ResourceReader.ReadInt32(4360);
            }
            else if (rec.hh == ResourceReader.ReadInt32(4364) && rec.mn == 0)
            {
                // Hour equals a resource value and minute is zero: hour, minute and second are
                // replaced by resource values and the Persian date is not shifted. In every
                // branch, invalid date parts make the `DateTime` constructor throw.
                ev.DATETIME = new DateTime(rec.xDate.y, rec.xDate.m, rec.xDate.d,
                    ResourceReader.ReadInt32(4368), ResourceReader.ReadInt32(4372), ResourceReader.ReadInt32(4376));
                PersianDateTime pd = new PersianDateTime(ev.DATETIME);
                ev.PersianDATE = pd.ToShortDateString();
                ev.Time = ResourceReader.ReadInt32(4380);
            }
            else
            {
                ev.DATETIME = new DateTime(rec.xDate.y, rec.xDate.m, rec.xDate.d,
                    rec.hh, rec.mn, rec.ss);
                PersianDateTime pd = new PersianDateTime(ev.DATETIME);
                ev.PersianDATE = pd.ToShortDateString();
                // In all other cases `Time` is formatted from the real record time.
                ev.Time = FormatTime.FormatNormalTime(pd);
            }
            return ev;
        }

        /// <summary>
        /// Creates the folder if it is missing, then deletes only its top-level files; subfolders
        /// are left in place.
        /// </summary>
        private static void DeleteFilesInDirectory(string folder)
        {
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            var files = Directory.GetFiles(folder);
            for (int i = 0; i < files.Count(); i++)
                File.Delete(files[i]);
        }

        private bool SendFingerprintBlock(string basicPw)
        {
            byte ack_status = (byte)ACK_STATUS_TYPE.ACK_ERROR_CONNECTION;
            byte ack_value = (byte)ACK_VALUE_TYPE.ACK_CONNECT;

            // The password is padded to a resource-defined length with a resource-defined
            // character, then encoded as ASCII.
            string paddedPw = (basicPw ?? string.Empty).PadRight(ResourceReader.ReadInt32(4400), (char)ResourceReader.ReadInt32(4404));
            byte[] baPwTemp = System.Text.Encoding.ASCII.GetBytes(paddedPw);
            // An empty password or this hardware type replaces the bytes with a 16-byte pattern
            // where only even indices are set. For example, when `linkCode` matches, the pattern
            // is 0x30,0,0x32,0,…,0x3E,0; otherwise it is 0x10,0,0x12,…,0x1E,0.
            if (string.IsNullOrEmpty(basicPw) || linkParams.hwType == (ushort)DEVICE_CODE_TYPE.DEVICE_CODE_TIARA_KART_A)
            {
                baPwTemp = new byte[0x10];
                if (linkCode == ResourceReader.ReadInt32(4416))
                {
                    for (int SettingsIndex = 0; SettingsIndex < 0x10; SettingsIndex += 2)
                    {
                        baPwTemp[SettingsIndex] = (byte)(0x30 + SettingsIndex);
                    }
                }
                else
                {
                    for (int SettingsIndex = 0; SettingsIndex < 0x10; SettingsIndex += 2)
                    {
                        baPwTemp[SettingsIndex] = (byte)(0x10 + SettingsIndex);
                    }
                }
            }
            TIARA_RESULT uploadPwSelf = link.uploadPwSelf(
                linkParams, baPwTemp, ref ack_status, ref ack_value, deviceVersion);

            // A result above `ACK_OK` throws, exactly `ACK_OK` returns `true`, and any lower value
            // returns `false`.
            if (uploadPwSelf > (byte)ACK_STATUS_TYPE.ACK_OK)
                throw new InputParameterValidationException(uploadPwSelf, DeviceInfo.SerialNumber, DeviceInfo.DeviceName, "");

            return uploadPwSelf == (byte)ACK_STATUS_TYPE.ACK_OK;
        }
        private bool SendUserFingerprints(DtoDeviceUserInfo userInfo)
        {
            // A null or empty finger list returns success without any upload.
            if (CollectionHelper.IsCollectionNullOrEmpty(userInfo.FingerData))
                return true;

            // The buffer holds, for each finger, the larger of its template length and the slot
            // size, with a minimum of 44 bytes.
            byte[] arg = new byte[Math.Max(44, userInfo.FingerData.Sum(f => Math.Max(f.Data.ToArray().Length, ResourceReader.ReadInt32(4496))))];
            int argIndex = 0;
            // Templates are packed in FingerId order and padded with spaces up to the slot size;
            // longer templates are kept whole and push later ones along. If the slot size were 10
            // with templates of 6 and 12 bytes, the buffer is 44 bytes, the first template fills
            // 0–9 (with 4 spaces) and the second fills 10–21.
            List<DtoDeviceFingerData> fingers = userInfo.FingerData.OrderBy(s => s.FingerId).ToList();
            foreach (var fingerId in fingers)
            {
                byte[] temp = fingerId.Data.ToArray();

                foreach (var t in temp)
                    arg[argIndex++] = t;

                for (int i = temp.Length; i < ResourceReader.ReadInt32(4496); ++i)
                    arg[argIndex++] = 0x20;
            }

            // `PerCode` must parse as a `long`, or a `FormatException` is thrown. The finger count
            // is cast to `byte`.
            TIARA_RESULT ack_result = link.uploadOneUser(linkParams, long.Parse(userInfo.PerCode), (byte)userInfo.FingerData.Count, arg, true);
            if (ack_result > (byte)ACK_STATUS_TYPE.ACK_OK)
                throw new InputParameterValidationException(ack_result, DeviceInfo.SerialNumber, DeviceInfo.DeviceName, "");

            return true;
        }
    }
}
