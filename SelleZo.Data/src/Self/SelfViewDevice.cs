/*
 * Holds one device's settings as a data contract made of private fields. Each field has a property
 * that reads or writes it with no checks, so any value is stored as given, including negative
 * numbers and null strings. Only the properties marked as data members are serialized, and they go
 * under their property names. The constructor is the one place that gives two members non-default
 * starting values.
 */
using System;
using System.Runtime.Serialization;

namespace SelleZo.Data.Self
{
    /// <summary>
    /// With no explicit Name or Namespace, DataContractSerializer takes the contract name from the
    /// class name and builds the namespace from the CLR namespace, so renaming or moving the class
    /// changes what the other side must send.
    /// </summary>
    [DataContract]
    public class SelfViewDevice
    {
        /// <summary>
        /// The backing fields carry no serialization attributes of their own; the contract is
        /// defined by the marked properties below, so a field is only sent if its property is
        /// marked.
        /// </summary>
        private int deviceNumberField;

        private int restQIDField;

        private int productNumberField;

        private short producerNoField;

        private short productTypeField;

        private short enrollStandardField;

        private int branchCodeField;

        private string devicePasswordField;

        private short connectionTypeField;

        private string deviceIpField;

        /// <summary>
        /// Nullable, so an unset port can be told apart from port 0; with a plain int, a missing
        /// member would read back as 0.
        /// </summary>
        private Nullable<int> tcpPortField;

        private short deviceTypeField;

        private bool isAutoCollectActiveField;

        private int retryField;

        private int baudRateField;

        private short comPortField;

        private bool baudAdjustField;

        private string restTitleField;

        private bool hasFingerPrintField;

        private bool hasFaceField;

        private bool hasRfReaderField;

        /// <summary>
        /// Null stays distinct from every real DateTime value, including DateTime.MinValue, which a
        /// non-nullable field would have to use for the unset case.
        /// </summary>
        private Nullable<System.DateTime> lastReadTimeField;

        private int timeoutForDeviceConnectField;

        private bool clearDeviceAfterReadOutField;

        /// <summary>
        /// Lacks the Field suffix the other fields use, but it is serialized through PrinterName
        /// just the same.
        /// </summary>
        private string printerName;

        /// <summary>
        /// Objects built in code start with TimeoutForDeviceConnect at 5 and
        /// ClearDeviceAfterReadOut true; every other field keeps its type default of 0, false or
        /// null.
        /// </summary>
        public SelfViewDevice()
        {
            // DataContractSerializer does not run constructors when it deserializes, so an
            // incoming message that omits this member leaves it at 0, not 5, and the one below at
            // false, not true.
            this.timeoutForDeviceConnectField = 5;
            this.clearDeviceAfterReadOutField = true;
        }

        /// <summary>
        /// Contract member names default to these property names, and with no Order set, the
        /// serializer writes the members in alphabetical order rather than in declaration order.
        /// </summary>
        [DataMember]
        public int DeviceNumber
        {
            get
            {
                return this.deviceNumberField;
            }
            set
            {
                this.deviceNumberField = value;
            }
        }


        [DataMember]
        public int RestQID
        {
            get
            {
                return this.restQIDField;
            }
            set
            {
                this.restQIDField = value;
            }
        }

        [DataMember]
        public int ProductNumber
        {
            get
            {
                return this.productNumberField;
            }
            set
            {
                this.productNumberField = value;
            }
        }

        [DataMember]
        public short ProducerNo
        {
            get
            {
                return this.producerNoField;
            }
            set
            {
                this.producerNoField = value;
            }
        }

        [DataMember]
        public short ProductType
        {
            get
            {
                return this.productTypeField;
            }
            set
            {
                this.productTypeField = value;
            }
        }

        [DataMember]
        public short EnrollStandard
        {
            get
            {
                return this.enrollStandardField;
            }
            set
            {
                this.enrollStandardField = value;
            }
        }

        [DataMember]
        public int BranchCode
        {
            get
            {
                return this.branchCodeField;
            }
            set
            {
                this.branchCodeField = value;
            }
        }

