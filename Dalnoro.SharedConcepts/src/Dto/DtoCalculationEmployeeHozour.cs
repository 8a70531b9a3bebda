using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// Attendance totals for one employee; the WithHourlyMission fields are the same totals with
    /// hourly missions counted in.
    /// </summary>
    [DataContract]
    public class DtoCalculationEmployeeHozour
    {
        [DataMember]
        public int Emp_No { get; set; } // شماره پرسنلی فرد

        [DataMember]
        public DtoCalculationErrorsAndFlags ErrorsAndFlags { get; set; }
         
        [DataMember]
        public int ShiftHozour { get; set; } // حضور در شیفت 

        [DataMember]
        public int ShiftHozourWithHourlyMission { get; set; } // حضور در شیفت با احتساب ماموریت

        /// <summary>
        /// Permitted overtime is kept separate from EzafeNp so the two can be reported and paid
        /// apart.
        /// </summary>
        [DataMember]
        public int EzafeHozour { get; set; } // اضافه کار مجاز حضور

        [DataMember]
        public int EzafeNp { get; set; } // اضافه کار غیر مجاز حضور

        [DataMember]
        public int Hozour { get; set; } // تمام حضور

        [DataMember]
        public int HozourWithHourlyMission { get; set; } // تمام حضور با احتساب ماموریت

        
    }
}
