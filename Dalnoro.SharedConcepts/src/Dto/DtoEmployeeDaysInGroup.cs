/*
 * Pairs an employee summary with a list of per-group day statistics and a total.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoEmployeeDaysInGroup
    {
        [DataMember]
        public DtoEmployeeSummaryInformation EmployeeSummaryInformation { get; set; }

        [DataMember]
        public List<DtoEmployeeDaysInGroupStatistic> DaysInGroupStatistics { get; set; }

        /// <summary>
        /// The total is set separately and is not computed from the list here.
        /// </summary>
        [DataMember]
        public int SumOfDaysInGroups { get; set; }
    }
}