        /// <summary>
        /// Marked like every other member, so the value is written into the serialized form exactly
        /// as it is held here.
        /// </summary>
        [DataMember]
        public string DevicePassword
        {
            get
            {
                return this.devicePasswordField;
            }
            set
            {
                this.devicePasswordField = value;
            }
        }

        [DataMember]
        public short ConnectionType
        {
            get
            {
                return this.connectionTypeField;
            }
            set
            {
                this.connectionTypeField = value;
            }
        }

        [DataMember]
        public string DeviceIp
        {
            get
            {
                return this.deviceIpField;
            }
            set
            {
                this.deviceIpField = value;
            }
        }

        /// <summary>
        /// A null port is written out as an explicit nil element rather than left out, because
        /// EmitDefaultValue is not set to false.
        /// </summary>
        [DataMember]
        public Nullable<int> TcpPort
        {
            get
            {
                return this.tcpPortField;
            }
            set
            {
                this.tcpPortField = value;
            }
        }

        [DataMember]
        public short DeviceType
        {
            get
            {
                return this.deviceTypeField;
            }
            set
            {
                this.deviceTypeField = value;
            }
        }

        [DataMember]
        public bool IsAutoCollectActive
        {
            get
            {
                return this.isAutoCollectActiveField;
            }
            set
            {
                this.isAutoCollectActiveField = value;
            }
        }

        [DataMember]
        public int Retry
        {
            get
            {
                return this.retryField;
            }
            set
            {
                this.retryField = value;
            }
        }

        [DataMember]
        public int BaudRate
        {
            get
            {
                return this.baudRateField;
            }
            set
            {
                this.baudRateField = value;
            }
        }

        [DataMember]
        public short ComPort
        {
            get
            {
                return this.comPortField;
            }
            set
            {
                this.comPortField = value;
            }
        }

        /// <summary>
        /// Like the other bool members, this reads back as false when a message does not include
        /// it.
        /// </summary>
        [DataMember]
        public bool BaudAdjust
        {
            get
            {
                return this.baudAdjustField;
            }
            set
            {
                this.baudAdjustField = value;
            }
        }

       
        [DataMember]
        public string RestTitle
        {
            get
            {
                return this.restTitleField;
            }
            set
            {
                this.restTitleField = value;
            }
        }

        [DataMember]
        public bool HasFingerPrint
        {
            get
            {
                return this.hasFingerPrintField;
            }
            set
            {
                this.hasFingerPrintField = value;
            }
        }

        [DataMember]
        public bool HasFace
        {
            get
            {
                return this.hasFaceField;
            }
            set
            {
                this.hasFaceField = value;
            }
        }

        [DataMember]
        public bool HasRfReader
        {
            get
            {
                return this.hasRfReaderField;
            }
            set
            {
                this.hasRfReaderField = value;
            }
        }

        [DataMember]
        public Nullable<System.DateTime> LastReadTime
        {
            get
            {
                return this.lastReadTimeField;
            }
            set
            {
                this.lastReadTimeField = value;
            }
        }

       

        /// <summary>
        /// The setter accepts any int, including zero or negative values; nothing here keeps the
        /// value at the 5 set in the constructor.
        /// </summary>
        [DataMember]
        public int TimeoutForDeviceConnect
        {
            get
            {
                return this.timeoutForDeviceConnectField;
            }
            set
            {
                this.timeoutForDeviceConnectField = value;
            }
        }

        [DataMember]
        public bool ClearDeviceAfterReadOut
        {
            get
            {
                return this.clearDeviceAfterReadOutField;
            }
            set
            {
                this.clearDeviceAfterReadOutField = value;
            }
        }

        /// <summary>
        /// Serialized under the name PrinterName; the contract depends only on the property name,
        /// not on the name of its backing field.
        /// </summary>
        [DataMember]
        public string PrinterName
        {
            get
            {
                return this.printerName;
            }
            set
            {
                this.printerName = value;
            }
        }
    }
}
