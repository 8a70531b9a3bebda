/*
 * Gathers an employee's number, section, type and names with an array of per-day summaries, all
 * serialized as one data contract.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoEmployeeWorkDataSummaryInfo
    {
        [DataMember]
        public int Emp_No { get; set; }
        [DataMember]
        public int Sec_No { get; set; }
        [DataMember]
        public int Emp_Type { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Family { get; set; }
        [DataMember]
        public string SectionTitle { get; set; }
        /// <summary>
        /// Null until assigned; each element holds one day.
        /// </summary>
        [DataMember]
        public DtoEmployeeWorkDataDaySummaryInfo[] DailyInformation { get; set; }
    }
}
