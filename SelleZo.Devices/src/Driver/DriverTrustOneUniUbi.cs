/*
 * Drives a TrustOne UniUbi time-attendance terminal over its HTTP API at the device IP and TCP
 * port, sending the communication password with most requests. Each operation opens a short-lived
 * WebApiConnection, calls one or more endpoints, and maps the TrustOneBaseReturnClass envelope
 * onto the BaseDriver DTOs. The operations cover attendance reads, user create, update and delete,
 * face and finger template upload and download, clock setting and device counters.
 * IsNewFirmwareModel changes how record dates are formatted and how face images are downloaded.
 * IsDeviceConnected is the only connection state: Connect sets it from a device/information probe,
 * and TestConnection needs it set first.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using SelleZo.ServiceShared;
using SelleZo.ServiceShared.Definitions;
using SelleZo.ServiceShared.Definitions.TrustOneUniUbi;
using SelleZo.ServiceShared.WebApiHelper;
using ServiceShared.DeviceConcepts;
using ServiceShared.ServiceLayerShared;
using DeviceUserInfo = ServiceShared.DeviceConcepts.DtoDeviceUserInfo;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace SelleZo.Devices.Driver
{
    public sealed partial class DriverTrustOneUniUbi : BaseDriver
    {
        private readonly string mAddress;

        /// <summary>
        /// GetData passes this as the validDays argument of GetDataByRangeDates; its value is 3.
        /// </summary>
        private const byte cTrustOneHeaderLength = 3;

        /// <summary>
        /// Set by Dispose so that a second Dispose call returns at once, instead of re-enabling the
        /// device, disconnecting and disposing the base again.
        /// </summary>
        private bool mIsDisposed;

        public DriverTrustOneUniUbi(DtoDeviceInfo deviceInfo) : base(deviceInfo)
        {
            mAddress = $"http://{DeviceInfo.Ip}:{DeviceInfo.TcpPort}/";
        }

        /// <summary>
        /// True for the four Uface models listed. These models get local-time record filters
        /// formatted under en-US and download face images through the download/image endpoint.
        /// Other models get UTC filters and download the feature path directly.
        /// </summary>
        private bool IsNewFirmwareModel
        {
            get
            {
                var deviceModel = DeviceInfo.ProductNumberEnumeration;
                return deviceModel == DalnoroDefinitions.ProductsEnumeration.TrustOneUface2
                       || deviceModel == DalnoroDefinitions.ProductsEnumeration.TrustOneUface3
                       || deviceModel == DalnoroDefinitions.ProductsEnumeration.TrustOneUface5
                       || deviceModel == DalnoroDefinitions.ProductsEnumeration.TrustOneUface7;
            }
        }

        /// <summary>
        /// Logs the start only when logging is enabled, then posts the new clock value to setTime
        /// as form fields rather than JSON.
        /// </summary>
        public override bool SetDateTime(DateTime dateTime)
        {
            if (LoggingSystem.LoggingEnabled)
            {
                LoggingSystem.Debug($"Start set time for device number {DeviceInfo.MachineNumber}", string.Empty);
            }

            // Multiplies by 1000 so the device receives milliseconds; TestConnection reverses this
            // by dividing deviceTime by 1000. A stamp of 1700000000 becomes "1700000000000",
            // printed with InvariantCulture so no culture-specific separators enter the value.
            var deviceDateTimeInTrustOneFormat = dateTime.ToUnixTimeStamp() * 1000d;
            var timeStamp = deviceDateTimeInTrustOneFormat.ToString(CultureInfo.InvariantCulture);
            // Holds the same values as the form below; only its timeStamp is read back into the
            // request.
            var trustOneDatetime = new TrustOneDateTime
            {
                pass = DeviceInfo.CommunicationPassword,
                timeStamp = timeStamp
            };

            using (var webApiConnection = new WebApiConnection(mAddress))
            {
                // The reply is reduced to IsSucceed, so any error reported by the device makes
                // this method return false.
                var requestUrlEncoded = new Dictionary<string, string>
                {
                    {"pass", DeviceInfo.CommunicationPassword},
                    {"timeStamp", trustOneDatetime.timeStamp},
                };
                return webApiConnection.PostAsUrlEncoded<TrustOneBaseReturnClass<String>>
                    ("setTime", requestUrlEncoded).IsSucceed;
            }
        }       

        /// <summary>
        /// Connecting is a single device/information probe. IsDeviceConnected stores whether it
        /// succeeded, and TestConnection and Dispose read that flag.
        /// </summary>
        public override bool Connect()
        {
            using WebApiConnection webApiConnection = new WebApiConnection(mAddress);
            IsDeviceConnected =
                 webApiConnection.Get<TrustOneBaseReturnClass<TrustOneDeviceInformation>>(
                    $"device/information?pass={DeviceInfo.CommunicationPassword}").IsSucceed;
            return IsDeviceConnected;
        }

        /// <summary>
        /// No socket is held between calls, so disconnecting only clears the flag.
        /// </summary>
        public override void Disconnect()
        {
            IsDeviceConnected = false;
        }

        /// <summary>
        /// Returns an empty DtoDeviceInfoTestLink without sending any request when Connect has not
        /// succeeded. Otherwise it sends two device/information requests: one through GetDeviceInfo
        /// here and another inside GetUserCount.
        /// </summary>
        public override DtoDeviceInfoTestLink TestConnection()
        {
            if (!IsDeviceConnected)
            {
                return new DtoDeviceInfoTestLink();
            }
            var deviceInformation = GetDeviceInfo();
            var dtoDeviceInfoTestLink = new DtoDeviceInfoTestLink() { IsConnected = IsDeviceConnected };

            // sysCode comes from the configured machine number, not from the device reply.
            dtoDeviceInfoTestLink.sysCode = DeviceInfo.MachineNumber.ToString();
            dtoDeviceInfoTestLink.userCount = (short)GetUserCount();
            // deviceTime arrives in milliseconds; integer division by 1000 gives seconds for
            // SecondsToDateTime, so "1700000000500" becomes 1700000000 and the remainder is
            // dropped.
            dtoDeviceInfoTestLink.dateTime = (Convert.ToInt64(deviceInformation.deviceTime) / 1000).SecondsToDateTime();
            dtoDeviceInfoTestLink.ver = deviceInformation.version;

            return dtoDeviceInfoTestLink;
        }

        /// <summary>
        /// Posts the old and new passwords as JSON to setPassWord. The reply is not inspected,
        /// nothing is returned, and DeviceInfo.CommunicationPassword is left as it was in this
        /// method.
        /// </summary>
        public override void ChangeCommunicationKey(string oldPassword, string newPassword)
        {
            var trustOneChangePassword = new TrustOneChangePassword();
            trustOneChangePassword.oldPass = oldPassword;
            trustOneChangePassword.newPass = newPassword;
            using var webApiConnection = new WebApiConnection(mAddress);
            var result = webApiConnection.PostAsJson<TrustOneBaseReturnClass<String>>("setPassWord", trustOneChangePassword);
        }

        public override List<DtoDeviceAttendanceRecord> GetData()
        {

            // Reads from the last stored read time, or from one month back when none is recorded,
            // up to the current moment.
            var startDate = DeviceInfo.LastReadTime ?? DateTime.Now.AddMonths(-1);
            var endDate = DateTime.Now;

            return GetDataByRangeDates(startDate, endDate, cTrustOneHeaderLength);
        }

        /// <summary>
        /// Builds a date-range query for newFindRecords and sends it in one request. A failed reply
        /// throws InputParameterValidationException; a successful reply is converted through
        /// GetDataAttendances.
        /// </summary>
        public override List<DtoDeviceAttendanceRecord> GetDataByRangeDates(DateTime startDate, DateTime endDate, byte validDays)
        {
            // Widens the range: the start moves back 3 days, and the end moves to 23:59:59 of its
            // own day, so an end at 10:15 still includes records up to the last second of that
            // day. Records read earlier can therefore be returned again.
            startDate = startDate.AddDays(-3);
            endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59);
            var attendances = new List<DtoDeviceAttendanceRecord>();
            using (var webApiConnection = new WebApiConnection(mAddress))
            {
                var startDateString = string.Empty;
                var endDateString = string.Empty;
                if (IsNewFirmwareModel)
                {
                    // Saves the thread's culture names so they can be restored after formatting.
                    var currentCultureName = CultureInfo.CurrentCulture.Name;
                    var currentUiCultureName = CultureInfo.CurrentUICulture.Name;

                    // The "yyyy-MM-dd HH:mm:ss" pattern takes its calendar and its ':' time
                    // separator from the current culture. Switching to en-US keeps Gregorian years
                    // and ':' even when the thread runs under a culture with another calendar or
                    // separator.
                    Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                    Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");

                    startDateString = string.Format("{0:yyyy-MM-dd HH:mm:ss}", startDate);
                    endDateString = string.Format("{0:yyyy-MM-dd HH:mm:ss}", endDate);

                    // Restores the saved cultures by name, so callers see their own culture again
                    // after the strings are built.
                    Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(currentCultureName);
                    Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(currentUiCultureName);
                }
                else
                {
                    // Older models receive the range in UTC, formatted under whatever culture the
                    // thread already has. ConvertTimeToUtc treats Local and Unspecified values as
                    // local time.
                    startDateString = string.Format("{0:yyyy-MM-dd HH:mm:ss}", TimeZoneInfo.ConvertTimeToUtc(startDate));
                    endDateString = string.Format("{0:yyyy-MM-dd HH:mm:ss}", TimeZoneInfo.ConvertTimeToUtc(endDate));
                }
                // Uri.EscapeUriString escapes the space inside each "date time" string, turning it
                // into %20, before the query is sent. The request asks for one page of length
                // 1000, with personId=-1.
                var requestUrl = Uri.EscapeUriString($"newFindRecords?pass={DeviceInfo.CommunicationPassword}&personId=-1&order=1&length=1000&startTime={startDateString}&endTime={endDateString}");
                var returnInfo = webApiConnection.Get<TrustOneBaseReturnClass<TrustOneAttendanceRecords>>(requestUrl);
                if (!returnInfo.IsSucceed)
                {
                    // Keeps the query only from "&personId" onward, so the exception message
                    // leaves out the pass parameter that comes before it.
                    var queryIndex = requestUrl.IndexOf("&personId", StringComparison.Ordinal);
                    var safeQuery = queryIndex < 0 ? string.Empty : requestUrl.Substring(queryIndex);
                    // ReturnCode is normalised by turning '_' into '-' before ToInt32, so a code
                    // written "_5" parses as -5. CreateVeryNormalException then maps that number
                    // together with the producer and product.
                    throw new InputParameterValidationException(
                        ExceptionUtilities.CreateVeryNormalException(returnInfo.ReturnCode.Replace('_', '-').ToInt32(), DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration),
                        $"Readout data from device and get error: {returnInfo.Message} the url is: {safeQuery}");
                }
                // A null Return or a null Items list counts as no records. GetDataAttendances is
                // lazy, so AddRange enumerates it here, while the connection is still open; the
                // conversion itself sends no request.
                attendances.AddRange(GetDataAttendances(returnInfo.Return?.Items ?? new List<TrustOneAttendance>())); // Selecting user attendance data
            }

            return attendances;
        }

        /// <summary>
        /// Reports success without contacting the device; this method deletes nothing.
        /// </summary>
        public override bool ClearData()
        {
            return true;
        }

        /// <summary>
        /// Posts person/delete as JSON with the user id as text, and returns true only when the
        /// device reports success.
        /// </summary>
        public override bool DeleteUserInfoByUserId(int userId)
        {

            var deviceCommunicationKey = new TrustOneDeleteUser();
            deviceCommunicationKey.pass = DeviceInfo.CommunicationPassword;
            deviceCommunicationKey.id = userId.ToString();
            using (var webApiConnection = new WebApiConnection(mAddress))
            {
                var result =
                    webApiConnection.PostAsJson<TrustOneBaseReturnClass<TrustOneDeleteUserResponse>>("person/delete",
                        deviceCommunicationKey);
                return result.IsSucceed;
            }
        }

        /// <summary>
        /// Uses the same person/delete endpoint as DeleteUserInfoByUserId, but with the id "-1".
        /// The person/find calls in this class pass that same -1 when they list users.
        /// </summary>
        public override bool ClearAllUserInfoByMachineNumber()
        {

            var mTrustOneDeleteUser = new TrustOneDeleteUser();
            mTrustOneDeleteUser.pass = DeviceInfo.CommunicationPassword;
            mTrustOneDeleteUser.id = "-1";

            using (var webApiConnection = new WebApiConnection(mAddress))
            {
                var result =
                    webApiConnection.PostAsJson<TrustOneBaseReturnClass<string>>("person/delete",
                        mTrustOneDeleteUser);
                return result.IsSucceed;
            }
        }

        /// <summary>
        /// Looks the user up with person/find and converts the first match with templates included.
        /// When there is no match, the result is an empty DeviceUserInfo.
        /// </summary>
        public override DeviceUserInfo GetUserInfoByUserId(uint userId, DalnoroDefinitions.EnrollTypeEnumeration enrollType)
        {
            using var webApiConnection = new WebApiConnection(mAddress);
            var result = webApiConnection.Get<TrustOneBaseReturnClass<List<TrustOneUserInfo>>>(string.Format("person/find?pass={0}&id={1}", DeviceInfo.CommunicationPassword, userId)).Return.FirstOrDefault();

            return result == null
                ? new DeviceUserInfo()
                : ConvertTrustoneUserInfoToInternalUserInfo(result, enrollType, true);
        }

        /// <summary>
        /// Runs the async fetch on the thread pool and blocks until it finishes, so this
        /// synchronous override can return the list. Task.Run keeps the continuations off any
        /// synchronization context the caller may have.
        /// </summary>
        public override List<DeviceUserInfo> GetAllUserInfos(DalnoroDefinitions.EnrollTypeEnumeration enrollType)
        {
            var resultTask = Task.Run(() => GetAllUsersFromUsage());
            return resultTask.GetAwaiter().GetResult();
        }

        /// <summary>
        /// Replaces faces first, then fingerprints. Both helpers throw
        /// InputParameterValidationException on a failed upload, so a true return means every
        /// upload that was attempted succeeded.
        /// </summary>
        public override bool SetPersonnelInfo(DeviceUserInfo userInfo)
        {
            TrustOneSetFactionUsers(userInfo);
            TrustOneSetUserFingerTemplateData(userInfo);
            return true;
        }

        /// <summary>
        /// Converts each DeviceUserInfo into a TrustOneSendUser. Each one is then posted to
        /// person/update when its id already exists on the device, and to person/create otherwise.
        /// Only failures are returned, each with its mapped status, so an empty list means the
        /// device accepted every user.
        /// </summary>
        public override List<DtoDeviceEmployeeOperationResult> SetPoorPersonnelProfiles(List<DeviceUserInfo> userInfos, bool isOverwrite)
        {
            var convertedUserList = new List<TrustOneSendUser>();
            foreach (var item in userInfos)
            {
                string userCardId = string.Empty;
                var cardText = item.CardId.ToString();
                // A card number is sent only when its decimal text has exactly 10 digits. For a
                // uint that means 1000000000 to 4294967295: 1234567890 is kept, while 12345
                // becomes an empty cardNo.
                if (cardText.Length == 10)
                {
                    userCardId = cardText;
                }
                else
                {
                    userCardId = string.Empty;
                }

                // Every permission starts at 1, and blacklistEnabled at 0. The user id doubles as
                // iDNumber, the last name goes to organizationName, and a first name equal to the
                // id text is sent as empty.
                var convertedUser = new TrustOneSendUser
                {
                    pass = DeviceInfo.CommunicationPassword,
                    person =
                        new TrustOneCreateUser
                        {
                            organizationName = item.LastName,
                            id = item.UserId.ToString(),
                            name = !string.IsNullOrEmpty(item.FirstName) && item.FirstName != item.UserId.ToString() ? item.FirstName : string.Empty,
                            iDNumber = item.UserId.ToString(),
                            pwdHash = string.Empty,
                            phone = string.Empty,
                            authority = 0,
                            facePermission = 1,
                            passwordPermission = 1,
                            blacklistEnabled = 0,
                            cardNo = userCardId,
                            cardPermission = 1,
                            fingerPermission = 1
                        }
                };

                // Sets to 2 the permissions of the factors that the user's AuthenticationType
                // names. Fields the mode does not touch keep the 1 set above.
                SetDeviceFingerVerificationValue((DalnoroDefinitions.ClockVerifyModeEnumeration)item.AuthenticationType, convertedUser.person);
                // When IsDeviceVerificationModePasswordEnabled is false, fingerPermission goes
                // back to 1, even if the mode had set it to 2.
                if (!DeviceInfo.IsDeviceVerificationModePasswordEnabled)
                {
                    convertedUser.person.fingerPermission = 1;
                }

                convertedUserList.Add(convertedUser);
            }

            // The existing ids are read once, before the loop. If an id appears twice in userInfos
            // and was not on the device beforehand, both entries are posted to person/create.
            var userIdForSend = GetAllUserId();
            var response = new List<DtoDeviceEmployeeOperationResult>();
            using (var webApiConnection = new WebApiConnection(mAddress))
            {
                foreach (var item in convertedUserList)
                {
                    var result = webApiConnection.PostAsJson<TrustOneBaseReturnClass<TrustOneUserInfo>>(
                        userIdForSend.Exists(userId => userId == Convert.ToUInt32(item.person.id)) ? "person/update" : "person/create", item);
                    if (result.IsSucceed)
                    {
                        continue;
                    }

                    // The whole failed reply is logged only when logging is enabled; the result
                    // list is filled either way.
                    if (LoggingSystem.LoggingEnabled)
                    {
                        LoggingSystem.LogData("Error while send user", result);
                    }

                    response.Add(new DtoDeviceEmployeeOperationResult
                    {
                        Emp_No = Convert.ToUInt32(item.person.id),
                        Result = ConvertTrustOneResultToDeviceGeneralResult(result.ReturnCode)
                    });
                }
                return response;
            }
        }

        /// <summary>
        /// Lists users with person/find and id=-1 and parses each id as a uint. A null or empty
        /// Return gives an empty list; IsSucceed is not checked here.
        /// </summary>
        public override List<uint> GetAllUserId()
        {
           
            using (WebApiConnection webApiConnection = new WebApiConnection(mAddress))
            {
                var result = webApiConnection
                    .Get<TrustOneBaseReturnClass<List<TrustOneUserInfo>>>($"person/find?pass={DeviceInfo.CommunicationPassword}&id=-1").Return;
                if (CollectionHelper.IsCollectionNullOrEmpty(result))
                {
                    return new List<uint>();
                }

                return result.Select(x => Convert.ToUInt32(x.id)).ToList();
            }
        }

        /// <summary>
        /// Each counter getter sends its own device/information request and converts the reported
        /// field with Convert.ToInt32.
        /// </summary>
        public override int GetFaceCount()
        {
            return Convert.ToInt32(GetDeviceInfo().faceCount);
        }

        public override int GetUserCount()
        {
            return Convert.ToInt32(GetDeviceInfo().personCount); 
        }

        public override int GetFingerCount()
        {
            return Convert.ToInt32(GetDeviceInfo().fingerCount); 
        }

        /// <summary>
        /// Unlike GetAllUserId, a failed reply here throws InputParameterValidationException with
        /// the mapped code, while a successful empty reply gives an empty list. Names pass through
        /// PersianCharsToUnicode, with a null name becoming empty.
        /// </summary>
        public override List<DtoDeviceUserLiteInfo> GetAllUserLiteInfos()
        {
            var result = new List<DtoDeviceUserLiteInfo>();
            using (var webApiConnection = new WebApiConnection(mAddress))
            {
               var responseFromDevice = webApiConnection
                   .Get<TrustOneBaseReturnClass<List<TrustOneUserInfo>>>($"person/find?pass={DeviceInfo.CommunicationPassword}&id=-1");
                // Checking response of device
                if (!responseFromDevice.IsSucceed)
                {
                    throw new InputParameterValidationException(
                        ExceptionUtilities.CreateVeryNormalException(responseFromDevice.ReturnCode.Replace('_', '-').ToInt32(), DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration),
                        $"Get users from device and get error: {responseFromDevice.Message}");
                }

                // If the Result hasn't any data, return with empty result
                if (CollectionHelper.IsCollectionNullOrEmpty(responseFromDevice.Return))
                {
                    return result;
                }

                result.AddRange(responseFromDevice.Return
                    .Select(convertUserItem => new DtoDeviceUserLiteInfo
                    {
                        UserId = Convert.ToInt32(convertUserItem.id),
                        FirstName = CommonExtensions.PersianCharsToUnicode(
                            !String.IsNullOrEmpty(convertUserItem.name)
                                ? convertUserItem.name
                                : string.Empty),
                    }));
            }

            return result;
        }
        
        /// <summary>
        /// Turns guests into simple user records and sends them through SetPoorPersonnelProfiles. A
        /// guest without a UserDeviceCard uses its UserId as the card number, which is sent only if
        /// it has 10 digits.
        /// </summary>
        public override List<DtoDeviceEmployeeOperationResult> SetGuestsInfo(List<DtoDeviceGuestInfo> guestUserInfos)
        {
            var transmittedUsers = guestUserInfos.Select(x => new DtoDeviceUserInfo
            {
                AuthenticationType = x.AuthenticationType,
                UserId = x.UserId,
                FirstName = x.FullName,
                Privilege = DalnoroDefinitions.ClockPrivilegeEnumeration.User,
                SetSimpleInfo = true,
                CardId = x.UserDeviceCard.HasValue ? (uint)x.UserDeviceCard.Value : x.UserId
            }).ToList();
            return SetPoorPersonnelProfiles(transmittedUsers, true);
        }

        /// <summary>
        /// Applies the same mapping that builds exception codes elsewhere: '_' becomes '-' before
        /// ToInt32.
        /// </summary>
        private DalnoroDefinitions.OperationResultStatus ConvertTrustOneResultToDeviceGeneralResult(string result)
        {
            return ExceptionUtilities.CreateVeryNormalException(result.Replace('_', '-').ToInt32(), DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration);
        }

        /// <summary>
        /// Sends one device/information request and returns its Return payload without checking
        /// IsSucceed. Callers read fields such as personCount and deviceTime from it directly.
        /// </summary>
        private TrustOneDeviceInformation GetDeviceInfo()
        {
            using (var webApiConnection = new WebApiConnection(mAddress))
            {
                var responseFromDevice = webApiConnection
                        .Get<TrustOneBaseReturnClass<TrustOneDeviceInformation>>(
                            $"device/information?pass={DeviceInfo.CommunicationPassword}");
                return responseFromDevice.Return;
            }
        }

        /// <summary>
        /// Replaces a user's faces. Nothing happens when FaceDataList is null or empty. Otherwise
        /// all faces of the person are removed through face/deletePerson, and the new templates are
        /// then posted as Base64 to "face".
        /// </summary>
        private void TrustOneSetFactionUsers(DeviceUserInfo userInfo)
        {

            if (CollectionHelper.IsCollectionNullOrEmpty(userInfo.FaceDataList))
            {
                return;
            }
            using WebApiConnection webApiConnection = new WebApiConnection(mAddress);
            Dictionary<string, string> FaceData = new Dictionary<string, string>
            {
                {"pass", DeviceInfo.CommunicationPassword},
                {"personId",  userInfo.UserId.ToString()},
            };
            var webApiResult = webApiConnection.PostAsUrlEncoded<TrustOneBaseReturnClass<string>>("face/deletePerson", FaceData);
            // Only offsets 0 to 4 are uploaded; offset 5 onward and empty templates are skipped,
            // so a list of seven faces sends at most five.
            for (var offset = 0; 
                offset < userInfo.FaceDataList.Count;
                offset += 1)
            {
                var faceTemplate = Convert.ToBase64String(userInfo.FaceDataList[offset].TemplateData);

                if (offset + 1 > 5 || faceTemplate.Length < 1)
                {
                    continue;
                }
                // Each face gets a fresh 32-character id: a Guid with its dashes removed.
                var requestData = new TrustOneSetUserFace()
                {
                    pass = DeviceInfo.CommunicationPassword,
                    personId = userInfo.UserId.ToString(),
                    feature = faceTemplate,
                    faceId = Guid.NewGuid().ToString().Replace("-", "")
                };
                if (LoggingSystem.LoggingEnabled)
                {
                    LoggingSystem.Debug($"UserId: {requestData.personId}, FaceId: {requestData.faceId}", "User face identification data");
                }
                var result = webApiConnection.PostAsJson<TrustOneBaseReturnClass<TrustOneReturnSetUserFace>>("face", requestData);
                // The first failed upload throws. Faces uploaded before it stay on the device, and
                // the remaining faces are not sent.
                if (!result.IsSucceed)
                {
                    throw new InputParameterValidationException(
                        ExceptionUtilities.CreateVeryNormalException(result.ReturnCode.Replace('_', '-').ToInt32(), DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration),
                        $"Sending user template data to device and get error: {result.Message}");
                }
            }
        }

        /// <summary>
        /// Replaces fingerprint templates, but only when IsDeviceVerificationModePasswordEnabled is
        /// true and FingerDataList has entries. The person's existing type=2 features are listed
        /// with person/featureInfo and deleted one by one through face/delete. Up to ten new
        /// templates are then registered with face/featureReg.
        /// </summary>
        private void TrustOneSetUserFingerTemplateData(DeviceUserInfo userInfo)
        {
            if (!DeviceInfo.IsDeviceVerificationModePasswordEnabled || CollectionHelper.IsCollectionNullOrEmpty(userInfo.FingerDataList))
            {
                return;
            }

            using WebApiConnection webApiConnection = new WebApiConnection(mAddress);
            var webApiResult = webApiConnection.Get<TrustOneBaseReturnClass<List<TrustOneGetUserFaces>>>
                (string.Format("person/featureInfo?pass={0}&personId={1}&type=2", DeviceInfo.CommunicationPassword, userInfo.UserId));
            // Deletion runs only when the listing succeeds and is non-empty; the replies to the
            // deletes are not checked.
            if (webApiResult.IsSucceed && CollectionHelper.IsCollectionNotNullOrEmpty(webApiResult.Return))
            {
                foreach (var userFace in webApiResult.Return)
                {
                    Dictionary<string, string> FingerData = new Dictionary<string, string>
                    {
                        {"pass", DeviceInfo.CommunicationPassword},
                        {"faceId",  userFace.faceId.ToString()},
                    };
                   var deleteFingerResult = webApiConnection.PostAsUrlEncoded<TrustOneBaseReturnClass<string>>("face/delete", FingerData);
                }
            }

            // Templates are stored as bytes of text. They are decoded here as UTF-8, mirroring
            // ExtractFingerFiles, which encodes the device's feature string with UTF-8. Offsets 10
            // and above, and empty strings, are skipped.
            for (int offset = 0; offset < userInfo.FingerDataList.Count; offset += 1)
            {
                var fingerTemplate =
                    Encoding.UTF8.GetString(userInfo.FingerDataList[offset].TemplateData);

                if (offset + 1 > 10 || fingerTemplate.Length < 1)
                {
                    continue;
                }

                // Each registration uses a fresh Guid-derived faceId and is sent with type "2",
                // the same type the listing above queries.
                var faceId = Guid.NewGuid().ToString().Replace("-", "");
                
                Dictionary<string, string> FingerData = new Dictionary<string, string>
                {
                    {"pass", DeviceInfo.CommunicationPassword},
                    {"personId",  userInfo.UserId.ToString()},
                    {"feature",  fingerTemplate},
                    {"faceId", faceId},
                    {"type", "2"},
                };
                if (LoggingSystem.LoggingEnabled)
                {
                    LoggingSystem.Debug(
                        $"UserId: {userInfo.UserId}, FingerId: {faceId}",
                        "User finger identification data");
                }
                var result = webApiConnection.PostAsUrlEncoded<TrustOneBaseReturnClass<TrustOneReturnSetUserFace>>("face/featureReg", FingerData);
                if (!result.IsSucceed)
                {
                    throw new InputParameterValidationException(
                        ExceptionUtilities.CreateVeryNormalException(result.ReturnCode.Replace('_', '-').ToInt32(), DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration),
                        $"Sending user template data to device and get error: {result.Message}");
                }
            }
        }

        /// <summary>
        /// Maps a device user onto DeviceUserInfo. With isTemplatesRequired false, it only counts
        /// faces and fingers, which takes two lookups. With true, it downloads face data when
        /// enrollType has Face. It also loads finger templates when enrollType has FingerPrint and
        /// IsDeviceVerificationModePasswordEnabled is true.
        /// </summary>
        private DeviceUserInfo ConvertTrustoneUserInfoToInternalUserInfo(TrustOneUserInfo trustOneUser, DalnoroDefinitions.EnrollTypeEnumeration enrollType, bool isTemplatesRequired)
        {
            var finalDeviceUserInfo = new DeviceUserInfo()
            {
                UserId = Convert.ToUInt32(trustOneUser.id),
                FirstName = trustOneUser.firstName,
                LastName = trustOneUser.lastName,
                SetSimpleInfo = true,
                Privilege = DalnoroDefinitions.ClockPrivilegeEnumeration.User,
                AuthenticationType = (int)ConvertTrustOneClockVerifyModelToEnum(trustOneUser)
            };

            if (!isTemplatesRequired)
            {
                finalDeviceUserInfo.NumberOfFace = GetAllFacesUrlForUser(trustOneUser.id, true).Count;
                finalDeviceUserInfo.NumberOfFinger = GetAllFacesUrlForUser(trustOneUser.id, false).Count;
                return finalDeviceUserInfo;
            }

            List<byte[]> person;
            if (enrollType.HasFlag(DalnoroDefinitions.EnrollTypeEnumeration.Face))
            { 
                // NumberOfFace is set only when faces were found; otherwise it keeps its default.
                var faces = ExtractFacesFiles(trustOneUser.id);
                if (CollectionHelper.IsCollectionNotNullOrEmpty(faces))
                {
                    finalDeviceUserInfo.FaceDataList.AddRange(ConvertFaceDataToUserData(faces, Convert.ToUInt32(trustOneUser.id)));
                    finalDeviceUserInfo.NumberOfFace = finalDeviceUserInfo.FaceDataList.Count;
                }
            }
        
            // Fingerprints are skipped, with faces already filled in, unless both the device
            // setting and the FingerPrint flag allow them.
            if (!DeviceInfo.IsDeviceVerificationModePasswordEnabled || !enrollType.HasFlag(DalnoroDefinitions.EnrollTypeEnumeration.FingerPrint))
            {
                return finalDeviceUserInfo;
            }

            person = ExtractFingerFiles(trustOneUser.id);
            if (CollectionHelper.IsCollectionNotNullOrEmpty(person))
            {
                finalDeviceUserInfo.FingerDataList.AddRange(ConvertFingerDataToUserData(person, Convert.ToUInt32(trustOneUser.id)));
                finalDeviceUserInfo.NumberOfFinger = finalDeviceUserInfo.FingerDataList.Count;
            }

            return finalDeviceUserInfo;
        }

        /// <summary>
        /// Lazily wraps each downloaded face as DtoDeviceFaceData. FaceIndex is the position in the
        /// list, so the first face gets 0, and Length is the byte count.
        /// </summary>
        private static IEnumerable<DtoDeviceFaceData> ConvertFaceDataToUserData(IEnumerable<byte[]> faces, uint userIdFromDevice)
        {
            return faces.Select((face, index) => new DtoDeviceFaceData
            {
                TemplateData = face,
                FaceIndex = index,
                UserId = userIdFromDevice,
                Length = face.Length,
                VerificationMode = (uint) DalnoroDefinitions.ClockVerifyModeEnumeration.Face
            });
        }

        /// <summary>
        /// Does the same for finger templates, with FingerIndex taken from the position; no Length
        /// is set here.
        /// </summary>
        private static IEnumerable<DtoDeviceFingerData> ConvertFingerDataToUserData(IEnumerable<byte[]> fingerPrint, uint userIdFromDevice)
        {
            return fingerPrint.Select((fingers, index) => new DtoDeviceFingerData
            {
                TemplateData = fingers,
                FingerIndex = index,
                UserId = userIdFromDevice,
                VerificationMode = (uint) DalnoroDefinitions.ClockVerifyModeEnumeration.Fp
            });

        }

        /// <summary>
        /// Lazily converts only the records that have isPassed true and a numeric orgName; all
        /// other records are dropped without notice. The device time becomes a DateTime, which is
        /// split into a Persian integer date and a Dalnoro time, and is also kept whole in
        /// StandardDateTime. A null status becomes IoType 0.
        /// </summary>
        private IEnumerable<DtoDeviceAttendanceRecord> GetDataAttendances(List<TrustOneAttendance> attendances)
        {
            foreach (var attendanceItem in attendances.FindAll(x =>
                                        x.isPassed && DeviceExtentions.IsNumeric(x.orgName)))
            {
                var convertedTime = ConvertTickToDateTime(attendanceItem.time);

                var userItem = new DtoDeviceAttendanceRecord()
                {
                    UserId = Convert.ToInt64(attendanceItem.personId),
                    VerifyMode = ConvertDeviceToDalnoroVerifyMode((DeviceVerificationMode)attendanceItem.deviceVerificationMode),
                    IoType = attendanceItem.status == null ? 0 : (int) attendanceItem.status,
                    DeviceNumber = DeviceInfo.MachineNumber,
                    Date = convertedTime.ConvertToIntPersianDate(),
                    Time = convertedTime.GetDalnoroTime(),
                    StandardDateTime = convertedTime,
                    IoRetriveCode = (DalnoroDefinitions.ConnectionTypeEnumeration)DeviceInfo.ConnectionTypeEnum,
                    ProducerEnum = (DalnoroDefinitions.ProducerEnumeration) DeviceInfo.ProducerEnum
                };

                yield return userItem;
            }
        }

        /// <summary>
        /// Reads the permission fields, where 2 marks a factor as set, and checks combinations
        /// before single factors. The order is face+card+password, face+card, face+password,
        /// card+password, then face, then card. For face=2, card=1, password=2, the third check
        /// matches and the result is FacePassword. fingerPermission is not read.
        /// </summary>
        private static DalnoroDefinitions.ClockVerifyModeEnumeration ConvertTrustOneClockVerifyModelToEnum(TrustOneUserInfo trustOneUser)
        {
            if (trustOneUser.facePermission == 2 && trustOneUser.cardPermission == 2 && trustOneUser.passwordPermission == 2)
            {
                return DalnoroDefinitions.ClockVerifyModeEnumeration.FacePasswordCard;
            }

            if (trustOneUser.facePermission == 2 && trustOneUser.cardPermission == 2)
            {
                return DalnoroDefinitions.ClockVerifyModeEnumeration.FaceCard;
            }

            if (trustOneUser.facePermission == 2 && trustOneUser.passwordPermission == 2)
            {
                return DalnoroDefinitions.ClockVerifyModeEnumeration.FacePassword;
            }

            if (trustOneUser.cardPermission == 2 && trustOneUser.passwordPermission == 2)
            {
                return DalnoroDefinitions.ClockVerifyModeEnumeration.PasswordCard;
            }

            if (trustOneUser.facePermission == 2)
            {
                return DalnoroDefinitions.ClockVerifyModeEnumeration.Face;
            }

            if (trustOneUser.cardPermission == 2)
            {
                return DalnoroDefinitions.ClockVerifyModeEnumeration.CardId;
            }

            // Reached only when neither face nor card is 2. Any password value other than 2 falls
            // back to Face, so a user with no factor at 2 is reported as Face.
            if (trustOneUser.passwordPermission != 2)
            {
                return DalnoroDefinitions.ClockVerifyModeEnumeration.Face;
            }

            return DalnoroDefinitions.ClockVerifyModeEnumeration.Password;
        }



        /// <summary>
        /// Works in the opposite direction to ConvertTrustOneClockVerifyModelToEnum and also covers
        /// finger modes. It sets to 2 each permission the mode names and leaves the others
        /// untouched. PasswordCard and CardPassword map to the same fields.
        /// </summary>
        private static void SetDeviceFingerVerificationValue(DalnoroDefinitions.ClockVerifyModeEnumeration dalnoroVerifyModel, TrustOneCreateUser createdUser)
        {
            switch (dalnoroVerifyModel)
            {
                case DalnoroDefinitions.ClockVerifyModeEnumeration.FaceFPPasswordCard:
                    createdUser.facePermission = 2;
                    createdUser.cardPermission = 2;
                    createdUser.passwordPermission = 2;
                    createdUser.fingerPermission = 2;
                    break;
                case DalnoroDefinitions.ClockVerifyModeEnumeration.Fp:
                    createdUser.fingerPermission = 2;
                    break;
                case DalnoroDefinitions.ClockVerifyModeEnumeration.Password:
                    createdUser.passwordPermission = 2;
                    break;
                case DalnoroDefinitions.ClockVerifyModeEnumeration.FPPassword:
                    createdUser.passwordPermission = 2;
                    createdUser.fingerPermission = 2;
                    break;
                case DalnoroDefinitions.ClockVerifyModeEnumeration.Face:
                    createdUser.facePermission = 2;
                    break;
                case DalnoroDefinitions.ClockVerifyModeEnumeration.FaceFP:
                    createdUser.facePermission = 2;
                    createdUser.fingerPermission = 2;
                    break;
                case DalnoroDefinitions.ClockVerifyModeEnumeration.CardId:
                    createdUser.cardPermission = 2;
                    break;
                case DalnoroDefinitions.ClockVerifyModeEnumeration.FPCard:
                    createdUser.cardPermission = 2;
                    createdUser.fingerPermission = 2;
                    break;
                case DalnoroDefinitions.ClockVerifyModeEnumeration.FacePassword:
                    createdUser.facePermission = 2;
                    createdUser.passwordPermission = 2;
                    break;
                case DalnoroDefinitions.ClockVerifyModeEnumeration.PasswordCard:
                case DalnoroDefinitions.ClockVerifyModeEnumeration.CardPassword:
                    createdUser.cardPermission = 2;
                    createdUser.passwordPermission = 2;
                    break;
                case DalnoroDefinitions.ClockVerifyModeEnumeration.FaceCard:
                    createdUser.facePermission = 2;
                    createdUser.cardPermission = 2;
                    break;
                // Any mode without a case of its own, FacePasswordCard among them, enables face,
                // card, password and finger.
                default:
                    createdUser.facePermission = 2;
                    createdUser.cardPermission = 2;
                    createdUser.passwordPermission = 2;
                    createdUser.fingerPermission = 2;
                    break;
            }
        }

        /// <summary>
        /// Drops the last three digits of the invariant text, turning milliseconds into seconds.
        /// For example, 1700000000123 prints as "1700000000123" and becomes 1700000000 before
        /// SecondsToDateTime; the value must print as a whole number for this to hold.
        /// </summary>
        private static DateTime ConvertTickToDateTime(double str)
        {
            var ticks = str.ToString(CultureInfo.InvariantCulture);
            return Convert.ToInt64(ticks.Substring(0, ticks.Length - 3)).SecondsToDateTime();
        }

        /// <summary>
        /// Downloads the face files behind the user's face/find entries; an empty listing returns
        /// an empty list without any download. New-firmware models fetch each FeaturePath through
        /// SendFingerUsingfTP over the HTTP API. Other models download FeaturePath directly with
        /// WebClient, using "admin" and the communication password as credentials.
        /// </summary>
        private List<byte[]> ExtractFacesFiles(string userId)
        {
            var urls = GetAllFacesUrlForUser(userId, true);
            var result = new List<byte[]>();
            if (CollectionHelper.IsCollectionNullOrEmpty(urls))
            {
                return result;
            }

            if (IsNewFirmwareModel)
            {
                foreach (var url in urls)
                {
                    result.Add(SendFingerUsingfTP(url.FeaturePath));
                }
                return result;
            }

            using (WebClient wc = new WebClient())
            {
                wc.Credentials = new NetworkCredential("admin", DeviceInfo.CommunicationPassword);
                foreach (var url in urls)
                {
                    result.Add(wc.DownloadData(url.FeaturePath));
                }
            }
            return result;
        }

        private byte[] SendFingerUsingfTP(string url )
        {
            var host = $"ftp://{DeviceInfo.Ip}:10005";
            url = url.Replace(host, "/data");
            using var httpClient = new WebApiConnection(mAddress);
            return httpClient.GetFile($"download/image?pass={DeviceInfo.CommunicationPassword}&filename={url}");
        }

        /// <summary>
        /// Finger templates are the feature strings from the listing itself, converted to UTF-8
        /// bytes; no download takes place.
        /// </summary>
        private List<byte[]> ExtractFingerFiles(string userId)
        {
            var urls = GetAllFacesUrlForUser(userId, false);
            var result = new List<byte[]>();
            foreach (var data in urls)
            {
                result.Add(Encoding.UTF8.GetBytes(data.feature));
            }
            return result;
        }

        /// <summary>
        /// Faces are listed by posting face/find as JSON. Fingers are listed with GET
        /// person/featureInfo and type=2, but only when IsDeviceVerificationModePasswordEnabled is
        /// true; otherwise the freshly constructed response is evaluated. A null, failed or empty
        /// response returns a new empty list, so callers can read Count without checking for null.
        /// </summary>
        private List<TrustOneGetUserFaces> GetAllFacesUrlForUser(string userId, bool isFaceRequested)
        {
            using WebApiConnection webApiConnection = new WebApiConnection(mAddress);
            var responseFromDevice = new TrustOneBaseReturnClass<List<TrustOneGetUserFaces>>();
            if (isFaceRequested)
            {
                var data = new TrustOneGetUserFace
                {
                    pass = DeviceInfo.CommunicationPassword,
                    personId = userId
                };
                responseFromDevice = webApiConnection
                    .PostAsJson<TrustOneBaseReturnClass<List<TrustOneGetUserFaces>>>("face/find", data);
            }
            else if (DeviceInfo.IsDeviceVerificationModePasswordEnabled)
            {
                responseFromDevice = webApiConnection
                    .Get<TrustOneBaseReturnClass<List<TrustOneGetUserFaces>>>($"person/featureInfo?pass=" +
                    $"{DeviceInfo.CommunicationPassword}&personId={userId}&type=2");
            }
            
            return responseFromDevice != null && responseFromDevice.IsSucceed && CollectionHelper.IsCollectionNotNullOrEmpty(responseFromDevice.Return)
                ? responseFromDevice.Return
                : new List<TrustOneGetUserFaces>();
        }

        /// <summary>
        /// Runs its steps once. It re-enables a device that is connected but disabled, clears the
        /// connection flag, marks itself disposed, and then lets BaseDriver dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (mIsDisposed)
            {
                return;
            }

            if (IsDeviceConnected && !IsDeviceEnable)
            {
                EnableDevice();
            }

            if (IsDeviceConnected)
            {
                Disconnect();
            }

            mIsDisposed = true;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lists all users with one request, then counts each user's faces and, when enabled,
        /// fingerprints, running the per-user lookups in parallel. Only counts are gathered; no
        /// template data is downloaded. Results go into a ConcurrentBag because tasks add to it
        /// concurrently, so the order of the returned list does not follow the device's order.
        /// </summary>
        private async Task<List<DeviceUserInfo>> GetAllUsersFromUsage()
        {
            var fetchedUsers = new ConcurrentBag<DeviceUserInfo>();
            using (var webApiConnection = new WebApiConnection(mAddress))
            {
                var responseFromDevice = await webApiConnection
                    .GetAsync<TrustOneBaseReturnClass<List<TrustOneUserInfo>>>($"person/find?pass={DeviceInfo.CommunicationPassword}&id=-1")
                    .ConfigureAwait(false);
                // A failed or empty listing returns an empty list instead of throwing.
                if (!responseFromDevice.IsSucceed || CollectionHelper.IsCollectionNullOrEmpty(responseFromDevice.Return))
                {
                    return fetchedUsers.ToList();
                }

                // Limits how many users are queried at once to the processor count; on an 8-core
                // machine, at most 8 users are in flight.
                var throttle = new SemaphoreSlim(Environment.ProcessorCount);
                await Task.WhenAll(responseFromDevice.Return.Select(async trustOneUser =>
                {
                    // The wait sits outside the try, so Release runs only after a slot has
                    // actually been taken.
                    await throttle.WaitAsync().ConfigureAwait(false);
                    try
                    {
                        try
                        {
                            // Each task opens its own WebApiConnection instead of sharing the
                            // outer one across concurrent requests.
                            using (var userConnection = new WebApiConnection(mAddress))
                            {
                                var userInfo = new DeviceUserInfo
                                {
                                    UserId = Convert.ToUInt32(trustOneUser.id),
                                    FirstName = trustOneUser.firstName,
                                    LastName = trustOneUser.lastName,
                                    SetSimpleInfo = true,
                                    Privilege = DalnoroDefinitions.ClockPrivilegeEnumeration.User,
                                    AuthenticationType = (int)ConvertTrustOneClockVerifyModelToEnum(trustOneUser)
                                };

                                var faceRequest = new TrustOneGetUserFace
                                {
                                    pass = DeviceInfo.CommunicationPassword,
                                    personId = trustOneUser.id
                                };
                                var faces = await userConnection
                                    .PostAsJsonAsync<TrustOneBaseReturnClass<List<TrustOneGetUserFaces>>>("face/find", faceRequest)
                                    .ConfigureAwait(false);
                                if (faces.IsSucceed && CollectionHelper.IsCollectionNotNullOrEmpty(faces.Return))
                                {
                                    userInfo.NumberOfFace = faces.Return.Count;
                                }

                                if (DeviceInfo.IsDeviceVerificationModePasswordEnabled)
                                {
                                    var fingers = await userConnection
                                        .GetAsync<TrustOneBaseReturnClass<List<TrustOneGetUserFaces>>>(
                                            $"person/featureInfo?pass={DeviceInfo.CommunicationPassword}&personId={trustOneUser.id}&type=2")
                                        .ConfigureAwait(false);
                                    if (fingers.IsSucceed && CollectionHelper.IsCollectionNotNullOrEmpty(fingers.Return))
                                    {
                                        userInfo.NumberOfFinger = fingers.Return.Count;
                                    }
                                }

                                fetchedUsers.Add(userInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure for one user is logged and that user is left out; the
                            // other tasks keep running.
                            LoggingSystem.LogError(e, $"Error fetching data for user {trustOneUser.id}");
                        }
                    }
                    finally
                    {
                        // Releasing in finally frees the slot even when a request throws.
                        throttle.Release();
                    }
                })).ConfigureAwait(false);
            }

            var users = fetchedUsers.ToList();
            // Removes users who have neither a face nor a fingerprint, so an account with only a
            // card or password is not returned.
            users.RemoveAll(user => user.NumberOfFace == 0 && user.NumberOfFinger == 0);
            return users;
        }


    }
}
