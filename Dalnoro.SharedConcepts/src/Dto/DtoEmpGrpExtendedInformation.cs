/*
 * Extends DtoEmpGrp with personnel number, name, family and section fields carried by
 * data-contract serialization, plus a full name that is rebuilt on every read and never
 * serialized.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract()]
    public class DtoEmpGrpExtendedInformation : DtoEmpGrp
    {
        long _Pers_No;
        [DataMember()]
        public long Pers_No { get => _Pers_No; set => _Pers_No = value; }

        string _Name;
        [DataMember()]
        public string Name { get => _Name; set => _Name = value; }

        string _Family;
        [DataMember()]
        public string Family { get => _Family; set => _Family = value; }

        [IgnoreDataMember()]
        public string FullName
        {
            // A null Name or Family formats as empty, leaving a stray leading or trailing space.
            get => string.Format("{0} {1}", Name, Family);
        }

        int _Sec_No;
        [DataMember()]
        public int Sec_No { get => _Sec_No; set => _Sec_No = value; }

        string _SectionTitle;
        [DataMember()]
        public string SectionTitle { get => _SectionTitle; set => _SectionTitle = value; }
    }
}
