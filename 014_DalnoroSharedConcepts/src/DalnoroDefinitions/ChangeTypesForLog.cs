using System.Runtime.Serialization;


namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// There is no member for 0, so an unset value names no change type.
    /// </summary>
    [DataContract]
    public enum ChangeTypesForLog : short
    {
        [EnumMember]
        Insert = 1,

        [EnumMember]
        Update = 2,

        [EnumMember]
        Delete = 3
    }
}
