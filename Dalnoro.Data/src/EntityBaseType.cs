/*
 * Declares an empty data-contract base type; IsReference makes serializers keep shared object
 * identity instead of copying it.
 */
#pragma warning disable 1591

namespace Dalnoro.Data
{
    using System.Runtime.Serialization;
    
    [DataContract(IsReference = true)]
    public class EntityBaseType
    {
    }
}
#pragma warning restore 1591
