/*
 * Declares plain data classes that hold no logic and share no state. DtoDeviceInfo groups
 * connection values (an IP address, a TCP port, a COM port and a baud-rate enum), timeouts, a
 * retry limit and several boolean flags. DtoDeviceSendMessage wraps one text message together with
 * a type and a timeout. DtoDeviceSettings holds settings values without contract attributes. In
 * the first two classes every property carries DataMember, so its property name becomes its
 * element name when serialized.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts;

namespace ServiceShared.DeviceConcepts
{
    [DataContract]
    public partial class DtoDeviceInfo
    {
        public DtoDeviceInfo()
        {

        }

        [DataMember]
        public EnrollStandardEnumeration EnrollStandardEnum { get; set; }
        
        [DataMember]
        public ProducerEnumeration ProducerEnum { get; set; }
        
        [DataMember]
        public ConnectionTypeEnumeration ConnectionTypeEnum { get; set; }
        
        [DataMember]
        public int MachineNumber  { get; set; }
        
        [DataMember]
        public int Comport { get; set; }
        
        /// <summary>
        /// The serialized element name is this exact property name, so renaming it changes the
        /// contract that every client must match.
        /// </summary>
        [DataMember]
        public BaudRateEnumeration Buadrate { get; set; }
        
        [DataMember]
        public string Ip { get; set; }
        
        [DataMember]
        public int TcpPort { get; set; }
        
        [DataMember]
        public string CommunicationPassword { get; set; }
        
        [DataMember]
        public Int16 ProductType { get; set; }
        
        [DataMember]
        public int ConnectTimeout { get; set; }

        [DataMember]
        public int BranchCode { get; set; }
        
        /// <summary>
        /// Because this is nullable, a missing time is sent as an element marked nil rather than as
        /// a default date.
        /// </summary>
        [DataMember]
        public DateTime? LastReadTime { get; set; }
        
        [DataMember]
        public bool ClearDeviceAfterReadOut { get; set; }
        
        [DataMember]
        public int DeviceTimeout { get; set; }
        
        [DataMember]
        public int MaxRetry { get; set; }

        [DataMember]
        public ProductsEnumeration ProductNumberEnumeration { get; set; }
        
        [DataMember]
        public bool HasFace { get; set; }
        
        [DataMember]
        public bool HasFinger { get; set; }
        
        [DataMember]
        public bool HasRf { get; set; }

        [DataMember]
        public bool RCS { get; set; }

    }

    [DataContract]
    public class DtoDeviceSendMessage
    {
        public DtoDeviceSendMessage()
        {

        }

        /// <summary>
        /// Nothing here checks this value, so zero or negative numbers serialize unchanged.
        /// </summary>
        [DataMember]
        public int TimeOutMS { get; set; }
        
        [DataMember]
        public MessageTypeEnum MessageType { get; set; }
        
        [DataMember]
        public string Message { get; set; }
 
    }

    /// <summary>
    /// Unlike the classes above, this class has no DataContract attribute, so
    /// DataContractSerializer treats every public read/write property as a member. No single
    /// property can be left out without adding attributes.
    /// </summary>
    public class DtoDeviceSettings
    {
        public DtoDeviceSettings()
        {

        }
        public string DayLight { get; set; }
        public Int16 RestNo { get; set; }
        public string RestName { get; set; }
        public string BranchName { get; set; }
        public bool HavePrint { get; set; }
        public bool Repeat { get; set; }
        public bool PrinterEncodeType { get; set; }
        public bool PresellDefaultFoodWhenWithoutFood { get; set; }
        public bool PresellDefaultFoodWhenInvalid { get; set; }
        public bool PresellDefaultFoodWhenEnded { get; set; }
        public byte PresellFileNotFind { get; set; }
        public bool NotDefineEmployeeAllow { get; set; }
        public Enums.PwPrintEnum MultiplePrints { get; set; }
        public bool EncriptCommunication { get; set; }
        public UInt32 CheckHost { get; set; }
        public bool NoDefaultFood { get; set; }
    }
}
