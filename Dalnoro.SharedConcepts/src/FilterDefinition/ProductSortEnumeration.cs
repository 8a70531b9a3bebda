/*
 * Sort keys take implicit values 0 to 3 in declaration order, so reordering members changes their
 * numbers.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public enum ProductSortEnumeration
    {
        [EnumMember]
        ProductNumber,
        [EnumMember]
        Title,
        [EnumMember]
        ProductType,
        [EnumMember]
        ProducerNo
    }
}
