using System.Runtime.Serialization;

using Dalnoro.Common;


using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Resources;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// EzTypeEmployeeEnumeration takes its values from these members, so renumbering here changes
    /// those values too.
    /// </summary>
    [DataContract]
    public enum EzTypeGroupEnumeration : short
    {
        //تعیین نوع مازاد افراد داخل گروه

        [EnumMember]
        Normal = 1,

        [EnumMember]
        DailyOverplus = 2,

        [EnumMember]
        MonthlyOverplus = 3,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Absence = 4,
        [EnumMember]
        EzTypeA = 5,
        [EnumMember]
        EzTypeB = 6,
        [EnumMember]
        EzTypeC = 7,
        [EnumMember]
        EzTypeD = 8,
        [EnumMember]
        FreeMaliAo = 9,
        [EnumMember]
        FreeType = 10,
        [EnumMember]
        FreeTypeAA = 11,
        [EnumMember]
        Mixed = 12,
        [EnumMember]
        Shift = 13
    }
}
