/*
 * Holds one year's record for a branch and grade, with GTime beside a DefaultGTime and per-month
 * normal-day entries, as a data contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoYearlyHospitalProductivity
    {
        [DataMember]
        public int BranchCode { get; set; }
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string Grade { get; set; }
        [DataMember]
        public int GTime { get; set; }
        [DataMember]
        public int DefaultGTime { get; set; }
        [DataMember]
        public int Year { get; set; }
        /// <summary>
        /// No initializer, so null until assigned.
        /// </summary>
        [DataMember]
        public List<DtoMonthNormalDay> MonthNormalDays { get; set; }
    }
}
