/*
 * Serializable per-shift record for one employee, holding Emp_No and Shift_No, integer EzafeP and
 * EzafeNp, an OverType flag, nullable time fields, UnusedOver, related data files and the shared
 * errors-and-flags object. Every member is a plain auto-property, so no value is checked or
 * derived here.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using System.ServiceModel;
    using System.Runtime.Serialization;

    [DataContract]
    public class DtoNewCalculationEzafeInDate
    {
        [DataMember]
        public long Emp_No { get; set; }

        [DataMember]
        public DtoNewCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

        [DataMember]
        public short Shift_No { get; set; }

        [DataMember]
        public int EzafeP { get; set; }

        [DataMember]
        public int EzafeNp { get; set; }

        [DataMember]
        public bool OverType { get; set; }

        /// <summary>
        /// This field is nullable so that an absent value stays distinct from zero after
        /// serialization. PrevTime, BainTime and AfterTime work the same way.
        /// </summary>
        [DataMember]
        public int? OverTime { get; set; }

        [DataMember]
        public int? PrevTime { get; set; }

        [DataMember]
        public int? BainTime { get; set; }

        [DataMember]
        public int? AfterTime { get; set; }

        [DataMember]
        public int UnusedOver { get; set; }

        [DataMember]
        public DtoNewCalculationDataFile[] DataFiles { get; set; }
    }
}
