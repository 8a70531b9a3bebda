/*
 * Lists card kinds, each serialized by name under the data contract. Several members carry a
 * WebExpositor resource id spelled differently from the member name, such as Kasr with Kosurat and
 * VacationBh with VacationWithoutSalary.
 */
using System.Runtime.Serialization;
using Dalnoro.Common;


namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum CardTypeEnumeration : short
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        OverWork = 1,
        [EnumMember]
        MovajahDelay = 2,
        [EnumMember]
        Mission = 3,
        [WebExpositor(ResourceId = "Holidays")]
        [EnumMember]
        Holiday = 4,
        [WebExpositor(ResourceId = "VacationWithSalary")]
        [EnumMember]
        VacationWithSalary = 5,
        [WebExpositor(ResourceId = "Karkard")]
        [EnumMember]
        Karkerd = 6,
        [WebExpositor(ResourceId = "VacationWithoutSalary")]
        [EnumMember]
        VacationBh = 7,
        [WebExpositor(ResourceId = "Kosurat")]
        [EnumMember]
        Kasr = 8,
        [WebExpositor(ResourceId = "Others1")]
        [EnumMember]
        Other = 9,

        /// <summary>
        /// No member has the value 10, so a 10 has no name; a data contract can only carry values
        /// that map to an EnumMember.
        /// </summary>
        [EnumMember]
        [WebExpositor(ResourceId = "Workflow")]
        Workflow = 11,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Absence = 12,
        [EnumMember]
        AbsenceHourly = 13,
        [EnumMember]
        MultipleScan = 14,
        /// <summary>
        /// Others (15) and Other (9) are distinct values, not aliases, so a test against one never
        /// matches the other.
        /// </summary>
        [EnumMember]
        Others = 15,
        [EnumMember]
        OverworkOrHourlyAbsence = 16,
        [EnumMember]
        SelectedCards = 17,
        [EnumMember]
        Semi = 18,
        [EnumMember]
        CarVacation = 19,
        [EnumMember]
        MotorcycleVacation = 20
    }
}
