/*
 * Holds one employee's Count and Sum with the errors-and-flags object. Both are ints that default
 * to 0, and the type has no logic.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    [DataContract]
    public class DtoCalculationMonthlyTrubleshooting
    {

        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public DtoCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

        [DataMember]
        public int Count { get; set; }

        [DataMember]
        public int Sum { get; set; }

    }
}
