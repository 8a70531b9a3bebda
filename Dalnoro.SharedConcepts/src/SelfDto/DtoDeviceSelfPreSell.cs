/*
 * Describes one pre-sell entry for an employee, identified by Emp_No, as a data contract whose
 * members serialize under their property names.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions.Device;
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.SelfDto
{
    [DataContract]
    public class DtoDeviceSelfPreSell 
    {
        [DataMember]
        public int Emp_No { get; set; }
        [DataMember]
        public DevicePreSellTypeEnum PreSellType { get; set; }
        [DataMember]
        public Byte Iden { get; set; }
        /// <summary>
        /// MealCode is Int32 here but Int16 in DtoDeviceSelfMeal, so values above 32767 fit here
        /// and not there.
        /// </summary>
        [DataMember]
        public Int32 MealCode { get; set; }
        [DataMember]
        public Int32 MaxMeals { get; set; }
    }
}
