/*
 * Holds one year's record for a BranchCode and Grade, with GTime beside DefaultGTime and a list of
 * MonthNormalDay entries, each property marked DataMember.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class YearlyHospitalProductivity
    {
        public YearlyHospitalProductivity()
        {
            // Starts the list empty so that a new instance can take entries without a null check.
            MonthNormalDays = new List<MonthNormalDay>();
        }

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
        [DataMember]
        public List<MonthNormalDay> MonthNormalDays { get; set; }
    }
}
