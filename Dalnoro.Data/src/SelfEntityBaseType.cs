/*
 * Declares a second empty data-contract base, also serialized by reference, from which
 * SelfEmployeeTemplate derives.
 */
#pragma warning disable 1591

namespace Dalnoro.Data
{
    using System.Runtime.Serialization;
    
    [DataContract(IsReference = true)]
    public class SelfEntityBaseType
    {
    }
}
#pragma warning restore 1591
