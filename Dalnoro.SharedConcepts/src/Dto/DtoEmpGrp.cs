/*
 * Data contract for one employee-group record: Emp_No, an int Date, a short NewGrp_No and
 * DayCount, with the related DtoGroup carried alongside.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoEmpGrp : DtoBase
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public int Emp_No { get; set; }
        [DataMember]
        public int Date { get; set; }
        [DataMember]
        public short NewGrp_No { get; set; }
        [DataMember]
        public int DayCount { get; set; }

        /// <summary>
        /// Group is a DataMember, so when it is set the nested DtoGroup is serialized together with
        /// this record.
        /// </summary>
        [DataMember]
        public DtoGroup Group { get; set; }
    }
}
