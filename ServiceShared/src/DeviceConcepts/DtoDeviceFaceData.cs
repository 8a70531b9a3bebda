/*
 * Carries three values as a WCF data contract: an integer index, an unsigned 32-bit checksum and a
 * length. Each value is serialized under its property name.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using Dalnoro.SharedConcepts;

namespace ServiceShared.DeviceConcepts
{
    [DataContract]
    public partial class DtoDeviceFaceData: DtoBaseTemplate
    {
        public DtoDeviceFaceData()
        {

        }

        [DataMember]
        public int FaceIndex { get; set; }
        
        [DataMember]
        public UInt32 CheckSum { get; set; }
        

        [DataMember]
        public int Length { get; set; }
    }
}
