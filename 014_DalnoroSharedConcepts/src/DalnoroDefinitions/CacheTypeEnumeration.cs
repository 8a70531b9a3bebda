using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Zero is Employee, so an unset cache type selects it.
    /// </summary>
    [DataContract]
    public enum CacheTypeEnumeration : short
    {
        [EnumMember]
        Employee = 0,
        [EnumMember]
        ParamFile = 1
    }
}
