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
        MonthlyOverplus = 3
    }
}
