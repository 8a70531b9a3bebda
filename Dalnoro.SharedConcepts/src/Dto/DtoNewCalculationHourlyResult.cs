/*
 * Top-level hourly calculation result. It extends DtoNewPartTime with Sec_No, per-day
 * DtoNewCalculationHourlyDayData entries and integer totals.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using System.ServiceModel;
    using System.Runtime.Serialization;

    [DataContract]
    public class DtoNewCalculationHourlyResult : DtoNewPartTime
    {
        /// <summary>
        /// Code that builds a result can add to ErrorsAndFlags without a null check.
        /// Deserialization skips this constructor, so a received result holds whatever was sent,
        /// which may be null.
        /// </summary>
        public DtoNewCalculationHourlyResult()
        {
            ErrorsAndFlags = new DtoNewCalculationErrorsAndFlags();
        }

        [DataMember]
        public DtoNewCalculationHourlyDayData[] DayData { get; set; }

        [DataMember]
        public DtoNewCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

        [DataMember]
        public int Sec_No { get; set; }

        [DataMember]
        public int HozourTime { get; set; }

        [DataMember]
        public int TotalWork { get; set; }

        [DataMember]
        public int MazadWork { get; set; }

        [DataMember]
        public int Kasr { get; set; }

        [DataMember]
        public int OutOfCard { get; set; }
    }
}
