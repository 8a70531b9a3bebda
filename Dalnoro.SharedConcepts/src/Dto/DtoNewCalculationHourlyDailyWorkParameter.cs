/*
 * Per-day work figures used inside DtoNewCalculationHourlyDayData: four ValidHourly counts, Hozoor
 * and TotalWork as integers, and three meal booleans.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using System.ServiceModel;
    using System.Runtime.Serialization;

    [DataContract]
    public class DtoNewCalculationHourlyDailyWorkParameter
    {
        [DataMember]
        public int ValidHourlyMam { get; set; }

        [DataMember]
        public int ValidHourlyMor { get; set; }

        [DataMember]
        public int ValidHourlyBh { get; set; }

        [DataMember]
        public int ValidHourlyMovajahDelay { get; set; }

        [DataMember]
        public int Hozoor { get; set; }

        [DataMember]
        public int TotalWork { get; set; }

        /// <summary>
        /// DataContractSerializer does not run constructors, so a meal flag missing from the
        /// payload deserializes as false.
        /// </summary>
        [DataMember]
        public bool HasBreakfast { get; set; }

        [DataMember]
        public bool HasLunch { get; set; }

        [DataMember]
        public bool HasDinner { get; set; }
    }
}
