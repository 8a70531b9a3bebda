/*
 * Holds an hourly calculation result, extending DtoPartTime with per-day data, an errors-and-flags
 * container and integer totals such as HozourTime, TotalWork, MazadWork, Kasr and OutOfCard.
 */
using System.Runtime.Serialization;

// ReSharper disable once CheckNamespace
namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoCalculationHourlyResult:DtoPartTime
    {
        /// <summary>
        /// A newly built result reports no errors or flags instead of a null container.
        /// DataContractSerializer skips constructors, so a deserialized instance gets
        /// ErrorsAndFlags only from the data.
        /// </summary>
        public DtoCalculationHourlyResult()
        {
            ErrorsAndFlags = new DtoCalculationErrorsAndFlags();
        }

        [DataMember]
        public DtoCalculationHourlyDayData[] DayData { get; set; }

        [DataMember]
        public DtoCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

        [DataMember] public int Sec_No { get; set; }
        [DataMember] public int HozourTime { get; set; }
        [DataMember] public int TotalWork { get; set; }
        [DataMember] public int MazadWork { get; set; }
        [DataMember] public int Kasr { get; set; }
        [DataMember] public int OutOfCard { get; set; }
    }
}
