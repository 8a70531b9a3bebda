/*
 * Extends DtoBase with a source year, a flag and a list of employee numbers for serialized
 * transfer.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System.Runtime.Serialization;

    [DataContract]
    public class DtoEmpShiftMoveToNextYear : DtoBase
    {

        [DataMember]
        public int SourceYear { get; set; }
        [DataMember]
        public bool MoveFromFirstSaturday { get; set; }
        /// <summary>
        /// No initializer creates this list, so it stays null unless the sender sets it.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<int> EmployeeNumbers { get; set; }
    }
}
