using System.Runtime.Serialization;


namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// The values match HolidayStatusCycleProgramEnumeration; TatilShift is a literal 503.
    /// </summary>
    [DataContract]
    public enum HolidayStatusProgramEnumeration : short
    {
        [EnumMember]
        Tatil= (short)DayStatusCalenEnumeration.Tatil,

        [EnumMember]
        Khas = (short)DayStatusCalenEnumeration.Khas,

        [EnumMember]
        TatilShift = 503
    }
}
