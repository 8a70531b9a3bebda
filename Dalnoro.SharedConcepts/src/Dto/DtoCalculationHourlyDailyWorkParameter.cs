/*
 * Carries one day's integer work figures and whether breakfast, lunch and dinner apply, all
 * exposed as DataMember properties of a data contract for serialization.
 */
using System.Runtime.Serialization;

// ReSharper disable once CheckNamespace
namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoCalculationHourlyDailyWorkParameter
    {
        [DataMember] public int ValidHourlyMam { get; set; }
        [DataMember] public int ValidHourlyMor { get; set; }
        [DataMember] public int ValidHourlyBh { get; set; }
        [DataMember] public int ValidHourlyMovajahDelay { get; set; }
        [DataMember] public int Hozoor { get; set; }
        [DataMember] public int TotalWork { get; set; }
        [DataMember] public bool HasBreakfast { get; set; }
        [DataMember] public bool HasLunch { get; set; }
        [DataMember] public bool HasDinner { get; set; }
    }
}
