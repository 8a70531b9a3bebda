/*
 * Extends DtoBase with a source employee number, a Persian calendar start date and one flag, all
 * sent through data-contract serialization.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System.Runtime.Serialization;

    [DataContract]
    public class DtoEmpShiftCopyFilter : DtoBase
    {

        [DataMember]
        public int SourceEmployeeNumber { get; set; }
        [DataMember]
        public MD.PersianDateTime.PersianDateTime DateForStartCopy { get; set; }
        [DataMember]
        public bool CopyForAllWithoutCalendar { get; set; }

    }
}
