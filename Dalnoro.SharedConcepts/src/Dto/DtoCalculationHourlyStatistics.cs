/*
 * Collects mission and vacation figures for one Emp_No and Sec_No, with the shared
 * errors-and-flags object. Each category keeps a count and a time as separate ints that the class
 * never ties together.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    [DataContract]
    public class DtoCalculationHourlyStatistics
    {

        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public int Sec_No { get; set; }

        [DataMember]
        public DtoCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

        [DataMember]
        public int MissionCount { get; set; }

        /// <summary>
        /// Unset ints stay 0, so a zero cannot tell empty from unfilled.
        /// </summary>
        [DataMember]
        public int MissionTime { get; set; }

        [DataMember]
        public int VacationCount { get; set; }

        [DataMember]
        public int VacationTime { get; set; }

    }
}
