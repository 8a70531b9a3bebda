/*
 * Three holiday scopes numbered 1 to 3. Rasmi and OnlyFirday use the resource ids
 * JustOfficialHolidays and JustFridays, while AllHoliday carries none.
 */
using System.Runtime.Serialization;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
       [DataContract]
    public enum HolidayWTypeEnumeration : short
       {
        [EnumMember]
        [WebExpositor(ResourceId = "JustOfficialHolidays")]
        Rasmi = 1,

        [EnumMember]
        [WebExpositor(ResourceId="JustFridays")]
        OnlyFirday = 2,

        [EnumMember]
        AllHoliday = 3,
       }
}
