/*
 * Per-day variant of the employee totals: one employee's figures for a single Date and Shift_No,
 * with an array of data file records. Date is a plain int whose format is not set here.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoNewCalculationEmployeeHozourInDay
    {
        [DataMember]
        public long Emp_No { get; set; }

        [DataMember]
        public DtoNewCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

        [DataMember]
        public int Date { get; set; }

        [DataMember]
        public short Shift_No { get; set; }

        [DataMember]
        public int ShiftHozour { get; set; }

        [DataMember]
        public int EzafeHozour { get; set; }

        [DataMember]
        public DtoNewCalculationDataFile[] DataFiles { get; set; }
    }
}
