// Stand-in for the EosClocks library (EOS terminal SDK), which is not served here and needs a
// terminal these machines lack. A terminal is an EosClock held in memory and placed at an address
// with EosClock.Place; a Clock made over a Connection to that address reads its record ring buffer
// (head and tail pointers, fetch and delete one record at a time) and sets its time.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace EosClocks
{
    public enum ProtocolType { ETHERNET, SERIAL, OLD, NEW }

    /// <summary>An in-memory EOS terminal: its version, clock offset and the records not yet deleted.</summary>
    public class EosClock
    {
        static readonly ConcurrentDictionary<string, EosClock> Placed = new ConcurrentDictionary<string, EosClock>();

        public string Version { get; set; } = "EOS-DN 2.1";
        public TimeSpan ClockOffset { get; set; }
        public bool Enabled { get; set; } = true;
        /// <summary>Records in the order they were punched; the oldest is fetched first.</summary>
        public Queue<ClockRecord> Records { get; } = new Queue<ClockRecord>();
        /// <summary>Slots read so far: the tail pointer.</summary>
        public int Tail { get; set; }

        public static EosClock Place(string ip, int port)
        {
            var clock = new EosClock();
            Placed[ip + ":" + port] = clock;
            return clock;
        }

        internal static EosClock At(string ip, int port)
        {
            EosClock clock;
            return Placed.TryGetValue(ip + ":" + port, out clock) ? clock : null;
        }
    }

    public class Connection
    {
        internal Connection(string ip, int port) { Ip = ip; Port = port; }
        public string Ip { get; private set; }
        public int Port { get; private set; }
        internal EosClock Device { get; set; }

        public void Disconnect() { Device = null; }
    }

    public static class ConnectionFactory
    {
        public static Connection CreateConnection(string ip, int port, int connectTimeout, int readTimeout, int writeTimeout)
        {
            return new Connection(ip, port);
        }
    }

    public static class ClockFactory
    {
        public static Clock CreateClock(Connection connection, ProtocolType transport, int address, ProtocolType protocol)
        {
            return new Clock(connection);
        }
    }

    /// <summary>A time stamp as the terminal keeps it, yyyyMMddHHmm.</summary>
    public class ClockDateTime
    {
        readonly DateTime value;
        public ClockDateTime(DateTime value) { this.value = value; }
        public int HHMM() { return value.Hour * 100 + value.Minute; }
        public DateTime ToDateTime() { return value; }
    }

    public class ClockRecord
    {
        readonly DateTime time;
        readonly bool isIn;
        readonly bool noMatch;
        readonly bool manual;

        public ClockRecord(DateTime time, bool isIn, bool noMatch = false, bool manuallyAdded = false)
        {
            this.time = new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, 0);
            this.isIn = isIn;
            this.noMatch = noMatch;
            manual = manuallyAdded;
        }

        public int YYYYMMDD() { return time.Year * 10000 + time.Month * 100 + time.Day; }
        public ClockDateTime YYYYMMDDHHMM() { return new ClockDateTime(time); }
        public bool inOut() { return isIn; }
        public bool NoMatch() { return noMatch; }
        public bool ManuallyAdded() { return manual; }
    }

    public class InvalidRecordException : Exception
    {
        public InvalidRecordException(string message) : base(message) { }
    }

    public class InvalidDataRecordException : Exception
    {
        public InvalidDataRecordException(string message) : base(message) { }
    }

    public class Clock
    {
        const int Slots = 1024;
        readonly Connection connection;

        internal Clock(Connection connection) { this.connection = connection; }

        EosClock Device
        {
            get
            {
                if (connection.Device == null) throw new InvalidOperationException("The clock is not connected.");
                return connection.Device;
            }
        }

        /// <summary>Opens the link; false when no terminal answers at the connection's address.</summary>
        public bool Connect()
        {
            connection.Device = EosClock.At(connection.Ip, connection.Port);
            return connection.Device != null;
        }

        public void SetTime(DateTime now) { Device.ClockOffset = now - DateTime.Now; }
        public DateTime ClockTime() { return DateTime.Now + Device.ClockOffset; }
        public string ClockVersion() { return Device.Version; }
        public void EnableClock() { Device.Enabled = true; }
        public bool ClockIsXE20() { return connection.Device != null && connection.Device.Version.IndexOf("XE20", StringComparison.OrdinalIgnoreCase) >= 0; }
        public bool ClockIsEmpty() { return Device.Records.Count == 0; }
        public int ClockReadTailPointer() { return Device.Tail % Slots; }
        public int ClockReadHeadPointer() { return (Device.Tail + Device.Records.Count) % Slots; }

        /// <summary>The oldest record not yet deleted; it stays until DeleteOneRecord.</summary>
        public object FetchOneRecord()
        {
            if (Device.Records.Count == 0) throw new InvalidRecordException("The clock holds no record.");
            return Device.Records.Peek();
        }

        public void DeleteOneRecord()
        {
            if (Device.Records.Count == 0) return;
            Device.Records.Dequeue();
            Device.Tail++;
        }
    }
}
