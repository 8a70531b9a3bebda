/*
 * Pushes personnel profiles and photos to a PwSelf clock and reads back its user ids and
 * attendance records, all through the shared `link` object and `linkParams`. Profiles are written
 * as one text file, opers.txt, in a pers folder under dataDirectory, and that folder is then
 * handed to link.getFileJumpLine. Photos are sent only for users whose codes GetAllUserId reports
 * on the device. GetAllUserId merges ids from two device queries, each filling a buffer of
 * MaxBlockLength entries and writing back through recordCount how many it filled.
 */
using EosClocks;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using SelleZo.ServiceShared;
using MD.PersianDateTime;
using ServiceShared.DeviceConcepts;
using ServiceShared.ServiceLayerShared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using xLink;
using xLink.NetTypes;

namespace SelleZo.Devices.Driver
{
    public partial class DriverPwSelf : BaseDriver
    {
        /// <summary>
        /// Users marked DeleteOldBeforeSet are deleted first, then every user in userInfos is
        /// written, ordered by UserId, as one record in a single string. Delete results reach the
        /// returned list only when at least one of them failed, and then all of them are added,
        /// successes included.
        /// </summary>
        public override List<DtoDeviceEmployeeOperationResult> SetPoorPersonnelProfiles(List<DtoDeviceUserInfo> userInfos,
            bool isOverwrite)
        {
            var results = new List<DtoDeviceEmployeeOperationResult>();

            var usersToDeleteOldBeforeSet = userInfos.Where(n => n.DeviceEmployeeOperation == DeviceEmployeeOperation.DeleteOldBeforeSet).ToList();
            if (CollectionHelper.IsCollectionNotNullOrEmpty(usersToDeleteOldBeforeSet))
            {
                var deleteOldBeforSetResult = DeleteEmployees(usersToDeleteOldBeforeSet, (byte)CommunicationType.ClockInfoAndParameter);
                if (deleteOldBeforSetResult.Any(n => n.DeviceResultStatus == OperationResultStatus.Failure))
                {
                    results.AddRange(deleteOldBeforSetResult);
                }
            }

            var itemData = new StringBuilder();
            foreach (var userInfo in userInfos.OrderBy(n => n.UserId))
            {
                var verifyMode = (int)GetPwSelfDeviceVerifyMode(userInfo.VerifyMode);
                var persDate = new StringBuilder();
                // Each record opens with the codes between asterisks, e.g. PersonalCode 12 and
                // UserCode 5 give "*12-5*"; no separator is added between records, so the next one
                // starts right after the previous Name.
                persDate.AppendFormat("{0}", $"*{userInfo.PersonalCode}-{userInfo.UserCode}*");
                var isFingerTemplateExists = (byte)(int)userInfo.IsFin1TemplateExists;
                var isFaceTemplateExists = (byte)(int)userInfo.IsFace1TemplateExists;
                var access = byte.Parse(userInfo.Access.ToString());
                int startDateInt;
                var startDateToSetValue = userInfo.StartDateToSet;
                // An eight-digit StartDateToSet keeps its last six digits: 14020115 gives
                // "020115", parsed as 20115, which the D6 format below pads back to 020115.
                if (startDateToSetValue.ToString().Length == 8)
                {
                    startDateInt = int.Parse(userInfo.StartDateToSet.ToString().Substring(2, 6));
                }
                else
                {
                    // برای افرادی که تاریخ فعالسازی آن ها نال است و مدیر سیستم آن ها را روی تاریخ فعال بودن قرار نداده
                    var jalaliStartDateToSet = PersianDateTime.Now;
                    jalaliStartDateToSet = jalaliStartDateToSet.AddYears(-1400);
                    startDateInt = jalaliStartDateToSet.ToShortDateInt();
                }
                // Fields are fixed width and zero padded, e.g. verifyMode 7 becomes "007";
                // Password is parsed as an int, so a non-numeric password throws FormatException
                // and stops the whole batch before any file is written.
                persDate.Append($"{userInfo.LegacyCode:D10} {verifyMode:D3} {startDateInt:D6} {int.Parse(userInfo.Password):D5} " +
                                $"{isFingerTemplateExists:D3} {isFaceTemplateExists:D3} {access:D3} {0:D3} {0:D3} {0:D3} " +
                                $"{userInfo.Name:D3}");
                itemData.Append(persDate);
            }

            // dataDirectory is joined by plain concatenation, so it has to end with a path
            // separator for pers\ to land inside it.
            var directoryPath = dataDirectory + @"pers\";
            if (!Directory.Exists(directoryPath))
            {
                var directoryInfo = Directory.CreateDirectory(directoryPath);
            }

            const string fileName = "opers.txt";
            var filePath = directoryPath + fileName;
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }

