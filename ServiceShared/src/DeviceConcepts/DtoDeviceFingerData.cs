/*
 * Serializable data contract that adds an integer index and an unsigned 32-bit checksum to what it
 * inherits from DtoBaseTemplate.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using Dalnoro.SharedConcepts;

namespace ServiceShared.DeviceConcepts
{
    [DataContract]
    public class DtoDeviceFingerData: DtoBaseTemplate
    {
        public DtoDeviceFingerData()
        {

        }

        [DataMember]
        public int FingerIndex { get; set; }
        

        [DataMember]
        public UInt32 CheckSum { get; set; }
        
    }
}
