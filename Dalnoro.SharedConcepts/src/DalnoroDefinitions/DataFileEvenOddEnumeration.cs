/*
 * All is 0 under Flags, so HasFlag(All) is true for any value, and Odd|Even gives 3, not All.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    [Flags]
    public enum DataFileEvenOddEnumeration : short
    {
        [EnumMember]
        All = 0,

        [EnumMember]
        Odd = 1,

        [EnumMember]
        Even = 2
    }
}
