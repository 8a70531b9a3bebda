/*
 * Holds one month's figures keyed by Emp_No and Pers_No as plain settable properties with no
 * logic: nine integer values and one float.
 */
namespace Dalnoro.Business.Dalnoro.Dto
{
    public class CalculationEmployeeMonthKarkerd
    {
        public long Emp_No { get; set; }
        public long Pers_No { get; set; }
        public int Adi { get; set; }
        public int R2T_Abs { get; set; }
        public int R2T_Esth { get; set; }
        public int R2T_Bim { get; set; }
        public int SumBh { get; set; }
        public int Ez_Pay { get; set; }
        public int Shabkari { get; set; }
        public int Mandeh { get; set; }
        public int Nowbat { get; set; }
        /// <summary>
        /// This is the only non-integer figure, so it is the only one that can hold a fractional
        /// value.
        /// </summary>
        public float Peldavia_Prsnt { get; set; }
    }
}
