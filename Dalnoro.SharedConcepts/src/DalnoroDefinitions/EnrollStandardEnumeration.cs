using System.Runtime.Serialization;


namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// There is no member for 0.
    /// </summary>
    [DataContract]
    public enum EnrollStandardEnumeration:short
    {
        [EnumMember]
        Standard1 = 1,
        
        [EnumMember]
        Standard2 = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        EosUcsharp = 3,
        [EnumMember]
        EosZk = 4,
        [EnumMember]
        NotDefined = 5
    }
}
