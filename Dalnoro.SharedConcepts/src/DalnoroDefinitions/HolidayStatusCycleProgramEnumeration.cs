/*
 * Tatil, Khas and TatilShift (503) match the same-named members of the other two day-status
 * enumerations, so casts between them keep these three.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum HolidayStatusCycleProgramEnumeration : short
    {
        
        [EnumMember]
        Tatil = (short)DayStatusCalenEnumeration.Tatil,

        [EnumMember]
        Khas = (short)DayStatusCalenEnumeration.Khas,

        [EnumMember]
        TatilShift = 503
    }
}
