/*
 * Bundles one employee's calculation result as a data contract: an errors-and-flags object, arrays
 * of day info and items, a short Ez_Type and a flat set of int totals.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
   [DataContract]
   public class DtoNewCalculationOneEmployeeKarkard
   {
       [DataMember]
       public DtoNewCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

       /// <summary>
       /// An unset array stays null rather than empty, so code reading DayInfo or KarkardworkItems
       /// has to check for null before iterating.
       /// </summary>
       [DataMember]
       public DtoNewCalculationOneEmployeeKarkardDayInfo[] DayInfo { get; set; }

       [DataMember]
       public DtoNewCalculationOneEmployeeKarkardItem[] KarkardworkItems { get; set; }

       /// <summary>
       /// Declared short while every other scalar member is int, so both ends of the contract must
       /// use the same width.
       /// </summary>
       [DataMember]
       public short Ez_Type { get; set; }

       /// <summary>
       /// Int totals left out by a sender deserialize as 0, so a zero cannot be told apart from a
       /// missing value.
       /// </summary>
       [DataMember]
       public int Mazad_Time { get; set; }

       [DataMember]
       public int Mazad_TimeR { get; set; }

       [DataMember]
       public int Mazad_TimeRz { get; set; }

       [DataMember]
       public int CalenNormalDaysCount { get; set; }

       [DataMember]
       public int CalenRamezanDaysCount { get; set; }

       [DataMember]
       public int EzafeJobran { get; set; }

       [DataMember]
       public int Abs_2_Mor { get; set; }

       [DataMember]
       public int K_Inc_Work { get; set; }

       [DataMember]
       public int R_Not_Emp { get; set; }

       [DataMember]
       public int Abs2Null { get; set; }

       [DataMember]
       public int Mor2Null { get; set; }

       [DataMember]
       public int EzHozoor { get; set; }

       [DataMember]
       public int DelayFloatingTime { get; set; }

       [DataMember]
       public int HurryFloatingTime { get; set; }

       [DataMember]
       public int Mor2Bh { get; set; }

       [DataMember]
       public int Movazaf { get; set; }

       [DataMember]
       public int Sabet { get; set; }

       [DataMember]
       public int Hozoor { get; set; }

       [DataMember]
       public int Karkard { get; set; }

       [DataMember]
       public int Ezafe_T { get; set; }

       [DataMember]
       public int EstehDayTime { get; set; }

       [DataMember]
       public int KasrMazad { get; set; }
   }
}
