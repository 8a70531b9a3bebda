/*
 * Holds per-employee integer totals and one flag as data-contract members on top of DtoBase. Every
 * property only stores and returns its backing field, so any relation between the remains and the
 * sums comes from whoever fills the object and is not enforced here.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract()]
    public class DtoKardexSummaryInformation : DtoBase
    {
        int _Emp_No;
        [DataMember()]
        public int Emp_No { get => this._Emp_No; set => this._Emp_No = value; }

        int _InitialRemain;
        [DataMember()]
        public int InitialRemain { get => this._InitialRemain; set => this._InitialRemain = value; }

        /// <summary>
        /// StartDateRemain and EndDateRemain are independent, so nothing here checks that the end
        /// value equals the start value adjusted by the sums below.
        /// </summary>
        int _StartDateRemain;
        [DataMember()]
        public int StartDateRemain { get => this._StartDateRemain; set => this._StartDateRemain = value; }
        int _EndDateRemain;

        [DataMember()]
        public int EndDateRemain { get => this._EndDateRemain; set => this._EndDateRemain = value; }

        /// <summary>
        /// Each decrement and increment sum is its own field with no computed link, so
        /// SumOfAllHourlyDecreament does not update when SumOfHourlyVaDecreament changes.
        /// </summary>
        int _SumOfDecreament;
        [DataMember()]
        public int SumOfDecreament { get => this._SumOfDecreament; set => this._SumOfDecreament = value; }

        int _SumOfIncreament;
        [DataMember()]
        public int SumOfIncreament { get => this._SumOfIncreament; set => this._SumOfIncreament = value; }

        int _SumOfAllHourlyDecreament;
        [DataMember()]
        public int SumOfAllHourlyDecreament { get => this._SumOfAllHourlyDecreament; set => this._SumOfAllHourlyDecreament = value; }

        int _SumOfDailyDecreament;
        [DataMember()]
        public int SumOfDailyDecreament { get => this._SumOfDailyDecreament; set => this._SumOfDailyDecreament = value; }

        int _DailyVacationDayCount;
        [DataMember()]
        public int DailyVacationDayCount { get => this._DailyVacationDayCount; set => this._DailyVacationDayCount = value; }

        int _SumOfHourlyVaDecreament;
        [DataMember()]
        public int SumOfHourlyVaDecreament { get => this._SumOfHourlyVaDecreament; set => this._SumOfHourlyVaDecreament = value; }

        int _EstehDayTime;
        [DataMember()]
        public int EstehDayTime { get => this._EstehDayTime; set => this._EstehDayTime = value; }

        /// <summary>
        /// An unset IsMoreDay reads as false, the field default.
        /// </summary>
        bool _IsMoreDay;
        [DataMember()]
        public bool IsMoreDay { get => this._IsMoreDay; set => this._IsMoreDay = value; }

        /// <summary>
        /// M_M_Date is kept as a plain int; no conversion to a date type happens in this class.
        /// </summary>
        int _M_M_Date;
        [DataMember()]
        public int M_M_Date { get => this._M_M_Date; set => this._M_M_Date = value; }

        int _SumOfHoliday;
        [DataMember()]
        public int SumOfHoliday { get => this._SumOfHoliday; set => this._SumOfHoliday = value; }

        int _SumOfRequestHourMin;
        [DataMember()]
        public int SumOfRequestHourMin { get => this._SumOfRequestHourMin; set => this._SumOfRequestHourMin = value; }
    }
}
