/*
 * Pairs an Int16 IoControl value with MinHozoor4Meal as a serializable data contract.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.SelfDto
{
    [DataContract]
    public class DtoSelfEmployeeIoControlData
    {
        [DataMember]
        public Int16 IoControl { get; set; }
        [DataMember]
        public int MinHozoor4Meal { get; set; }
    }
}
