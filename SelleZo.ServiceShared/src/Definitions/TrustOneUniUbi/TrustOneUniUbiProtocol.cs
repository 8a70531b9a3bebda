using System.Collections.Generic;
using Newtonsoft.Json;

namespace SelleZo.ServiceShared.Definitions.TrustOneUniUbi
{
    // The JSON bodies the TrustOne (UniUbi) clocks exchange over their HTTP API. Lower-case members
    // travel under their own names (the names the driver also puts in its query strings and forms);
    // the reply envelope and the paths read back carry their JSON names.

    /// <summary>
    /// Reply envelope of every device call: success flag, device return code, message and payload.
    /// </summary>
    public class TrustOneBaseReturnClass<T>
    {
        [JsonProperty("success")]
        public bool IsSucceed { get; set; }

        /// <summary>
        /// Return code; error codes may come with '_' in place of the minus sign.
        /// </summary>
        [JsonProperty("code")]
        public string ReturnCode { get; set; }

        [JsonProperty("msg")]
        public string Message { get; set; }

        [JsonProperty("data")]
        public T Return { get; set; }
    }

    /// <summary>
    /// Form of setTime: the clock time in milliseconds since 1970 (UTC).
    /// </summary>
    public class TrustOneDateTime
    {
        public string pass { get; set; }
        public string timeStamp { get; set; }
    }

    /// <summary>
    /// Body of setPassWord.
    /// </summary>
    public class TrustOneChangePassword
    {
        public string oldPass { get; set; }
        public string newPass { get; set; }
    }

    /// <summary>
    /// Payload of device/information; deviceTime is in milliseconds since 1970 (UTC).
    /// </summary>
    public class TrustOneDeviceInformation
    {
        public string deviceTime { get; set; }
        public string version { get; set; }
        public string personCount { get; set; }
        public string faceCount { get; set; }
        public string fingerCount { get; set; }
    }

    /// <summary>
    /// Payload of newFindRecords.
    /// </summary>
    public class TrustOneAttendanceRecords
    {
        [JsonProperty("records")]
        public List<TrustOneAttendance> Items { get; set; }
    }

    /// <summary>
    /// One attendance record kept on the clock; time is in milliseconds since 1970 (UTC).
    /// </summary>
    public class TrustOneAttendance
    {
        public string personId { get; set; }
        public string orgName { get; set; }
        public double time { get; set; }
        public bool isPassed { get; set; }
        public int deviceVerificationMode { get; set; }
        public int? status { get; set; }
    }

    /// <summary>
    /// Body of person/delete; the id -1 stands for every person.
    /// </summary>
    public class TrustOneDeleteUser
    {
        public string pass { get; set; }
        public string id { get; set; }
    }

    /// <summary>
    /// Payload of person/delete (nothing of it is read).
    /// </summary>
    public class TrustOneDeleteUserResponse
    {
    }

    /// <summary>
    /// A person as person/find gives it; a permission of 2 is enabled.
    /// </summary>
    public class TrustOneUserInfo
    {
        public string id { get; set; }
        public string name { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public int facePermission { get; set; }
        public int cardPermission { get; set; }
        public int passwordPermission { get; set; }
    }

    /// <summary>
    /// Body of person/create and person/update.
    /// </summary>
    public class TrustOneSendUser
    {
        public string pass { get; set; }
        public TrustOneCreateUser person { get; set; }
    }

    /// <summary>
    /// A person as sent to the clock; a permission of 1 is off, 2 is on.
    /// </summary>
    public class TrustOneCreateUser
    {
        public string id { get; set; }
        public string name { get; set; }
        public string organizationName { get; set; }
        public string iDNumber { get; set; }
        public string pwdHash { get; set; }
        public string phone { get; set; }
        public int authority { get; set; }
        public int facePermission { get; set; }
        public int passwordPermission { get; set; }
        public int blacklistEnabled { get; set; }
        public string cardNo { get; set; }
        public int cardPermission { get; set; }
        public int fingerPermission { get; set; }
    }

    /// <summary>
    /// Body of face (a face template of a person).
    /// </summary>
    public class TrustOneSetUserFace
    {
        public string pass { get; set; }
        public string personId { get; set; }
        public string faceId { get; set; }
        public string feature { get; set; }
    }

    /// <summary>
    /// Payload of face and face/featureReg (nothing of it is read).
    /// </summary>
    public class TrustOneReturnSetUserFace
    {
    }

    /// <summary>
    /// Body of face/find.
    /// </summary>
    public class TrustOneGetUserFace
    {
        public string pass { get; set; }
        public string personId { get; set; }
    }

    /// <summary>
    /// One face or finger feature of a person (face/find, person/featureInfo).
    /// </summary>
    public class TrustOneGetUserFaces
    {
        public string faceId { get; set; }
        public string feature { get; set; }

        /// <summary>
        /// Where the face file can be downloaded from.
        /// </summary>
        [JsonProperty("path")]
        public string FeaturePath { get; set; }
    }

    /// <summary>
    /// Body of setIdentifyCallBack: where the clock posts each recognition; an empty address stops
    /// the posts (TrustOneUniUbiServer).
    /// </summary>
    public class TrustOneSetIdentifyCallBack
    {
        [JsonProperty("pass")]
        public string Pass { get; set; }

        [JsonProperty("callbackUrl")]
        public string Address { get; set; }
    }

    /// <summary>
    /// Body of newDeleteRecords: the records of a person (-1: everybody) up to EndTime
    /// (yyyy-MM-dd HH:mm:ss) (TrustOneUniUbiServer).
    /// </summary>
    public class TrustOneDeleteRecord
    {
        [JsonProperty("pass")]
        public string Pass { get; set; }

        [JsonProperty("personId")]
        public string Uid { get; set; }

        [JsonProperty("recordNumber")]
        public string RecordNumber { get; set; }

        [JsonProperty("endTime")]
        public string EndTime { get; set; }
    }

    public static class WebApiProtocolExtension
    {
        /// <summary>
        /// True when the clock answered and reported success.
        /// </summary>
        public static bool IsOperationDone<T>(TrustOneBaseReturnClass<T> result)
        {
            return result != null && result.IsSucceed;
        }
    }
}