            File.WriteAllText(filePath, itemData.ToString());
            if (!File.Exists(filePath))
            {
                var lex = new InputParameterValidationException(OperationResultStatus.Failure,
                    "File " + fileName + @" not Found.");
            }
            uint refe = 0;
            var s = string.Empty;
            var ret = link.getFileJumpLine(linkParams, directoryPath, ref refe, ref s);
            // A negative return is treated as the success path here: templates are then sent
            // through SendUserTemplates and only the delete failures collected above are returned.
            if (ret < 0)
            {
                SendUserTemplates(userInfos);
                return results;
            }
            // A non-negative code is translated once, with the last socket address and port, and
            // the same status is given to every user in userInfos, each tagged with
            // VerifyMode.FpPwCard whatever the user's own mode.
            var returnResult = ConvertPwSelfDeviceOperationResultStatusToSelleZoOperationResultStatus(ret,
                link.getLastLinkSocketIpaddress(this), link.getLastLinkSocketPort(this));
            results.AddRange(userInfos.Select(x => new DtoDeviceEmployeeOperationResult
            {
                DeviceEmployeeOperation = x.DeviceEmployeeOperation,
                DeviceResultStatus = returnResult,
                BaseDataTemplateIdentity = new DtoBaseDataTemplateIdentity
                {
                    VerifyMode = (int) VerifyMode.FpPwCard,
                    DeviceInfo = x.DeviceInfo,
                    UserInfo = new DtoDeviceUserInfo
                    {
                        UserCode = x.UserCode,
                        PersonalCode = x.PersonalCode,
                        UserId = x.UserId, 
                        Name = x.Name
                    }
                }
            }));
            return results;
        }

        /// <summary>
        /// The device's id list is fetched once and each template's UserCode is checked against it;
        /// Convert.ToUInt32 throws on a code that is not a valid unsigned number. A photo send that
        /// returns a negative code adds no result, so the list can be shorter than userInfos.
        /// </summary>
        public override List<DtoDeviceEmployeeOperationResult> SetUserPhoto(List<DtoBaseTemplate> userInfos)
        {
            var results = new List<DtoDeviceEmployeeOperationResult>();
            var deviceUsersUserCodes = GetAllUserId();
            foreach (var userInfo in userInfos)
            {
                if (deviceUsersUserCodes.Contains(Convert.ToUInt32(userInfo.UserCode)))
                {
                    var clockInfoAndParameterResult = SendTemplatePhoto(userInfo);
                    if (clockInfoAndParameterResult >= 0)
                    {
                        results.Add(new DtoDeviceEmployeeOperationResult
                        {
                            UserCode = Convert.ToUInt32(userInfo.UserCode),
                            DeviceResultStatus = ConvertPwSelfDeviceOperationResultStatusToSelleZoOperationResultStatus(
                            clockInfoAndParameterResult, link.getLastLinkSocketIpaddress(this), link.getLastLinkSocketPort(this))
                        });
                    }
                }
                else
                {
                    results.Add(new DtoDeviceEmployeeOperationResult
                    {
                        UserCode = Convert.ToUInt32(userInfo.UserCode),
                        DeviceResultStatus = OperationResultStatus.UserNotFoundInDevice
                    });
                }
            }
            return results;
        }

