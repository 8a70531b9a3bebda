/*
 * Data contract for one Emp_No, bundling a remaining-kardex snapshot at a start date with that
 * person's kardex records.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoKardex
    {
        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public DtoRemainKardexInformation RemainKardexAtStartDate { get; set; }
        
        /// <summary>
        /// Not initialized here, so it is null until assigned or deserialized.
        /// </summary>
        [DataMember]
        public List<DtoKardexRecord> KardexRecords { get; set; }
    }
}
