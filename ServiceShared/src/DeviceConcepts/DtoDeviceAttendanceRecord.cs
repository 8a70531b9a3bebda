/*
 * Holds one attendance record as a data contract that can be serialized, with a private backing
 * field behind each public property. Only the properties marked as data members are serialized,
 * and their accessors read and write the fields directly. No step checks or converts a value, so
 * callers must keep related values consistent themselves. ToString gives a short one-line summary
 * of the record.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace ServiceShared.DeviceConcepts
{
    [DataContract]
    public partial class DtoDeviceAttendanceRecord
    {
        /// <summary>
        /// Each backing field is hidden from the debugger, so its value shows once, through its
        /// property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long userId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ClockVerifyModeEnumeration verifyMode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int ioType;

        /// <summary>
        /// Date and time are kept as raw integers. Nothing here derives StandardDateTime from them
        /// or checks that they agree with it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int date;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int time;

        /// <summary>
        /// The field's type is ConnectionTypeEnumeration, whatever its name suggests.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ConnectionTypeEnumeration ioRetriveCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ProducerEnumeration producerEnum;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int deviceNumber;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime standardDateTime;

        /// <summary>
        /// Fields keep their defaults until set: zero, the enum's zero value and DateTime.MinValue.
        /// DataContractSerializer does not run this constructor when it deserializes.
        /// </summary>
        public DtoDeviceAttendanceRecord()
        {
        }

        /// <summary>
        /// The serializer goes through these setters, which accept any value, including negatives.
        /// </summary>
        [DataMember]
        public int Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        [DataMember]
        public long UserId
        {
            get
            {
                return userId;
            }

            set
            {
                userId = value;
            }
        }

        [DataMember]
        public ClockVerifyModeEnumeration VerifyMode
        {
            get
            {
                return verifyMode;
            }

            set
            {
                verifyMode = value;
            }
        }

        [DataMember]
        public int IoType
        {
            get
            {
                return ioType;
            }

            set
            {
                ioType = value;
            }
        }

        [DataMember]
        public int Date
        {
            get
            {
                return date;
            }

            set
            {
                date = value;
            }
        }

        [DataMember]
        public int Time
        {
            get
            {
                return time;
            }

            set
            {
                time = value;
            }
        }

        [DataMember]
        public ConnectionTypeEnumeration IoRetriveCode
        {
            get
            {
                return ioRetriveCode;
            }

            set
            {
                ioRetriveCode = value;
            }
        }

        [DataMember]
        public ProducerEnumeration ProducerEnum
        {
            get
            {
                return producerEnum;
            }

            set
            {
                producerEnum = value;
            }
        }

        [DataMember]
        public int DeviceNumber
        {
            get
            {
                return deviceNumber;
            }

            set
            {
                deviceNumber = value;
            }
        }

        /// <summary>
        /// If this is never set, it stays DateTime.MinValue and is serialized that way.
        /// </summary>
        [DataMember]
        public DateTime StandardDateTime
        {
            get
            {
                return standardDateTime;
            }

            set
            {
                standardDateTime = value;
            }
        }


        /// <summary>
        /// The fields are tab-separated. UserId 7, Date 1, Time 2 and DeviceNumber 3 give "User ID:
        /// 7\tDate: 1\tTime: 2\tDevice Number: 3". VerifyMode, IoType and the enums are left out.
        /// </summary>
        public override string ToString()
        {
            string format = "User ID: {0}\tDate: {1}\tTime: {2}\tDevice Number: {3}";
            object[] args = new object[] { this.UserId, this.Date, this.Time, this.DeviceNumber };
            return string.Format(format, args);
        }
    }

}
