/*
 * Links a section number to a shift number in a WCF data contract; neither value is nullable.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoSectionShift : DtoBase
    {
        [DataMember]
        public int Sec_No { get; set; }

        [DataMember]
        public Int16 Shift_No { get; set; }
    }
}
