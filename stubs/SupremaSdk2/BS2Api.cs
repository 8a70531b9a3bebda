// Stand-in for the BioStar 2 device SDK's entry points (the native library and its devices are not
// available here). A device is a BS2Device held in memory and placed at an address with
// BS2Device.Place; the entry points the drivers call connect to it by address and keep its users,
// operator levels, log and clock, passing structures through unmanaged memory as the library does.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace ServiceShared.DeviceConcepts.Suprema.V2
{
    public enum BS2ErrorCode
    {
        BS_SDK_SUCCESS = 1,
        BS_SDK_ERROR_NOT_FOUND = -9,
        BS_SDK_ERROR_CANNOT_CONNECT_SOCKET = -202,
        BS_SDK_ERROR_SOCKET_IS_NOT_CONNECTED = -206,
        BS_SDK_ERROR_INVALID_PARAM = -300,
        BS_SDK_ERROR_CODE_NOT_DEFINED = -9999
    }

    /// <summary>Log event codes: successful and failed authentications each lie between their FIRST and LAST.</summary>
    public enum BS2EventCodeEnum : ushort
    {
        AUTH_SUCCESS_FIRST = 0x1000,
        AUTH_SUCCESS_CARD = 0x1001,
        ID_AUTH_SUCCESS = 0x1002,
        AUTH_SUCCESS_FP_1TON = 0x1003,
        AUTH_SUCCESS_FP_VERIFY = 0x1004,
        AUTH_SUCCESS_FP_NOMATCH_CARD = 0x1005,
        AUTH_SUCCESS_FP_NOMATCH_ID = 0x1006,
        AUTH_SUCCESS_FP_DUAL = 0x1007,
        AUTH_SUCCESS_FP_TRIPLE = 0x1008,
        AUTH_SUCCESS_FP_QUADRUPLE = 0x1009,
        AUTH_SUCCESS_FACE = 0x100A,
        AUTH_SUCCESS_FEK_FP = 0x100B,
        AUTH_SUCCESS_FEK_CARD = 0x100C,
        AUTH_SUCCESS_FEK_ID = 0x100D,
        AUTH_SUCCESS_FEK_FACE = 0x100E,
        AUTH_SUCCESS_LAST = 0x10FF,
        AUTH_FAIL_FIRST = 0x1100,
        AUTH_FAIL_CARD = 0x1101,
        AUTH_FAIL_FP = 0x1102,
        AUTH_FAIL_LAST = 0x11FF,
        DOOR_OPENED = 0x5000
    }

    public enum BS2AuthModeEnum : byte { NONE = 0xFE, DISABLED = 0xFF, CARD_ONLY = 0x0B }
    public enum BS2UserSecurityLevelEnum : byte { DEFAULT_SECURITY = 0 }
    public enum BS2TemplateIndexEnum : byte { TEMPLATE_INDEX_0 = 0 }
    public enum BS2UserMaskEnum : uint { ALL = 0xFFFF }
    public enum BS2AuthOperatorLevelEnum : byte { NONE = 0, ALL = 1, ENROLL_USER = 3 }
    public enum BS2ConfigMaskEnum : uint { FACTORY = 0x0001 }

    /// <summary>One user kept by a device.</summary>
    public class BS2DeviceUser
    {
        public BS2User User;
        public BS2UserSetting Setting;
        public byte[] Name = new byte[192];
        public byte[] Pin = new byte[32];
        public BS2UserPhoto Photo;
        public List<BS2Fingerprint> Fingers = new List<BS2Fingerprint>();
        public byte[] FaceImage;
        public byte OperatorLevel;

        public string Id => Encoding.ASCII.GetString(User.userID).TrimEnd('\0');
    }

    /// <summary>An in-memory device: its id, firmware, clock offset, users and log.</summary>
    public class BS2Device
    {
        static readonly ConcurrentDictionary<string, BS2Device> Placed = new ConcurrentDictionary<string, BS2Device>();
        static int lastId = 540000000;

        public uint Id { get; } = (uint) System.Threading.Interlocked.Increment(ref lastId);
        public BS2Version Firmware = new BS2Version { major = 1, minor = 8, ext = 2 };
        public TimeSpan ClockOffset { get; set; }
        public bool Connected { get; internal set; }
        public Dictionary<string, BS2DeviceUser> Users { get; } = new Dictionary<string, BS2DeviceUser>();
        public List<BS2Event> Log { get; } = new List<BS2Event>();

        public static BS2Device Place(string ip, int port)
        {
            var device = new BS2Device();
            Placed[ip + ":" + port] = device;
            return device;
        }

        internal static BS2Device At(string ip, int port)
        {
            BS2Device device;
            return Placed.TryGetValue(ip + ":" + port, out device) ? device : null;
        }

        internal static BS2Device Connected_(uint id) => Placed.Values.FirstOrDefault(d => d.Id == id && d.Connected);

        /// <summary>Adds an authentication to the log, at a local time.</summary>
        public void Punch(string userId, BS2EventCodeEnum code, DateTime time)
        {
            var uid = new byte[32];
            var bytes = Encoding.ASCII.GetBytes(userId);
            Array.Copy(bytes, uid, bytes.Length);
            Log.Add(new BS2Event
            {
                id = (uint) Log.Count + 1,
                dateTime = (uint) (time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds,
                deviceID = Id,
                userID = uid,
                code = (ushort) code
            });
        }
    }

    public delegate int IsAcceptableUserID(string uid);

    /// <summary>The SDK's entry points, over the placed devices.</summary>
    public static class API
    {
        static int lastContext;
        const int Success = (int) BS2ErrorCode.BS_SDK_SUCCESS;
        const int NotConnected = (int) BS2ErrorCode.BS_SDK_ERROR_SOCKET_IS_NOT_CONNECTED;
        const int NotFound = (int) BS2ErrorCode.BS_SDK_ERROR_NOT_FOUND;

        public static IntPtr BS2_AllocateContext() => new IntPtr(System.Threading.Interlocked.Increment(ref lastContext));
        /// <summary>
        /// This stub only rejects a zero context, unlike the SDK, which sets up the library for the
        /// context here.
        /// </summary>
        public static int BS2_Initialize(IntPtr context) => context == IntPtr.Zero ? (int) BS2ErrorCode.BS_SDK_ERROR_INVALID_PARAM : Success;
        /// <summary>
        /// The body is empty in this stub, while the SDK frees the context here.
        /// </summary>
        public static void BS2_ReleaseContext(IntPtr context) { }

        public static void BS2_ReleaseObject(IntPtr obj)
        {
            if (obj != IntPtr.Zero) Marshal.FreeHGlobal(obj);
        }

        /// <summary>
        /// No socket is opened in this stub. The call succeeds only for an address given to
        /// BS2Device.Place, where the SDK connects to the device over TCP.
        /// </summary>
        public static int BS2_ConnectDeviceViaIP(IntPtr context, string deviceAddress, ushort devicePort, out uint deviceId)
        {
            var device = BS2Device.At(deviceAddress, devicePort);
            deviceId = device?.Id ?? 0;
            if (device == null) return (int) BS2ErrorCode.BS_SDK_ERROR_CANNOT_CONNECT_SOCKET;
            device.Connected = true;
            return Success;
        }

        public static int BS2_DisconnectDevice(IntPtr context, uint deviceId)
        {
            var device = BS2Device.Connected_(deviceId);
            if (device == null) return NotConnected;
            device.Connected = false;
            return Success;
        }

        public static int BS2_GetDeviceTime(IntPtr context, uint deviceId, out uint gmtTime)
        {
            var device = BS2Device.Connected_(deviceId);
            gmtTime = device == null ? 0 : ToSeconds(DateTime.UtcNow + device.ClockOffset);
            return device == null ? NotConnected : Success;
        }

        public static int BS2_SetDeviceTime(IntPtr context, uint deviceId, uint gmtTime)
        {
            var device = BS2Device.Connected_(deviceId);
            if (device == null) return NotConnected;
            device.ClockOffset = TimeSpan.FromSeconds(gmtTime - (double) ToSeconds(DateTime.UtcNow));
            return Success;
        }

        public static int BS2_GetConfig(IntPtr context, uint deviceId, ref BS2Configs configs)
        {
            var device = BS2Device.Connected_(deviceId);
            if (device == null) return NotConnected;
            // This stub fills in only the factory firmware version and ignores other mask bits,
            // where the SDK reads each requested configuration from the device.
            if ((configs.configMask & (uint) BS2ConfigMaskEnum.FACTORY) != 0) configs.factoryConfig.firmwareVer = device.Firmware;
            return Success;
        }

        public static int BS2_GetLog(IntPtr context, uint deviceId, uint eventId, uint amount, out IntPtr logObjs, out uint numLog)
        {
            logObjs = IntPtr.Zero;
            numLog = 0;
            var device = BS2Device.Connected_(deviceId);
            if (device == null) return NotConnected;
            var events = device.Log.Where(e => e.id > eventId).ToList();
            if (amount > 0) events = events.Take((int) amount).ToList();
            if (events.Count == 0) return Success;
            logObjs = WriteArray(events);
            numLog = (uint) events.Count;
            return Success;
        }

        public static int BS2_RemoveAllLog(IntPtr context, uint deviceId)
        {
            var device = BS2Device.Connected_(deviceId);
            if (device == null) return NotConnected;
            device.Log.Clear();
            return Success;
        }

        public static int BS2_GetUserList(IntPtr context, uint deviceId, out IntPtr outUidObjs, out uint outNumUids, IsAcceptableUserID cbIsAcceptableUserID)
        {
            outUidObjs = IntPtr.Zero;
            outNumUids = 0;
            var device = BS2Device.Connected_(deviceId);
            if (device == null) return NotConnected;
            var ids = device.Users.Keys.Where(id => cbIsAcceptableUserID == null || cbIsAcceptableUserID(id) != 0).ToList();
            outUidObjs = Marshal.AllocHGlobal(Math.Max(1, ids.Count * 32));
            for (var i = 0; i < ids.Count; i++)
            {
                var uid = new byte[32];
                var bytes = Encoding.ASCII.GetBytes(ids[i]);
                Array.Copy(bytes, uid, bytes.Length);
                Marshal.Copy(uid, 0, IntPtr.Add(outUidObjs, i * 32), 32);
            }
            outNumUids = (uint) ids.Count;
            return Success;
        }

        /// <summary>Removes the listed users with all their credentials.</summary>
        public static int BS2_DeleteUserAll(IntPtr context, uint deviceId, IntPtr uids, uint uidCount)
        {
            var device = BS2Device.Connected_(deviceId);
            if (device == null) return NotConnected;
            var ids = ReadUids(uids, uidCount);
            if (ids.Any(id => !device.Users.ContainsKey(id))) return NotFound;
            ids.ForEach(id => device.Users.Remove(id));
            return Success;
        }

        /// <summary>Writes back the listed users that the device holds; ids it does not hold are passed over.</summary>
        public static int BS2_ModifyUser(IntPtr context, uint deviceId, IntPtr uids, uint uidCount)
        {
            var device = BS2Device.Connected_(deviceId);
            if (device == null) return NotConnected;
            foreach (var user in ReadUids(uids, uidCount).Where(device.Users.ContainsKey).Select(id => device.Users[id]))
            {
                user.User.numFingers = (byte) user.Fingers.Count;
            }
            return Success;
        }

        public static int BS2_RemoveAllUser(IntPtr context, uint deviceId)
        {
            var device = BS2Device.Connected_(deviceId);
            if (device == null) return NotConnected;
            device.Users.Clear();
            return Success;
        }

        /// <summary>Hashes a plain PIN (ANSI text) into the 32 bytes a user record keeps.</summary>
        public static int BS2_MakePinCode(IntPtr context, IntPtr plaintext, IntPtr ciphertext)
        {
            var plain = Marshal.PtrToStringAnsi(plaintext);
            if (string.IsNullOrEmpty(plain)) return (int) BS2ErrorCode.BS_SDK_ERROR_INVALID_PARAM;
            using (var sha = SHA256.Create())
            {
                Marshal.Copy(sha.ComputeHash(Encoding.ASCII.GetBytes(plain)), 0, ciphertext, 32);
            }
            return Success;
        }

        public static int BS2_EnrollUserBlob(IntPtr context, uint deviceId, BS2UserBlob[] userBlob, uint userCount, byte overwriteUser)
        {
            var device = BS2Device.Connected_(deviceId);
            if (device == null) return NotConnected;
            for (var i = 0; i < userCount; i++)
            {
                var blob = userBlob[i];
                var user = Enroll(device, blob.user, blob.setting, blob.name, blob.pin, blob.fingerObjs, overwriteUser);
                if (user == null) return (int) BS2ErrorCode.BS_SDK_ERROR_INVALID_PARAM;
                user.Photo = blob.photo;
            }
            return Success;
        }

        public static int BS2_EnrollUserFaceExBlob(IntPtr context, uint deviceId, BS2UserFaceExBlob[] userBlob, uint userCount, byte overwriteUser)
        {
            var device = BS2Device.Connected_(deviceId);
            if (device == null) return NotConnected;
            for (var i = 0; i < userCount; i++)
            {
                var blob = userBlob[i];
                var user = Enroll(device, blob.user, blob.setting, blob.name, blob.pin, blob.fingerObjs, overwriteUser);
                if (user == null) return (int) BS2ErrorCode.BS_SDK_ERROR_INVALID_PARAM;
                if (blob.faceExObjs != IntPtr.Zero && blob.user.numFaces > 0)
                {
                    var header = (BS2FaceExUnwarped) Marshal.PtrToStructure(blob.faceExObjs, typeof(BS2FaceExUnwarped));
                    user.FaceImage = new byte[header.imageLen];
                    Marshal.Copy(IntPtr.Add(blob.faceExObjs, Marshal.SizeOf(typeof(BS2FaceExUnwarped))), user.FaceImage, 0, user.FaceImage.Length);
                }
            }
            return Success;
        }

        public static int BS2_SetAuthOperatorLevel(IntPtr context, uint deviceId, IntPtr operatorLevelObj, uint operatorLevelCount)
        {
            var device = BS2Device.Connected_(deviceId);
            if (device == null) return NotConnected;
            var size = Marshal.SizeOf(typeof(BS2AuthOperatorLevel));
            for (var i = 0; i < operatorLevelCount; i++)
            {
                var level = (BS2AuthOperatorLevel) Marshal.PtrToStructure(IntPtr.Add(operatorLevelObj, i * size), typeof(BS2AuthOperatorLevel));
                BS2DeviceUser user;
                if (device.Users.TryGetValue(Encoding.ASCII.GetString(level.userID).TrimEnd('\0'), out user)) user.OperatorLevel = level.level;
            }
            return Success;
        }

        /// <summary>Fills one blob a user; the fingerprints are handed out in memory the caller releases.</summary>
        public static int BS2_GetUserDatas(IntPtr context, uint deviceId, IntPtr uids, uint uidCount, BS2UserBlob[] userBlobs)
        {
            var device = BS2Device.Connected_(deviceId);
            if (device == null) return NotConnected;
            var ids = ReadUids(uids, uidCount);
            for (var i = 0; i < ids.Count; i++)
            {
                BS2DeviceUser user;
                if (!device.Users.TryGetValue(ids[i], out user)) return NotFound;
                userBlobs[i] = new BS2UserBlob
                {
                    user = user.User, setting = user.Setting, name = user.Name, pin = user.Pin, photo = user.Photo,
                    fingerObjs = user.Fingers.Count == 0 ? IntPtr.Zero : WriteArray(user.Fingers)
                };
            }
            return Success;
        }

        public static int BS2_GetUserDatasFaceEx(IntPtr context, uint deviceId, IntPtr uids, uint uidCount, BS2UserFaceExBlob[] userBlobs, uint userMask)
        {
            var device = BS2Device.Connected_(deviceId);
            if (device == null) return NotConnected;
            var ids = ReadUids(uids, uidCount);
            for (var i = 0; i < ids.Count; i++)
            {
                BS2DeviceUser user;
                if (!device.Users.TryGetValue(ids[i], out user)) return NotFound;
                userBlobs[i] = new BS2UserFaceExBlob { user = user.User, setting = user.Setting, name = user.Name, pin = user.Pin };
                if (user.FaceImage != null)
                {
                    var face = new BS2FaceExWarped { flag = 1, imageLen = (uint) user.FaceImage.Length, imageData = new byte[16384] };
                    Array.Copy(user.FaceImage, face.imageData, Math.Min(user.FaceImage.Length, face.imageData.Length));
                    userBlobs[i].faceExObjs = WriteArray(new List<BS2FaceExWarped> { face });
                }
            }
            return Success;
        }

        static BS2DeviceUser Enroll(BS2Device device, BS2User header, BS2UserSetting setting, byte[] name, byte[] pin, IntPtr fingerObjs, byte overwrite)
        {
            var user = new BS2DeviceUser { User = header, Setting = setting, Name = (byte[]) name.Clone(), Pin = (byte[]) pin.Clone() };
            if (user.Id.Length == 0 || (overwrite == 0 && device.Users.ContainsKey(user.Id))) return null;
            var size = Marshal.SizeOf(typeof(BS2Fingerprint));
            for (var i = 0; i < header.numFingers && fingerObjs != IntPtr.Zero; i++)
            {
                user.Fingers.Add((BS2Fingerprint) Marshal.PtrToStructure(IntPtr.Add(fingerObjs, i * size), typeof(BS2Fingerprint)));
            }
            device.Users[user.Id] = user;
            return user;
        }

        static List<string> ReadUids(IntPtr uids, uint count)
        {
            var ids = new List<string>();
            for (var i = 0; i < count; i++)
            {
                ids.Add(Marshal.PtrToStringAnsi(IntPtr.Add(uids, i * 32), 32).TrimEnd('\0'));
            }
            return ids;
        }

        static IntPtr WriteArray<T>(List<T> items)
        {
            var size = Marshal.SizeOf(typeof(T));
            var ptr = Marshal.AllocHGlobal(size * items.Count);
            for (var i = 0; i < items.Count; i++)
            {
                Marshal.StructureToPtr(items[i], IntPtr.Add(ptr, i * size), false);
            }
            return ptr;
        }

        static uint ToSeconds(DateTime utc) => (uint) (utc - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
    }
}
