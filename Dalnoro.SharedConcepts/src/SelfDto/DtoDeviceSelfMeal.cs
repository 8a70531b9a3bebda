/*
 * Carries one meal definition for a device as a data contract. Each DataMember property is
 * serialized under its own property name, so renaming a property changes the wire format.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions.Device;
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.SelfDto
{
    [DataContract]
    public class DtoDeviceSelfMeal
    {
        [DataMember]
        public Int16 MealCode { get; set; }
        [DataMember]
        public string MealTitle { get; set; }
        [DataMember]
        public DeviceMealTypeEnum DeviceMealType { get; set; }
        [DataMember]
        public int Price { get; set; }
        /// <summary>
        /// Flags is a plain int, so any bit pattern passes through unchecked.
        /// </summary>
        [DataMember]
        public int Flags { get; set; }
    }
}
