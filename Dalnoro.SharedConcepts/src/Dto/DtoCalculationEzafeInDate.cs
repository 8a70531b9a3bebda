/*
 * Serializable per-employee, per-shift result holding the EzafeP and EzafeNp totals, an OverType
 * switch, four optional timing values, UnusedOver and the related DtoCalculationDataFile records.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoCalculationEzafeInDate
    {
        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public DtoCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

        [DataMember]
        public short Shift_No { get; set; }

        [DataMember]
        public int EzafeP { get; set; }

        [DataMember]
        public int EzafeNp { get; set; }

        [DataMember]
        public Boolean OverType { get; set; }


        /// <summary>
        /// OverTime, PrevTime, BainTime and AfterTime are nullable, so null marks a value that was
        /// never supplied, as distinct from zero, while EzafeP, EzafeNp and UnusedOver default to
        /// 0.
        /// </summary>
        [DataMember]

        public int? OverTime { get; set; }

        [DataMember]
        public int? PrevTime { get; set; }

        [DataMember]
        public int? BainTime { get; set; }

        [DataMember]
        public int? AfterTime { get; set; }

        /// <summary>
        /// مقدار استفاده ده نشده
        /// </summary>
        [DataMember]
        public int UnusedOver { get; set; }



        [DataMember]
        public DtoCalculationDataFile[] DataFiles { get; set; }

    }
}
