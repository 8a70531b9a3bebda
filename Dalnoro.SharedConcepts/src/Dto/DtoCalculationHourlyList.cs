/*
 * Describes one entry for an employee on a Date: the entrance and exit DtoCalculationDataFile
 * records, an int Duration, an int Status and a certification type. All are sent as data-contract
 * members.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    [DataContract]
    public class DtoCalculationHourlyList
    {

        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public DtoCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

        [DataMember]
        public int Date { get; set; }

        [DataMember]
        public DtoCalculationDataFile EnteranceDataFile { get; set; }

        [DataMember]
        public DtoCalculationDataFile ExitDataFile { get; set; }

        [DataMember]
        public int Duration { get; set; }

        [DataMember]
        public int Status { get; set; }

        /// <summary>
        /// Enum values serialize by name, so renaming an enum member changes the wire data.
        /// </summary>
        [DataMember]
        public HourlyCertificationTimeEnumeration CertificationType { get; set; }

    }
}
