/*
 * Holds one meal order row for a device as a serializable data contract. Every field is a
 * fixed-width integer or a byte.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions.Device;
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.SelfDto
{
    [DataContract]
    public class DtoDeviceSelfMealOrder 
    {
        [DataMember]
        public Int32 Date { get; set; }
        [DataMember]
        public Int32 Vade { get; set; }
        [DataMember]
        public Int32 Food { get; set; }
        /// <summary>
        /// Default is a Byte rather than a bool, so values other than 0 and 1 can be carried.
        /// </summary>
        [DataMember]
        public Byte Default { get; set; }
        [DataMember]
        public Int32 Flag { get; set; }
        [DataMember]
        public Int32 Amount { get; set; }
    }
}
