using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Sum is 0, the default.
    /// </summary>
    [DataContract]
    public enum KarkerdFunctionEnumeration:short
    {
        [EnumMember]
        Sum = 0,

        [EnumMember]
        Average = 1
    }
}
