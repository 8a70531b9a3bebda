/*
 * Holds one employee's figures for one Date and Shift_No: ShiftHozour and EzafeHozour as ints, the
 * DtoCalculationDataFile entries behind them and the shared errors-and-flags object. It has no
 * logic and only carries data-contract state.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    [DataContract]
    public class DtoCalculationEmployeeHozourInDay
    {

        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public DtoCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

        [DataMember]
        public int Date { get; set; }

        [DataMember]
        public short Shift_No { get; set; }

        [DataMember]
        public int ShiftHozour { get; set; }

        [DataMember]
        public int EzafeHozour { get; set; }

        /// <summary>
        /// Null until set, and DataContractSerializer writes a null array differently from an empty
        /// one.
        /// </summary>
        [DataMember]
        public DtoCalculationDataFile[] DataFiles { get; set; }

    }
}
