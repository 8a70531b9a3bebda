/*
 * A serializable key for editing an employee log entry: an int id plus a year and a month.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoLogEmployeeInfoForEdit
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int Year { get; set; }

        [DataMember]
        public int Month { get; set; }
    }
}
