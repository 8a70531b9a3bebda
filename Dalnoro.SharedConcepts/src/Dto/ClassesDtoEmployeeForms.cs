/*
 * Three data contracts each extend the employee summary with one or two extra values, and every
 * property here is a DataMember, so all of them are serialized.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoEmployeeIsUniqueProductivity : DtoEmployeeSummaryInformation
    {
        /// <summary>
        /// Nullable, so a record with no productivity reference carries null instead of zero.
        /// </summary>
        [DataMember]
        public int? HospitalProductivityId { get; set; }
        [DataMember]
        public short Is_Uniq { get; set; }
    }
    [DataContract]
    public class DtoEmployeeJobran : DtoEmployeeSummaryInformation
    {
        [DataMember]
        public int MJobran { get; set; }
        [DataMember]
        public int RJobran { get; set; }
    }
    [DataContract]
    public class DtoEmployeePeldavia : DtoEmployeeSummaryInformation
    {
        [DataMember]
        public double Peldavia_Prsnt { get; set; }
    }
}
