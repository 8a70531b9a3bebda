using System.Runtime.Serialization;

// ReSharper disable once CheckNamespace
namespace Dalnoro.SharedConcepts.GeneralDefinitions
{
    /// <summary>
    /// Byte-backed; Asc is zero and therefore the default.
    /// </summary>
    [DataContract]
    public enum SortTypeEnum : byte
    {
        [EnumMember]
        Asc, 
        [EnumMember]
        Desc
    }
}
