using Dalnoro.SharedConcepts.Dto;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// Groups one employee's daily work records with a single DtoKarkerd; both members are
    /// reference types and stay null unless a sender fills them.
    /// </summary>
    [DataContract()]
    public class DtoDailyWorkInfo
    {
        int _Emp_No;
        /// <summary>
        /// Represents employee number
        /// </summary>
        [DataMember()]
        public int Emp_No { get => _Emp_No; set => _Emp_No = value; }

        /// <summary>
        /// Null and empty are different states after deserialization, so callers should check for
        /// null before enumerating.
        /// </summary>
        List<DtoDailyWork> _DailyWork;
        /// <summary>
        /// Represents list of DtoDailyWork
        /// </summary>
        [DataMember()]
        public List<DtoDailyWork> DailyWork { get => _DailyWork; set => _DailyWork = value; }

        DtoKarkerd _Karkerd;
        /// <summary>
        /// Represents Karkerd DTO
        /// </summary>
        [DataMember()]
        public DtoKarkerd Karkerd { get => _Karkerd; set => _Karkerd = value; }
    }
}
