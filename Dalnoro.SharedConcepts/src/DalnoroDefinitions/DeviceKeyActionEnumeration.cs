/*
 * These flag bits combine; for example, Active|CardPassword is 5. None is 0, so HasFlag(None) is
 * true for every value.
 */
using System;

using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    [Flags]
    public enum DeviceKeyActionEnumeration : short
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        Active = 1,

        [EnumMember]
        KeyPassword = 2,

        [EnumMember]
        CardPassword = 4,
    }
}
