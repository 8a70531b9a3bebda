/*
 * Serializes a shift number, two shift-info references of the same type and the IsFromPreviousDay
 * flag. The class is sealed and extends DtoBase, and nothing here requires the two shift-info
 * references to be set.
 */
namespace Dalnoro.SharedConcepts.SelfDto
{
    #region ::[Using Area]::
    using Dto;
    using System.Runtime.Serialization;
    #endregion


    [DataContract]
    public sealed class DtoSelfDataOrganizerEmployeeShiftInfoInSpecificDateTime : DtoBase
    {
        [DataMember]
        public int ShiftNo { get; set; }
        [DataMember]
        public DtoSelfDataOrganizerShiftInfo ShiftInCalenderInfo { get; set; }
        [DataMember]
        public bool IsFromPreviousDay { get; set; }
        [DataMember]
        public DtoSelfDataOrganizerShiftInfo ShiftInfo { get; set; }
    }
}
