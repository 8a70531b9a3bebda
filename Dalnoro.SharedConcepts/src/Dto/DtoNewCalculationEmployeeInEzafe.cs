/*
 * Holds an employee's entrance record for a shift. Unlike the interval contract, it has no exit
 * record and identifies the employee by Emp_No.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoNewCalculationEmployeeInEzafe
    {
        [DataMember]
        public long Emp_No { get; set; }

        [DataMember]
        public DtoNewCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

        [DataMember]
        public short Shift_No { get; set; }

        [DataMember]
        public DtoNewCalculationDataFile EnteranceDataFile { get; set; }
    }
}
