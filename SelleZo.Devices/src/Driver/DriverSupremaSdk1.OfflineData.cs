/*
 * Reads attendance logs from the device into one unmanaged buffer through the UFS calls, then
 * turns the raw records into DtoDeviceAttendanceRecord objects. GetOfflineData gets the log count,
 * allocates room for that many records of the chosen layout (basic or extended), and pulls records
 * in portions until a short portion ends the loop. It then parses each record, skips those with an
 * unwanted event type or a userID below 2, and frees the buffer. Two ConvertSupremaVerifyStyle
 * overloads translate between device verify styles and ClockVerifyModeEnumeration, and
 * GetReversedData slices one 1536-byte block out of a template array.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using SelleZo.Devices;
using SelleZo.Devices.Driver;
using SelleZo.ServiceShared;
using ServiceShared.DeviceConcepts;
using ServiceShared.ServiceLayerShared;
using ServiceShared;
using SelleZo.Add;
using ServiceShared.DeviceConcepts.Superma;
using ServiceShared.DeviceConcepts.Superma.v1_8;
using Dalnoro.SharedConcepts;


namespace SelleZo.Devices.Driver
{
    public sealed partial class DriverSupremaSdk1 : BaseDriver
    {

        #region private methods

        /// <summary>
        /// Returns records between leftTime and rightTime, with a missing leftTime meaning the last
        /// 24 hours; the list can be shorter than the number of records read because filtered
        /// records are skipped.
        /// </summary>
        private List<DtoDeviceAttendanceRecord> GetOfflineData(DateTime? leftTime, DateTime? rightTime, bool useExtendedLog)
        {
            if (leftTime == null)
            {
                // For example, if the UTC time is 10:00 today, the lower bound becomes 10:00
                // yesterday.
                var leftBase = EosContext.GetUtcTime();
                leftTime = leftBase.AddHours(-24);
            }

            int logCount = default(int);
            // logCount sets the buffer size below, so the size check must come before the
            // allocation.
            int hResult = UFS.UFS_GetAttLogCount(deviceHandle, ref logCount);
            if (hResult != 0)
                throw CreateExceptionFromError(hResult, DevName, DevicePath, "Cannot read log count");

            var records = new List<DtoDeviceAttendanceRecord>();
            // The buffer holds logCount records of the layout picked by useExtendedLog, and every
            // offset computed later uses the same layout size.
            IntPtr pinData = Marshal.AllocHGlobal(logCount * Marshal.SizeOf(useExtendedLog ? typeof(BSSDK.BSLogRecordEx) : typeof(BSSDK.BSLogRecord)));

            int readCount = 0;
            int getCount = 0;

            // param is the portion length that keeps the read loop going: 1 when DeviceType is 0,
            // otherwise 2.
            int param = DeviceType == 0 ? 1 : 2;

            var startFilter = UFS.GetUfsTime(leftTime.Value);
            // With no rightTime, the all-ones 32-bit value is passed in place of an end time.
            var endFilter = rightTime == null ? 0xFFFFFFFF : UFS.GetUfsTime(rightTime.Value);

            IntPtr pData = default(IntPtr);
            do
            {
                // Each portion is written right after the records already read; with record size S
                // and getCount 2, pData is pinData + 2S.
                pData = new IntPtr((Int64)pinData + getCount *
                    Marshal.SizeOf(useExtendedLog ? typeof(BSSDK.BSLogRecordEx) : typeof(BSSDK.BSLogRecord)));

                // The first pass calls a ReadAttLogPortion variant and later passes call the
                // ContinueReadAttLogPortion variants, each with the same filters; readCount is set
                // by ref to the number of records in this portion.
                int logResult = 0 == getCount ? !useExtendedLog ? UFS.UFS_ReadAttLogPortion(deviceHandle, startFilter, endFilter,
                    ref readCount, pData) : UFS.UFS_ReadAttLogPortion_Ex(deviceHandle, startFilter, endFilter,
                    ref readCount, pData) : !useExtendedLog ? UFS.UFS_ContinueReadAttLogPortion(deviceHandle, startFilter, endFilter,
                    ref readCount, pData) : UFS.UFS_ContinueReadAttLogPortion_Ex(deviceHandle, startFilter, endFilter,
                    ref readCount, pData);
                
                if (logResult != 0)
                {
                    // The buffer is freed before throwing so a failed read does not keep the
                    // allocation.
                    Marshal.FreeHGlobal(pinData);
                    throw CreateExceptionFromError(logResult, DevName, DevicePath, "Cannot read log records ");
                }
                // The loop keeps reading only while a portion is exactly param long; for example,
                // with param 2 and portions of 2, 2 and 1, getCount ends at 5.
                getCount += readCount;
            } while (readCount == param);

            for (int i = 0; i < getCount; i += 1)
            {
                var record = new DtoDeviceAttendanceRecord();

                record.DeviceNumber = Id;
                record.DeviceStringSerial = DeviceStringSerial;

                // Every record gets the manual record type, and both DeviceNumber and DeviceId get
                // the driver's Id.
                record.RecordType = DtoDeviceAttendanceRecord.ManualRecordType;
                record.DeviceId = Id;

                DateTime RegTime;
                if (useExtendedLog)
                {
                    // The record is read at offset i times the extended record size, which matches
                    // the layout used when the buffer was filled.
                    var recordEx = (BSSDK.BSLogRecordEx)Marshal.PtrToStructure(new IntPtr((long)pinData + i * Marshal.SizeOf(typeof(BSSDK.BSLogRecordEx))), typeof(BSSDK.BSLogRecordEx));
                    if (recordEx.eventType != 1)
                        continue;

                    if (recordEx.userID < 2)
                        continue;

                    // The raw eventTime is decoded by UFS.GetDateTime against a base of 2000-01-01
                    // midnight.
                    DateTime temp = new DateTime(2000, 1, 1, 0, 0, 0);
                    RegTime = UFS.GetDateTime(ref temp, recordEx.eventTime);

                    record.UserId = recordEx.userID;
                    record.UserEvent = recordEx.tnaEvent;
                    // subEvent is cast to the device verify style and mapped by the first
                    // ConvertSupremaVerifyStyle overload.
                    record.ClockVerifyMode = ConvertSupremaVerifyStyle((DalnoroDefinitions.SupremaVerifyStyleEnum)recordEx.subEvent);

                }
                else
                {
                    // The basic layout keeps a different event type than the extended one, but the
                    // userID filter and the time decoding are the same.
                    var recordEx = (BSSDK.BSLogRecord)Marshal.PtrToStructure(new IntPtr((long)pinData + i * Marshal.SizeOf(typeof(BSSDK.BSLogRecord))), typeof(BSSDK.BSLogRecord));
                    if (recordEx.eventType != 22)
                        continue;

                    if (recordEx.userID < 2)
                        continue;

                    DateTime temp = new DateTime(2000, 1, 1, 0, 0, 0);
                    RegTime = UFS.GetDateTime(ref temp, recordEx.eventTime);

                    record.UserId = recordEx.userID;
                    record.UserEvent = recordEx.tnaEvent;
                    record.ClockVerifyMode = ConvertSupremaVerifyStyle((DalnoroDefinitions.SupremaVerifyStyleEnum)recordEx.subEvent);
                }

                record.DeviceTime = RegTime;
                records.Add(record);
            }

            // Freed only after parsing, because PtrToStructure reads directly from this buffer.
            Marshal.FreeHGlobal(pinData);
            return records;
        }

        /// <summary>
        /// Several device styles share one mode, so a round trip is not exact; for example, MsFace
        /// maps to FingerPrint, which maps back to BsCsFp. Any unlisted style gives NotRegistered.
        /// </summary>
        private static DalnoroDefinitions.ClockVerifyModeEnumeration ConvertSupremaVerifyStyle(DalnoroDefinitions.SupremaVerifyStyleEnum verify)
        {
            switch (verify)
            {
                case DalnoroDefinitions.SupremaVerifyStyleEnum.BsCsFp:
                case DalnoroDefinitions.SupremaVerifyStyleEnum.MsFace:
                    return DalnoroDefinitions.ClockVerifyModeEnumeration.FingerPrint;
                case DalnoroDefinitions.SupremaVerifyStyleEnum.BsCsPin:
                    return DalnoroDefinitions.ClockVerifyModeEnumeration.Password;
                case DalnoroDefinitions.SupremaVerifyStyleEnum.BsCsFpPin:
                    return DalnoroDefinitions.ClockVerifyModeEnumeration.FingerprintAndPassword;
                case DalnoroDefinitions.SupremaVerifyStyleEnum.BsCsFpPinOrPin:
                    return DalnoroDefinitions.ClockVerifyModeEnumeration.FingerprintOrPassword;
                case DalnoroDefinitions.SupremaVerifyStyleEnum.BsCsRf:
                    return DalnoroDefinitions.ClockVerifyModeEnumeration.RFID;
                case DalnoroDefinitions.SupremaVerifyStyleEnum.BsCsRfOrFp:
                case DalnoroDefinitions.SupremaVerifyStyleEnum.MsFaceOrCard:
                    return DalnoroDefinitions.ClockVerifyModeEnumeration.FingerprintOrRFID;
                case DalnoroDefinitions.SupremaVerifyStyleEnum.BsCsRfPin:
                case DalnoroDefinitions.SupremaVerifyStyleEnum.MsCardAndFace:
                    return DalnoroDefinitions.ClockVerifyModeEnumeration.RFIDAndFingerprint;
                case DalnoroDefinitions.SupremaVerifyStyleEnum.BsCsRfFpPin:
                    return DalnoroDefinitions.ClockVerifyModeEnumeration.RFIDAndFingerprintAndPassword;
                case DalnoroDefinitions.SupremaVerifyStyleEnum.BsCsRfPinOrRfFp:
                case DalnoroDefinitions.SupremaVerifyStyleEnum.MsCardOrFace:
                    return DalnoroDefinitions.ClockVerifyModeEnumeration.RFIDAndFingerprintOrPassword;
                default:
                    return DalnoroDefinitions.ClockVerifyModeEnumeration.NotRegistered;
            }
        }

        /// <summary>
        /// MultipleEntry maps like FingerPrint, and RFIDAndPassword shares BsCsRfFpPin with
        /// RFIDAndFingerprintAndPassword. Unlisted modes return 0 cast to the style enum.
        /// </summary>
        private static DalnoroDefinitions.SupremaVerifyStyleEnum ConvertSupremaVerifyStyle(DalnoroDefinitions.ClockVerifyModeEnumeration verify)
        {
            switch (verify)
            {
                case DalnoroDefinitions.ClockVerifyModeEnumeration.FingerPrint:
                case DalnoroDefinitions.ClockVerifyModeEnumeration.MultipleEntry:
                    return DalnoroDefinitions.SupremaVerifyStyleEnum.BsCsFp;
                case DalnoroDefinitions.ClockVerifyModeEnumeration.Password:
                    return DalnoroDefinitions.SupremaVerifyStyleEnum.BsCsPin;
                case DalnoroDefinitions.ClockVerifyModeEnumeration.FingerprintAndPassword:
                    return DalnoroDefinitions.SupremaVerifyStyleEnum.BsCsFpPin;
                case DalnoroDefinitions.ClockVerifyModeEnumeration.FingerprintOrPassword:
                    return DalnoroDefinitions.SupremaVerifyStyleEnum.BsCsFpPinOrPin;
                case DalnoroDefinitions.ClockVerifyModeEnumeration.RFID:
                    return DalnoroDefinitions.SupremaVerifyStyleEnum.BsCsRf;
                case DalnoroDefinitions.ClockVerifyModeEnumeration.FingerprintOrRFID:
                    return DalnoroDefinitions.SupremaVerifyStyleEnum.BsCsRfOrFp;
                case DalnoroDefinitions.ClockVerifyModeEnumeration.RFIDAndFingerprint:
                    return DalnoroDefinitions.SupremaVerifyStyleEnum.BsCsRfPin;
                case DalnoroDefinitions.ClockVerifyModeEnumeration.RFIDAndPassword:
                case DalnoroDefinitions.ClockVerifyModeEnumeration.RFIDAndFingerprintAndPassword:
                    return DalnoroDefinitions.SupremaVerifyStyleEnum.BsCsRfFpPin;
                case DalnoroDefinitions.ClockVerifyModeEnumeration.RFIDAndFingerprintOrPassword:
                    return DalnoroDefinitions.SupremaVerifyStyleEnum.BsCsRfPinOrRfFp;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Position 0 gives bytes 0 to 1535 and position 1 gives bytes 1536 to 3071; any other
        /// position gives null. A shorter array gives a shorter or empty result, because Take and
        /// Skip stop at the end.
        /// </summary>
        private static byte[] GetReversedData(int templatePosition, byte[] templateData)
        {
            if (templatePosition == 0)
                return templateData.ToList().Take(1536).ToArray();

            if (templatePosition == 1)
                return templateData.ToList().Skip(1536).Take(1536).ToArray();

            return null;
        }

        #endregion


    }
}
