// Stand-in for the AxFP_CLOCKLib ActiveX control (FP terminal SDK), which is not served here and
// needs a terminal these machines lack. A terminal is an FpClock held in memory and placed at an
// address with FpClock.Place; AxFP_CLOCK opens it after SetIPAddress and keeps its enrolled users
// (backup numbers 0-9 fingers, 10 password, 11 card), photos and attendance log there, with the
// control's buffered reads (ReadAllUserID then GetAllUserID, ReadGeneralLogData then
// GetGeneralLogData) and GetLastError codes.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace AxFP_CLOCKLib
{
    public class FpEnrollment
    {
        public int UserId { get; set; }
        public int BackupNumber { get; set; }
        public int Privilege { get; set; }
        public bool Enabled { get; set; } = true;
        public int[] Data { get; set; }
        public int Password { get; set; }
    }

    public class FpLogRecord
    {
        public int UserId { get; set; }
        public int VerifyMode { get; set; }
        public DateTime Time { get; set; }
    }

    /// <summary>An in-memory FP terminal.</summary>
    public class FpClock
    {
        static readonly ConcurrentDictionary<string, FpClock> Placed = new ConcurrentDictionary<string, FpClock>();

        public int Password { get; set; }
        public TimeSpan ClockOffset { get; set; }
        public bool Enabled { get; set; } = true;
        public List<FpEnrollment> Enrollments { get; } = new List<FpEnrollment>();
        public Dictionary<int, string> Names { get; } = new Dictionary<int, string>();
        public Dictionary<int, byte[]> Photos { get; } = new Dictionary<int, byte[]>();
        public List<FpLogRecord> Log { get; } = new List<FpLogRecord>();
        public DateTime Now { get { return DateTime.Now + ClockOffset; } }

        public static FpClock Place(string ip, int port)
        {
            var clock = new FpClock();
            Placed[ip + ":" + port] = clock;
            return clock;
        }

        internal static FpClock At(string ip, int port)
        {
            FpClock clock;
            return Placed.TryGetValue(ip + ":" + port, out clock) ? clock : null;
        }
    }

    public class AxFP_CLOCK : IDisposable
    {
        // Control error codes.
        const int ErrNone = 0;
        const int ErrNotOpened = 1;
        const int ErrInvalidParam = 4;
        const int ErrNotEnrolled = 5;
        const int ErrNoData = 6;
        const int ErrCannotConnect = 7;

        string ip;
        int port;
        int password;
        FpClock clock;
        int lastError;
        Queue<FpEnrollment> userBuffer = new Queue<FpEnrollment>();
        Queue<FpLogRecord> logBuffer = new Queue<FpLogRecord>();

        public object AccessibilityObject { get { return this; } }

        public bool SetIPAddress(ref string ipAddress, int portNumber, int communicationPassword)
        {
            if (string.IsNullOrWhiteSpace(ipAddress) || portNumber < 1) return Fail(ErrInvalidParam);
            ip = ipAddress; port = portNumber; password = communicationPassword;
            return true;
        }

        public bool OpenCommPort(int machineNumber)
        {
            var found = ip == null ? null : FpClock.At(ip, port);
            if (found == null || (found.Password != 0 && found.Password != password)) return Fail(ErrCannotConnect);
            clock = found;
            lastError = ErrNone;
            return true;
        }

        public void CloseCommPort() { clock = null; }

        public bool GetLastError(ref int errorCode)
        {
            errorCode = lastError;
            return true;
        }

        bool Fail(int code) { lastError = code; return false; }

        bool Ready() { return clock != null || Fail(ErrNotOpened); }

        /// <summary>Sets the terminal's clock to this computer's time.</summary>
        public bool SetDeviceTime(int machineNumber)
        {
            if (!Ready()) return false;
            clock.ClockOffset = TimeSpan.Zero;
            return true;
        }

        public bool GetDeviceTime(int machineNumber, ref int year, ref int month, ref int day, ref int hour, ref int minute, ref int dayOfWeek)
        {
            if (!Ready()) return false;
            var now = clock.Now;
            year = now.Year; month = now.Month; day = now.Day; hour = now.Hour; minute = now.Minute; dayOfWeek = (int)now.DayOfWeek;
            return true;
        }

        /// <summary>Status 27 is the day of week; 1 users, 2 log records; others 0.</summary>
        public bool GetDeviceStatus(int machineNumber, int status, ref int value)
        {
            if (!Ready()) return false;
            switch (status)
            {
                case 27: value = (int)clock.Now.DayOfWeek; break;
                case 1: value = clock.Enrollments.Select(e => e.UserId).Distinct().Count(); break;
                case 2: value = clock.Log.Count; break;
                default: value = 0; break;
            }
            return true;
        }

        public bool EnableDevice(int machineNumber, int flag)
        {
            if (!Ready()) return false;
            clock.Enabled = flag != 0;
            return true;
        }

        public bool EnableUser(int machineNumber, int enrollNumber, int eMachineNumber, int backupNumber, int flag)
        {
            if (!Ready()) return false;
            var entries = clock.Enrollments.Where(e => e.UserId == enrollNumber).ToList();
            if (entries.Count == 0) return Fail(ErrNotEnrolled);
            foreach (var e in entries) e.Enabled = flag != 0;
            return true;
        }

        public bool SetEnrollData(int machineNumber, int enrollNumber, int eMachineNumber, int backupNumber, int privilege, ref object enrollData, int enrollPassword)
        {
            if (!Ready()) return false;
            if (enrollNumber < 1 || backupNumber < 0 || backupNumber > 11) return Fail(ErrInvalidParam);
            var data = enrollData as int[];
            if (backupNumber <= 9 && data == null)
            {
                var bytes = enrollData as byte[];
                if (bytes == null) return Fail(ErrInvalidParam);
                data = new int[(bytes.Length + 3) / 4];
                Buffer.BlockCopy(bytes, 0, data, 0, bytes.Length);
            }
            clock.Enrollments.RemoveAll(e => e.UserId == enrollNumber && e.BackupNumber == backupNumber);
            clock.Enrollments.Add(new FpEnrollment { UserId = enrollNumber, BackupNumber = backupNumber, Privilege = privilege, Data = data, Password = enrollPassword });
            return true;
        }

        public bool GetEnrollData(int machineNumber, int enrollNumber, int eMachineNumber, int backupNumber, ref int privilege, ref object enrollData, ref int enrollPassword)
        {
            if (!Ready()) return false;
            var entry = clock.Enrollments.FirstOrDefault(e => e.UserId == enrollNumber && e.BackupNumber == backupNumber);
            if (entry == null) return Fail(ErrNotEnrolled);
            privilege = entry.Privilege;
            enrollPassword = entry.Password;
            if (entry.Data != null)
            {
                var target = enrollData as int[] ?? new int[entry.Data.Length];
                Array.Copy(entry.Data, target, Math.Min(target.Length, entry.Data.Length));
                enrollData = target;
            }
            return true;
        }

        public bool DeleteEnrollData(int machineNumber, int enrollNumber, int eMachineNumber, int backupNumber)
        {
            if (!Ready()) return false;
            if (clock.Enrollments.RemoveAll(e => e.UserId == enrollNumber && e.BackupNumber == backupNumber) == 0) return Fail(ErrNotEnrolled);
            if (!clock.Enrollments.Any(e => e.UserId == enrollNumber)) { clock.Names.Remove(enrollNumber); clock.Photos.Remove(enrollNumber); }
            return true;
        }

        /// <summary>Removes every enrolled user, name and photo.</summary>
        public bool ClearKeeperData(int machineNumber)
        {
            if (!Ready()) return false;
            clock.Enrollments.Clear();
            clock.Names.Clear();
            clock.Photos.Clear();
            return true;
        }

        public bool SetUserName(int type, int machineNumber, int enrollNumber, int eMachineNumber, ref object name)
        {
            if (!Ready()) return false;
            if (enrollNumber < 1) return Fail(ErrInvalidParam);
            clock.Names[enrollNumber] = Convert.ToString(name);
            return true;
        }

        public bool SetEnrollPhoto(int machineNumber, int enrollNumber, int size, IntPtr image)
        {
            if (!Ready()) return false;
            if (size <= 0 || image == IntPtr.Zero) return Fail(ErrInvalidParam);
            var bytes = new byte[size];
            Marshal.Copy(image, bytes, 0, size);
            clock.Photos[enrollNumber] = bytes;
            return true;
        }

        /// <summary>Copies the photo into the buffer and sets size to its length; fails when the buffer is too small.</summary>
        public bool GetEnrollPhoto(int machineNumber, int enrollNumber, ref int size, IntPtr image)
        {
            if (!Ready()) return false;
            byte[] bytes;
            if (!clock.Photos.TryGetValue(enrollNumber, out bytes)) return Fail(ErrNoData);
            if (bytes.Length > size) return Fail(ErrInvalidParam);
            Marshal.Copy(bytes, 0, image, bytes.Length);
            size = bytes.Length;
            return true;
        }

        public bool ReadAllUserID(int machineNumber)
        {
            if (!Ready()) return false;
            userBuffer = new Queue<FpEnrollment>(clock.Enrollments);
            return userBuffer.Count > 0 || Fail(ErrNoData);
        }

        public bool GetAllUserID(int machineNumber, ref int enrollNumber, ref int eMachineNumber, ref int backupNumber, ref int privilege, ref int enabled)
        {
            if (userBuffer.Count == 0) return Fail(ErrNoData);
            var e = userBuffer.Dequeue();
            enrollNumber = e.UserId; eMachineNumber = machineNumber; backupNumber = e.BackupNumber; privilege = e.Privilege; enabled = e.Enabled ? 1 : 0;
            return true;
        }

        public bool ReadGeneralLogData(int machineNumber)
        {
            if (!Ready()) return false;
            logBuffer = new Queue<FpLogRecord>(clock.Log);
            return logBuffer.Count > 0 || Fail(ErrNoData);
        }

        public bool GetGeneralLogData(int machineNumber, ref int tMachineNumber, ref int enrollNumber, ref int eMachineNumber, ref int verifyMode,
            ref int year, ref int month, ref int day, ref int hour, ref int minute)
        {
            if (logBuffer.Count == 0) return Fail(ErrNoData);
            var r = logBuffer.Dequeue();
            tMachineNumber = machineNumber; eMachineNumber = machineNumber; enrollNumber = r.UserId; verifyMode = r.VerifyMode;
            year = r.Time.Year; month = r.Time.Month; day = r.Time.Day; hour = r.Time.Hour; minute = r.Time.Minute;
            return true;
        }

        public void Dispose() { clock = null; }
    }
}
