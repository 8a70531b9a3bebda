/*
 * Pairs an employee number and shift with a single entrance data file and the errors-and-flags
 * object for data-contract serialization. No DataMember sets a Name, so renaming a property
 * renames its serialized element.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    [DataContract]
    public class DtoCalculationEmployeeInEzafe
    {

        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public DtoCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

        [DataMember]
        public short Shift_No { get; set; }

        [DataMember]
        public DtoCalculationDataFile EnteranceDataFile { get; set; }
    }
}
