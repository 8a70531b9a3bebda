/*
 * Carries hourly mission and vacation counts and times for one Emp_No and Sec_No pair, together
 * with an errors-and-flags object, as a serializable data contract.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
   [DataContract]
   public class DtoNewCalculationHourlyStatistics
   {
       [DataMember]
       public long Emp_No { get; set; }

       [DataMember]
       public int Sec_No { get; set; }

       /// <summary>
       /// Nested contract object; when it is unset it serializes as null.
       /// </summary>
       [DataMember]
       public DtoNewCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

       [DataMember]
       public int MissionCount { get; set; }

       [DataMember]
       public int MissionTime { get; set; }

       [DataMember]
       public int VacationCount { get; set; }

       [DataMember]
       public int VacationTime { get; set; }
   }
}
