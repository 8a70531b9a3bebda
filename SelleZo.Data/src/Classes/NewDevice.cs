/*
 * Holds the settings of one device as plain get/set properties, each backed by its own private
 * field with no checks or side effects, so any value, including a null string, is stored as given.
 * Several settings are kept as raw short or int numbers. A group of read-only properties at the
 * end casts those numbers to enumerations from DalnoroDefinitions so callers can compare against
 * named members. IsAutoCollectActive is the one setting that can also be written through its enum
 * form: that setter writes back through the short property, so both views share the one field.
 */
using System;
using Dalnoro.SharedConcepts;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace SelleZo.Data.Classes
{
    public class NewDevice
    {
        private int _deviceNumber;

        private int _gateId;

        private int _productNumber;

        private short _producerNo;

        private short _productType;

        private short _enrollStandard;

        private int _branchCode;

        private string _devicePassword;

        private short _connectionType;

        private string _deviceIp;

        /// <summary>
        /// Nullable, unlike the other numeric settings, so an absent port stays null instead of
        /// defaulting to 0; callers reading TcpPort must handle null before using the number.
        /// </summary>
        private int? _tcpPort;

        private short _deviceType;

        /// <summary>
        /// Stored as a short rather than a bool; IsAutoCollectActiveEnum reads and writes this same
        /// field, so a value set through either property is seen by the other.
        /// </summary>
        private short _isAutoCollectActive;

        private int _retry;

        private int _baudRate;

        private short _comPort;

        private bool _baudAdjust;

        private string _gateTitle;

        private bool _hasFingerPrint;

        private bool _hasFace;

        private bool _hasRfReader;

        /// <summary>
        /// Null is kept distinct from every DateTime value, so a newly constructed device has no
        /// read time instead of DateTime.MinValue.
        /// </summary>
        private DateTime? _lastReadTime;

        private bool _hasU;

        private bool _rcs;

        private int _timeOut;

        public int DeviceNumber
        {
            get { return _deviceNumber; }
            set { _deviceNumber = value; }
        }

        public int GateId
        {
            get { return _gateId; }
            set { _gateId = value; }
        }

        public int ProductNumber
        {
            get { return _productNumber; }
            set { _productNumber = value; }
        }

        public short ProducerNo
        {
            get { return _producerNo; }
            set { _producerNo = value; }
        }

        public short ProductType
        {
            get { return _productType; }
            set { _productType = value; }
        }

        public short EnrollStandard
        {
            get { return _enrollStandard; }
            set { _enrollStandard = value; }
        }

        public int BranchCode
        {
            get { return _branchCode; }
            set { _branchCode = value; }
        }

        public string DevicePassword
        {
            get { return _devicePassword; }
            set { _devicePassword = value; }
        }

        public short ConnectionType
        {
            get { return _connectionType; }
            set { _connectionType = value; }
        }

        public string DeviceIp
        {
            get { return _deviceIp; }
            set { _deviceIp = value; }
        }

        public int? TcpPort
        {
            get { return _tcpPort; }
            set { _tcpPort = value; }
        }

        public short DeviceType
        {
            get { return _deviceType; }
            set { _deviceType = value; }
        }

        public short IsAutoCollectActive
        {
            get { return _isAutoCollectActive; }
            set { _isAutoCollectActive = value; }
        }

        public int Retry
        {
            get { return _retry; }
            set { _retry = value; }
        }

        public int BaudRate
        {
            get { return _baudRate; }
            set { _baudRate = value; }
        }

        public short ComPort
        {
            get { return _comPort; }
            set { _comPort = value; }
        }

        public bool BaudAdjust
        {
            get { return _baudAdjust; }
            set { _baudAdjust = value; }
        }

        public string GateTitle
        {
            get { return _gateTitle; }
            set { _gateTitle = value; }
        }

        public bool HasFingerPrint
        {
            get { return _hasFingerPrint; }
            set { _hasFingerPrint = value; }
        }

        public bool HasFace
        {
            get { return _hasFace; }
            set { _hasFace = value; }
        }

        public bool HasRfReader
        {
            get { return _hasRfReader; }
            set { _hasRfReader = value; }
        }

        public DateTime? LastReadTime
        {
            get { return _lastReadTime; }
            set { _lastReadTime = value; }
        }

        public bool HasU
        {
            get { return _hasU; }
            set { _hasU = value; }
        }

        public bool RCS
        {
            get { return _rcs; }
            set { _rcs = value; }
        }

        public int TimeOut
        {
            get { return _timeOut; }
            set { _timeOut = value; }
        }

        /// <summary>
        /// Each of these casts reads the current raw number on every access, so it follows later
        /// changes to ConnectionType, BaudRate, DeviceType, ProducerNo or EnrollStandard. A C# enum
        /// cast does not validate: a number with no named member comes back as an unnamed enum
        /// value instead of throwing.
        /// </summary>
        public DalnoroDefinitions.ConnectionTypeEnumeration ConnectionTypeEnum => (DalnoroDefinitions.ConnectionTypeEnumeration)ConnectionType;

        public DalnoroDefinitions.BaudRateEnumeration BaudRateEnum => (DalnoroDefinitions.BaudRateEnumeration)BaudRate;

        public DalnoroDefinitions.DeviceTypeEnumeration DeviceTypeEnum => (DalnoroDefinitions.DeviceTypeEnumeration)DeviceType;

        public DalnoroDefinitions.ProducerEnumeration ProducerEnum => (DalnoroDefinitions.ProducerEnumeration)ProducerNo;

        public DalnoroDefinitions.EnrollStandardEnumeration EnrollStandardEnum => (DalnoroDefinitions.EnrollStandardEnumeration)EnrollStandard;

        /// <summary>
        /// The getter casts the short to AutoCollectStatusEnumeration and the setter casts back
        /// with (short), so assigning a member whose number n fits in a short leaves
        /// IsAutoCollectActive equal to n, and reading the enum again returns that same member.
        /// </summary>
        public DalnoroDefinitions.AutoCollectStatusEnumeration IsAutoCollectActiveEnum { get { return (DalnoroDefinitions.AutoCollectStatusEnumeration)IsAutoCollectActive; } set { IsAutoCollectActive = (short)value; } }
    }
}
