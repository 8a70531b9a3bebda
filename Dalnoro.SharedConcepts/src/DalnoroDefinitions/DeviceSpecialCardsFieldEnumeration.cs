/*
 * Single-bit int flags from 1 to 16 that combine; for example, Password|FingerPrint is 9. There is
 * no zero member, so an empty set has no name.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [Flags]
    [DataContract]
    public enum DeviceSpecialCardsFieldEnumeration :int
    {
        [EnumMember]
        Password = 1,

        [EnumMember]
        WithoutFingerPrint = 2,
        
        [EnumMember]
        Unauthorized = 4,

        [EnumMember]
        FingerPrint = 8,

        [EnumMember]
        Face = 16
    }
}
