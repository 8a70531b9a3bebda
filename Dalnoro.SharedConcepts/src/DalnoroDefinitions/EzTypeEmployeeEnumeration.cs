using System.Runtime.Serialization;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Members copy their values from EzTypeGroupEnumeration, so the two enums must keep the same
    /// numbers.
    /// </summary>
    [DataContract]
    public enum EzTypeEmployeeEnumeration : short
    {
        //تعیین اضای مازاد پرسنل

        [EnumMember]
        [WebExpositor(ResourceId = "Normal")]
        Normal = (short)EzTypeGroupEnumeration.Normal,

        [EnumMember]
        DailyOverplus = (short)EzTypeGroupEnumeration.DailyOverplus,

        [EnumMember]
        MonthlyOverplus = (short)EzTypeGroupEnumeration.MonthlyOverplus,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Manati = 3,
        [EnumMember]
        Mazadi = 4,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Compay = 5,
        [EnumMember]
        ForceEz = 6,
        [EnumMember]
        MixLimit = 7,
        [EnumMember]
        MonthCompay = 8,
        [EnumMember]
        NotSet = 9,
        [EnumMember]
        WorkShopEz = 10
    }
}
