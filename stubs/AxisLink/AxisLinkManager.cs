// Stand-in for the link library the Virdi clock driver talks through (AxisLinkManager and its
// ZKError text helpers), which is not served here and needs terminals these machines lack. A
// terminal is an AxisTerminal held in memory and placed at an address with AxisTerminal.Place; a
// connect finds it there and keeps it under its connection type and machine number, which every
// later call names. The terminal keeps its users and its access log; a log read of type NewLog
// hands over the rows not read before, AllLog every row.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using SelleZo.ServiceShared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace ServiceShared.DeviceConcepts
{
    public enum DeviceLogTypeEnum
    {
        NewLog = 1,
        AllLog = 2,
    }

    /// <summary>An in-memory terminal: its product data, users and access log.</summary>
    public class AxisTerminal
    {
        static readonly ConcurrentDictionary<string, AxisTerminal> Placed = new ConcurrentDictionary<string, AxisTerminal>();

        public string ProductData { get; set; } = "AC-2100 v1.0";
        public Dictionary<uint, DtoDeviceUserInfo> Users { get; } = new Dictionary<uint, DtoDeviceUserInfo>();
        public List<DtoDeviceAttendanceRecord> Log { get; } = new List<DtoDeviceAttendanceRecord>();
        internal int ReadUpTo { get; set; }

        public static AxisTerminal Place(string ip, int port)
        {
            var terminal = new AxisTerminal();
            Placed[ip + ":" + port] = terminal;
            return terminal;
        }

        internal static AxisTerminal At(string ip, int port)
        {
            AxisTerminal terminal;
            return ip != null && Placed.TryGetValue(ip + ":" + port, out terminal) ? terminal : null;
        }
    }

    public static class AxisLinkManager
    {
        static readonly ConcurrentDictionary<string, AxisTerminal> Connected = new ConcurrentDictionary<string, AxisTerminal>();

        static string Key(ConnectionTypeEnumeration connectionType, int machineNumber)
        {
            return (int)connectionType + "/" + machineNumber;
        }

        static AxisTerminal Terminal(ConnectionTypeEnumeration connectionType, int machineNumber)
        {
            AxisTerminal terminal;
            if (!Connected.TryGetValue(Key(connectionType, machineNumber), out terminal))
                throw new InvalidOperationException("Terminal " + machineNumber + " is not connected.");
            return terminal;
        }

        public static bool Connect(BaseDriver driver)
        {
            var info = driver.GetDeviceInfo();
            var terminal = AxisTerminal.At(info.Ip, info.TcpPort);
            if (terminal == null)
                return false;
            Connected[Key(info.ConnectionTypeEnum, info.MachineNumber)] = terminal;
            return true;
        }

        public static bool IsConnected(ConnectionTypeEnumeration connectionType, int machineNumber)
        {
            return Connected.ContainsKey(Key(connectionType, machineNumber));
        }

        public static string GetProductData(ConnectionTypeEnumeration connectionType, int clientId, int machineNumber)
        {
            return Terminal(connectionType, machineNumber).ProductData;
        }

        public static List<DtoDeviceAttendanceRecord> GetAttendanceData(ConnectionTypeEnumeration connectionType, int clientId, int machineNumber, DeviceLogTypeEnum logType)
        {
            var terminal = Terminal(connectionType, machineNumber);
            lock (terminal)
            {
                var from = logType == DeviceLogTypeEnum.NewLog ? terminal.ReadUpTo : 0;
                var rows = terminal.Log.Skip(from).ToList();
                if (logType == DeviceLogTypeEnum.NewLog)
                    terminal.ReadUpTo = terminal.Log.Count;
                return rows;
            }
        }

        public static int GetLogCount(List<DtoDeviceAttendanceRecord> log)
        {
            return log.Count;
        }

        public static int GetUserCount(ConnectionTypeEnumeration connectionType, int machineNumber)
        {
            return Terminal(connectionType, machineNumber).Users.Count;
        }

        public static void SetPersonnelInfo(ConnectionTypeEnumeration connectionType, int clientId, int machineNumber, DtoDeviceUserInfo userInfo)
        {
            var terminal = Terminal(connectionType, machineNumber);
            lock (terminal)
                terminal.Users[userInfo.UserId] = userInfo;
        }

        public static List<DtoDeviceUserInfo> GetUserInfos(ConnectionTypeEnumeration connectionType, int clientId, int machineNumber, EnrollTypeEnumeration enrollType)
        {
            var terminal = Terminal(connectionType, machineNumber);
            lock (terminal)
                return terminal.Users.Values.OrderBy(u => u.UserId).Select(u => Read(u, enrollType)).ToList();
        }

        public static DtoDeviceUserInfo GetUserInfo(ConnectionTypeEnumeration connectionType, int clientId, int machineNumber, int userId, EnrollTypeEnumeration enrollType)
        {
            var terminal = Terminal(connectionType, machineNumber);
            DtoDeviceUserInfo user;
            lock (terminal)
                return terminal.Users.TryGetValue((uint)userId, out user) ? Read(user, enrollType) : null;
        }

        public static void DeleteUserInfo(ConnectionTypeEnumeration connectionType, int clientId, int machineNumber, int userId)
        {
            var terminal = Terminal(connectionType, machineNumber);
            lock (terminal)
                terminal.Users.Remove((uint)userId);
        }

        public static void ClearAllUserInfo(ConnectionTypeEnumeration connectionType, int clientId, int machineNumber)
        {
            var terminal = Terminal(connectionType, machineNumber);
            lock (terminal)
                terminal.Users.Clear();
        }

        /// <summary>A user as the terminal hands it over: the templates of the asked kind, and how many it holds.</summary>
        static DtoDeviceUserInfo Read(DtoDeviceUserInfo stored, EnrollTypeEnumeration enrollType)
        {
            var withFingers = enrollType == EnrollTypeEnumeration.FingerPrint || enrollType == EnrollTypeEnumeration.All;
            var withFaces = enrollType == EnrollTypeEnumeration.Face || enrollType == EnrollTypeEnumeration.All;
            var user = new DtoDeviceUserInfo
            {
                UserId = stored.UserId,
                UserName = stored.UserName,
                Password = stored.Password,
                Privilege = stored.Privilege,
                CardId = stored.CardId,
                IsEnable = stored.IsEnable,
                NumberOfFinger = stored.FingerDataList.Count,
                NumberOfFace = stored.FaceDataList.Count,
            };
            if (withFingers)
                user.FingerDataList.AddRange(stored.FingerDataList);
            if (withFaces)
                user.FaceDataList.AddRange(stored.FaceDataList);
            return user;
        }
    }

    /// <summary>The link library's text forms of a link test's answers.</summary>
    public static class ZKError
    {
        /// <summary>Stamps the time of the test.</summary>
        public static void DateTimeToString(ref DateTime? dateTime)
        {
            dateTime = DateTime.Now;
        }

        /// <summary>The code as the terminal shows it.</summary>
        public static string ErrorCodeToString(ref int errorCode)
        {
            return errorCode.ToString();
        }
    }
}
