/*
 * One hourly entry for an employee on a date. It pairs an entrance data file with an exit data
 * file and carries Duration, Status and a certification-type enum.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using System.ServiceModel;
    using System.Runtime.Serialization;

    [DataContract]
    public class DtoNewCalculationHourlyList
    {
        [DataMember]
        public long Emp_No { get; set; }

        [DataMember]
        public DtoNewCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

        [DataMember]
        public int Date { get; set; }

        [DataMember]
        public DtoNewCalculationDataFile EnteranceDataFile { get; set; }

        /// <summary>
        /// Nothing here requires both the entrance and exit files to be present, so code reading
        /// them must handle null.
        /// </summary>
        [DataMember]
        public DtoNewCalculationDataFile ExitDataFile { get; set; }

        [DataMember]
        public int Duration { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public HourlyCertificationTimeEnumeration CertificationType { get; set; }
    }
}
