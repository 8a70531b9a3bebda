/*
 * Holds one record for an employee number: an int date, an int type, a text field and a long
 * reference number.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoPersonelInMorMam
    {
        [DataMember]
        public int Emp_No { get; set; }
        [DataMember]
        public int Date { get; set; }
        [DataMember]
        public int Type { get; set; }
        [DataMember]
        public string Babat { get; set; }
        [DataMember]
        public long RefNumber { get; set; }
    }
}
