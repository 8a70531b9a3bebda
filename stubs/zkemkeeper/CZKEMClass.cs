// Stand-in for the zkemkeeper COM library (ZK terminal SDK), which is not served here and needs a
// terminal these machines lack. A terminal is a ZkClock held in memory and placed at an address
// with ZkClock.Place; CZKEMClass connects to it by address and keeps its users, templates and
// attendance log there, with the SDK's buffered read calls (ReadAllUserID then SSR_GetAllUserInfo,
// ReadGeneralLogData then SSR_GetGeneralLogData) and GetLastError codes.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace zkemkeeper
{
    public class ZkUser
    {
        public string EnrollNumber { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public int Privilege { get; set; }
        public bool Enabled { get; set; }
        public string CardNumber { get; set; }
        public int VerifyStyle { get; set; }
        public Dictionary<int, string> Fingers { get; } = new Dictionary<int, string>();
        public Dictionary<int, string> Faces { get; } = new Dictionary<int, string>();
        public byte[] Photo { get; set; }
    }

    public class ZkLogRecord
    {
        public string EnrollNumber { get; set; }
        public int VerifyMode { get; set; }
        public int InOutMode { get; set; }
        public DateTime Time { get; set; }
        public int WorkCode { get; set; }
    }

    /// <summary>An in-memory ZK terminal.</summary>
    public class ZkClock
    {
        static readonly ConcurrentDictionary<string, ZkClock> Placed = new ConcurrentDictionary<string, ZkClock>();

        public int CommPassword { get; set; }
        public string Firmware { get; set; } = "Ver 6.60";
        public TimeSpan ClockOffset { get; set; }
        public bool Enabled { get; set; } = true;
        public List<ZkUser> Users { get; } = new List<ZkUser>();
        public List<ZkLogRecord> Log { get; } = new List<ZkLogRecord>();
        public DateTime Now { get { return DateTime.Now + ClockOffset; } }

        /// <summary>Puts a terminal on the network at ip:port (replacing any there).</summary>
        public static ZkClock Place(string ip, int port)
        {
            var clock = new ZkClock();
            Placed[ip + ":" + port] = clock;
            return clock;
        }

        public static void Remove(string ip, int port)
        {
            ZkClock removed;
            Placed.TryRemove(ip + ":" + port, out removed);
        }

        internal static ZkClock At(string ip, int port)
        {
            ZkClock clock;
            return Placed.TryGetValue(ip + ":" + port, out clock) ? clock : null;
        }
    }

    public class CZKEMClass
    {
        // SDK error codes.
        const int ErrNotConnected = -1;
        const int ErrNoData = 0;
        const int ErrNotFound = -100;
        const int ErrCommPassword = -307;
        const int ErrConnect = -201;

        ZkClock clock;
        int commPassword;
        int lastError;
        Queue<ZkUser> userBuffer = new Queue<ZkUser>();
        Queue<ZkLogRecord> logBuffer = new Queue<ZkLogRecord>();
        ZkUser lastRead;
        string stagedCard;

        public bool SetCommPassword(int commKey) { commPassword = commKey; return true; }

        /// <summary>
        /// No socket is opened in this stub. Only an address given to ZkClock.Place connects, where
        /// the SDK connects to the terminal over the network.
        /// </summary>
        public bool Connect_Net(string ipAdd, int port)
        {
            var found = ZkClock.At(ipAdd, port);
            if (found == null) return Fail(ErrConnect);
            if (found.CommPassword != 0 && found.CommPassword != commPassword) return Fail(ErrCommPassword);
            clock = found;
            return true;
        }

        public void Disconnect() { clock = null; }

        public void GetLastError(ref int dwErrorCode) { dwErrorCode = lastError; }

        bool Fail(int code) { lastError = code; return false; }

        bool Ready()
        {
            if (clock != null) return true;
            lastError = ErrNotConnected;
            return false;
        }

        /// <summary>
        /// This stub only sets a flag, while the SDK's EnableDevice with false locks the terminal
        /// so users cannot use it until it is enabled again.
        /// </summary>
        public bool EnableDevice(int dwMachineNumber, bool bFlag)
        {
            if (!Ready()) return false;
            clock.Enabled = bFlag;
            return true;
        }

        public bool SetDeviceTime2(int dwMachineNumber, int dwYear, int dwMonth, int dwDay, int dwHour, int dwMinute, int dwSecond)
        {
            if (!Ready()) return false;
            clock.ClockOffset = new DateTime(dwYear, dwMonth, dwDay, dwHour, dwMinute, dwSecond) - DateTime.Now;
            return true;
        }

        /// <summary>Sets the clock from "yyyy-M-d H:m:s".</summary>
        public bool SetDeviceTimeStr(int dwMachineNumber, string time)
        {
            if (!Ready()) return false;
            DateTime value;
            if (!DateTime.TryParseExact(time, "yyyy-M-d H:m:s", CultureInfo.InvariantCulture, DateTimeStyles.None, out value)) return Fail(4);
            clock.ClockOffset = value - DateTime.Now;
            return true;
        }

        public bool GetDeviceTime(int dwMachineNumber, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute, ref int dwSecond)
        {
            if (!Ready()) return false;
            var now = clock.Now;
            dwYear = now.Year; dwMonth = now.Month; dwDay = now.Day; dwHour = now.Hour; dwMinute = now.Minute; dwSecond = now.Second;
            return true;
        }

        public bool GetFirmwareVersion(int dwMachineNumber, ref string strVersion)
        {
            if (!Ready()) return false;
            strVersion = clock.Firmware;
            return true;
        }

        /// <summary>Status values: 2 users, 3 fingerprints, 6 attendance records, 21 faces; others 0.</summary>
        public bool GetDeviceInfo(int dwMachineNumber, int dwInfo, ref int dwValue)
        {
            if (!Ready()) return false;
            switch (dwInfo)
            {
                case 2: dwValue = clock.Users.Count; break;
                case 3: dwValue = clock.Users.Sum(u => u.Fingers.Count); break;
                case 6: dwValue = clock.Log.Count; break;
                case 21: dwValue = clock.Users.Sum(u => u.Faces.Count); break;
                default: dwValue = 0; break;
            }
            return true;
        }

        public bool SetDeviceCommPwd(int dwMachineNumber, int commKey)
        {
            if (!Ready()) return false;
            clock.CommPassword = commKey;
            return true;
        }

        /// <summary>
        /// This stub only checks the connection, while the SDK has the terminal reload its data
        /// after changes.
        /// </summary>
        public bool RefreshData(int dwMachineNumber) { return Ready(); }

        public bool ClearGLog(int dwMachineNumber)
        {
            if (!Ready()) return false;
            clock.Log.Clear();
            return true;
        }

        public bool ClearAdministrators(int dwMachineNumber)
        {
            if (!Ready()) return false;
            foreach (var user in clock.Users) user.Privilege = 0;
            return true;
        }

        /// <summary>Flag 1 clears the attendance log, 2 fingerprint templates, 5 users.</summary>
        public bool ClearData(int dwMachineNumber, int dataFlag)
        {
            if (!Ready()) return false;
            if (dataFlag == 1) clock.Log.Clear();
            else if (dataFlag == 2) foreach (var user in clock.Users) user.Fingers.Clear();
            else if (dataFlag == 5) clock.Users.Clear();
            else return Fail(4);
            return true;
        }

        public bool ReadGeneralLogData(int dwMachineNumber)
        {
            if (!Ready()) return false;
            logBuffer = new Queue<ZkLogRecord>(clock.Log);
            return clock.Log.Count > 0 || Fail(ErrNoData);
        }

        public bool ReadTimeGLogData(int dwMachineNumber, int startYear, int startMonth, int startDay, int startHour, int startMinute, int startSecond,
            int endYear, int endMonth, int endDay, int endHour, int endMinute, int endSecond)
        {
            if (!Ready()) return false;
            var from = new DateTime(startYear, startMonth, startDay, startHour, startMinute, startSecond);
            var to = new DateTime(endYear, endMonth, endDay, endHour, endMinute, endSecond);
            logBuffer = new Queue<ZkLogRecord>(clock.Log.Where(r => r.Time >= from && r.Time <= to));
            return logBuffer.Count > 0 || Fail(ErrNotFound);
        }

        public bool SSR_GetGeneralLogData(int dwMachineNumber, out string dwEnrollNumber, out int dwVerifyMode, out int dwInOutMode,
            out int dwYear, out int dwMonth, out int dwDay, out int dwHour, out int dwMinute, out int dwSecond, ref int dwWorkCode)
        {
            dwEnrollNumber = ""; dwVerifyMode = dwInOutMode = dwYear = dwMonth = dwDay = dwHour = dwMinute = dwSecond = 0;
            if (logBuffer.Count == 0) return false;
            var r = logBuffer.Dequeue();
            dwEnrollNumber = r.EnrollNumber; dwVerifyMode = r.VerifyMode; dwInOutMode = r.InOutMode; dwWorkCode = r.WorkCode;
            dwYear = r.Time.Year; dwMonth = r.Time.Month; dwDay = r.Time.Day; dwHour = r.Time.Hour; dwMinute = r.Time.Minute; dwSecond = r.Time.Second;
            return true;
        }

        ZkUser Find(string enrollNumber)
        {
            return clock.Users.FirstOrDefault(u => u.EnrollNumber == enrollNumber);
        }

        /// <summary>Backup number 0-9 deletes that finger, 10 the password, 11 all fingers, 12 the user with its fingers.</summary>
        public bool SSR_DeleteEnrollData(int dwMachineNumber, string dwEnrollNumber, int dwBackupNumber)
        {
            if (!Ready()) return false;
            var user = Find(dwEnrollNumber);
            if (user == null) return Fail(ErrNotFound);
            if (dwBackupNumber >= 0 && dwBackupNumber <= 9) { if (!user.Fingers.Remove(dwBackupNumber)) return Fail(ErrNotFound); }
            else if (dwBackupNumber == 10) user.Password = null;
            else if (dwBackupNumber == 11) user.Fingers.Clear();
            else if (dwBackupNumber == 12) clock.Users.Remove(user);
            else return Fail(4);
            return true;
        }

        /// <summary>Like SSR_DeleteEnrollData; backup number 13 removes the user with its finger and face templates.</summary>
        public bool SSR_DeleteEnrollDataExt(int dwMachineNumber, string dwEnrollNumber, int dwBackupNumber)
        {
            if (!Ready()) return false;
            if (dwBackupNumber != 13) return SSR_DeleteEnrollData(dwMachineNumber, dwEnrollNumber, dwBackupNumber);
            var user = Find(dwEnrollNumber);
            if (user == null) return Fail(ErrNotFound);
            clock.Users.Remove(user);
            return true;
        }

        public bool ReadAllUserID(int dwMachineNumber)
        {
            if (!Ready()) return false;
            userBuffer = new Queue<ZkUser>(clock.Users);
            return true;
        }

        public bool SSR_GetAllUserInfo(int dwMachineNumber, out string dwEnrollNumber, out string name, out string password, out int privilege, out bool enabled)
        {
            dwEnrollNumber = name = password = ""; privilege = 0; enabled = false;
            if (userBuffer.Count == 0) return false;
            lastRead = userBuffer.Dequeue();
            dwEnrollNumber = lastRead.EnrollNumber; name = lastRead.Name; password = lastRead.Password;
            privilege = lastRead.Privilege; enabled = lastRead.Enabled;
            return true;
        }

        public bool GetStrCardNumber(out string aCardNumber)
        {
            aCardNumber = lastRead == null ? "0" : (lastRead.CardNumber ?? "0");
            return lastRead != null;
        }

        public bool SetStrCardNumber(string aCardNumber)
        {
            stagedCard = aCardNumber;
            return true;
        }

        public bool SSR_GetUserInfo(int dwMachineNumber, string dwEnrollNumber, out string name, out string password, out int privilege, out bool enabled)
        {
            name = password = ""; privilege = 0; enabled = false;
            if (!Ready()) return false;
            var user = Find(dwEnrollNumber);
            if (user == null) return Fail(ErrNotFound);
            lastRead = user;
            name = user.Name; password = user.Password; privilege = user.Privilege; enabled = user.Enabled;
            return true;
        }

        /// <summary>Adds or updates a user; a card staged by SetStrCardNumber goes with it.</summary>
        public bool SSR_SetUserInfo(int dwMachineNumber, string dwEnrollNumber, string name, string password, int privilege, bool enabled)
        {
            if (!Ready()) return false;
            long number;
            if (string.IsNullOrEmpty(dwEnrollNumber) || dwEnrollNumber.Length > 9 || !long.TryParse(dwEnrollNumber, out number) || number <= 0)
                return Fail(4);
            var user = Find(dwEnrollNumber);
            if (user == null) clock.Users.Add(user = new ZkUser { EnrollNumber = dwEnrollNumber });
            user.Name = name; user.Password = password; user.Privilege = privilege; user.Enabled = enabled;
            if (stagedCard != null) { user.CardNumber = stagedCard; stagedCard = null; }
            return true;
        }

        public bool GetUserInfoEx(int dwMachineNumber, int dwEnrollNumber, out int verifyStyle, out byte reserved)
        {
            verifyStyle = 0; reserved = 0;
            if (!Ready()) return false;
            var user = Find(Convert.ToString(dwEnrollNumber));
            if (user == null) return Fail(ErrNotFound);
            verifyStyle = user.VerifyStyle;
            return true;
        }

        public bool SetUserInfoEx(int dwMachineNumber, int dwEnrollNumber, int verifyStyle, ref byte reserved)
        {
            if (!Ready()) return false;
            var user = Find(Convert.ToString(dwEnrollNumber));
            if (user == null) return Fail(ErrNotFound);
            user.VerifyStyle = verifyStyle;
            return true;
        }

        public bool SetUserTmpExStr(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, int flag, string tmpData)
        {
            if (!Ready()) return false;
            var user = Find(dwEnrollNumber);
            if (user == null) return Fail(ErrNotFound);
            if (dwFingerIndex < 0 || dwFingerIndex > 9 || string.IsNullOrEmpty(tmpData)) return Fail(4);
            user.Fingers[dwFingerIndex] = tmpData;
            return true;
        }

        public bool GetUserTmpExStr(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, out int flag, out string tmpData, out int tmpLength)
        {
            flag = 0; tmpData = ""; tmpLength = 0;
            if (!Ready()) return false;
            var user = Find(dwEnrollNumber);
            string template;
            if (user == null || !user.Fingers.TryGetValue(dwFingerIndex, out template)) return Fail(ErrNotFound);
            flag = 1; tmpData = template; tmpLength = template.Length;
            return true;
        }

        public bool SetUserFaceStr(int dwMachineNumber, string dwEnrollNumber, int dwFaceIndex, string tmpData, int tmpLength)
        {
            if (!Ready()) return false;
            var user = Find(dwEnrollNumber);
            if (user == null) return Fail(ErrNotFound);
            if (string.IsNullOrEmpty(tmpData)) return Fail(4);
            user.Faces[dwFaceIndex] = tmpData;
            return true;
        }

        public bool GetUserFaceStr(int dwMachineNumber, string dwEnrollNumber, int dwFaceIndex, ref string tmpData, ref int tmpLength)
        {
            if (!Ready()) return false;
            var user = Find(dwEnrollNumber);
            string template;
            if (user == null || !user.Faces.TryGetValue(dwFaceIndex, out template)) return Fail(ErrNotFound);
            tmpData = template;
            tmpLength = template.Length;
            return true;
        }

        /// <summary>Loads photos named "&lt;enroll number&gt;.jpg" (or any "*_&lt;number&gt;.jpg") from a file or folder.</summary>
        public bool SSR_SetUserPhoto(int dwMachineNumber, string fileName)
        {
            if (!Ready()) return false;
            var files = Directory.Exists(fileName) ? Directory.GetFiles(fileName, "*.jpg") : File.Exists(fileName) ? new[] { fileName } : new string[0];
            if (files.Length == 0) return Fail(ErrNotFound);
            foreach (var file in files)
            {
                var stem = Path.GetFileNameWithoutExtension(file);
                var user = Find(stem.Substring(stem.LastIndexOf('_') + 1));
                if (user != null) user.Photo = File.ReadAllBytes(file);
            }
            return true;
        }
    }
}
