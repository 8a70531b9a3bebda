/*
 * Chooses the start (1) or end (2) day of the month as the base. The default 0 has no member.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum GetMazadDayEnumeration:short
    {
        [EnumMember]
        BaseOnStartDayOfMonth = 1,
        
        [EnumMember]
        BaseOnEndDayOfMonth = 2
    }
}
