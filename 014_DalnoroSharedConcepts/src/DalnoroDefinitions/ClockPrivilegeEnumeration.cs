using System.Runtime.Serialization;


namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Administrator is 3, not 1, and values in between have no names.
    /// </summary>
    [DataContract]
    public enum ClockPrivilegeEnumeration : short
    {

        [EnumMember] User=0,
        [EnumMember]Administrator=3
    }
}
