/*
 * The values do not follow size: UpTo100 is 8, UpTo1500 is 9 and Fifty is 10, all after Unlimited
 * (7). Comparing values with < or > therefore does not compare limits.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum EmployeeCountEnumeration : int
    {
        [EnumMember]
        UpTo200 = 1,
        
        [EnumMember]
        UpTo500 = 2,
        
        [EnumMember]
        UpTo1000 = 3,
        
        [EnumMember]
        UpTo2000 = 4,
       
        [EnumMember]
        UpTo3000 = 5,
        
        [EnumMember]
        UpTo4000 = 6,
        
        [EnumMember]
        Unlimited = 7,

        [EnumMember]
        UpTo100 = 8,
        
        [EnumMember]
        UpTo1500 = 9,

        [EnumMember]
        Fifty = 10
    }
}
