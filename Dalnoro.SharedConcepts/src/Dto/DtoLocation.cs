/*
 * Holds a titled record with authorized numbers, shape fields and an active flag as a data
 * contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoLocation
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public List<int> AuthorizedEmp_Nos { get; set; }

        /// <summary>
        /// Set independently of AuthorizedEmp_Nos; nothing here keeps it equal to that list's
        /// Count.
        /// </summary>
        [DataMember]
        public int AuthorizedEmployeeCount { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public bool IsCircle { get; set; }

        [DataMember]
        public string Points { get; set; }

        [DataMember]
        public int Radius { get; set; }

        [DataMember]
        public bool IsActive { get; set; }
    }
}
