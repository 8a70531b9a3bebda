/*
 * Three kinds numbered 1 to 3, two hourly and one daily. No member is 0, the default.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum EstehghaghiTypeEnumeration : int
    {
        [EnumMember]
        HourlyIncreament = 1,
        
        [EnumMember]
        HourlyDecreament = 2,
        
        [EnumMember]
        DailyDecreament = 3
    }
}
