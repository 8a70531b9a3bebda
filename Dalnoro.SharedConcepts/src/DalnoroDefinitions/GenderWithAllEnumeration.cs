/*
 * Male and Female keep their GenderEnumeration numbers. All is 0, the default, and has no
 * EnumMember.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    public enum GenderWithAllEnumeration : byte
    {
        All = 0,

        //default is all
        [EnumMember]
        Male = 1,

        [EnumMember]
        Female = 2
    }

}
