/*
 * A serializable employment record for one employee number, with int-coded start and end dates and
 * a cut flag.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoEmploymentHistory
    {
        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public int Emp_Date { get; set; }

        /// <summary>
        /// This is nullable, so a record may carry no end date.
        /// </summary>
        [DataMember]
        public int? End_Date { get; set; }

        [DataMember]
        public bool IsCut { get; set; }
    }
}
