using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// None is 0, the default, so filtering is off unless set.
    /// </summary>
    [DataContract]
    public enum EmployeeNextAndPreviousFilterType:short
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        ManuallWork = 1
    }
}
