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
        Standard2 = 2
    }
}