        public override List<uint> GetAllUserId()
        {
            var personalCodes = new List<uint>();

            // recordCount goes in as the buffer capacity and comes back as the number of entries
            // getLogListV filled; only that many are read below.
            var recordCount = (ushort)MaxBlockLength;
            var personalLogRecords = new uint[MaxBlockLength];
            var firstResult = link.getLogListV(linkParams, ref recordCount, ref personalLogRecords);

            for (var i = 0; i < recordCount; i += 1)
            {
                var personalCode = personalLogRecords[i];
                personalCodes.Add(personalCode);
            }

            // The pers folder is created if absent because the second query is given this path.
            var directoryPath = dataDirectory + @"pers\";
            if (!Directory.Exists(directoryPath))
            {
                var directoryInfo = Directory.CreateDirectory(directoryPath);
            }

            var fileRecords = new NetTypes.PERS_RECORD_TYPE[MaxBlockLength];
            // recordCount is set back to the buffer capacity, since the first call left it holding
            // the number of records it filled.
            recordCount = (ushort)MaxBlockLength;
            var secondResult = link.getAllPersonalLogSummeryResult(linkParams, directoryPath, ref recordCount, ref fileRecords);
            for (var i = 0; i < recordCount; i += 1)
            {
                var record = fileRecords[i];
                personalCodes.Add(record.id);
            }

            // The call throws only when both queries returned positive codes other than
            // Connection, reporting secondResult; in every other case whatever ids were gathered
            // are returned.
            if (secondResult > 0 && secondResult != (short)ExceptionType.Connection
                 && firstResult > 0 && firstResult != (short)ExceptionType.Connection)
            {
                throw new InputParameterValidationException(secondResult,
                    link.getLastLinkSocketIpaddress(this), link.getLastLinkSocketPort(this), "");
            }

            // Distinct removes ids that both queries reported, so each id appears once.
            return personalCodes.Distinct().ToList();
        }

        /// <summary>
        /// Builds one lite entry per device id, with only UserCode filled in.
        /// </summary>
        public override List<DtoDeviceUserLiteInfo> GetAllUserLiteInfos()
        {
            var allUserId = GetAllUserId();
            return allUserId.Select(n => new DtoDeviceUserLiteInfo { UserCode = n }).Distinct().ToList();
        }

        public override List<DtoSelfDeviceAttendanceRecord> GetSelfData()
        {
            var recordCount = (ushort)MaxBlockLength;
            var fileName = string.Empty;

            var records = new NetTypes.IN_OUT_RECORD_TYPE[MaxBlockLength];
            if (!Directory.Exists(deviceFolder))
            {
                var directoryInfo = Directory.CreateDirectory(deviceFolder);
            }

            // dateType is set on the shared linkParams, so the value stays for later calls made
            // with it.
            linkParams.dateType = 0;
            var result = this.link.getLogData(linkParams, deviceFolder, ref recordCount, ref fileName, ref records, 17, "12324.txt");
            if (recordCount == 0 && result > 0)
            {
                if (result == -127)
                {
                    return new List<DtoSelfDeviceAttendanceRecord>();
                }
                throw new InputParameterValidationException(result,
                    link.getLastLinkSocketIpaddress(this), link.getLastLinkSocketPort(this), "");
            }

            var attendanceRecords = new List<DtoSelfDeviceAttendanceRecord>();
            for (var i = 0; i < recordCount; i += 1)
            {
                var record = records[i];
                // Records with cardNo below 10 are skipped; the index i passed to
                // MapAttendanceRecord is the position in the buffer, so it still counts the
                // skipped records.
                if (record.cardNo < 10)
                {
                    continue;
                }

                attendanceRecords.Add(MapAttendanceRecord(record, i));
            }

            if (LoggingSystem.IsEventDebugEnable())
            {
                // The logged count is recordCount, which includes the skipped records, so it can
                // be larger than the list that follows it.
                LoggingSystem.LogData($"All Get Data From Pw Self Device Listed Below And Count Is {recordCount}", attendanceRecords);
            }

            return attendanceRecords;
        }
    }
}
