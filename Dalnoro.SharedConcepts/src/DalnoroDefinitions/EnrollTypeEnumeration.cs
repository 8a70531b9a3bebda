/*
 * Under Flags, All (3) equals FingerPrint|Face, so ToString on that combination gives All. None is
 * 0.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    [Flags]
    public enum EnrollTypeEnumeration:short
    {
        [EnumMember]
        None = 0,
        
        [EnumMember]
        FingerPrint = 1,
       
        [EnumMember]
        Face = 2,

        [EnumMember]

        All = 3


    }
}
