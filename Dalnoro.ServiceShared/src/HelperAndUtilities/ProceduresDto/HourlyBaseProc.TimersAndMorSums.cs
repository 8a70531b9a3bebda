/*
 * Exposes an employee's per-day work figures as protected properties that read and write straight
 * through to the shared employeeWorkData object, so a change made here is seen by every other
 * reader of that object. These figures include break times, nine timers, nine counters, presence
 * time and total work time. Getters unwrap each stored field with .Value, and setters assign a
 * plain number. The read-only sums at the end add up private mor, mntbl and day-count fields of
 * the class on each read, and several of them are subsets or exact partitions of one another.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class HourlyBaseProc : CustomRoutineBase
    {

        /// <summary>
        /// Holds no state of its own: reading unwraps employeeWorkData.DinnerTimeInMorShT with
        /// .Value and supplies no fallback, and writing replaces that field in place.
        /// </summary>
        protected int DinnerTimeInMorShT
        {
            get
            {
                return employeeWorkData.DinnerTimeInMorShT.Value;
            }
            set
            {
                employeeWorkData.DinnerTimeInMorShT = value;
            }
        }

        /// <summary>
        /// Breakfast and lunch appear here only in their Valid form, while dinner has both a plain
        /// and a Valid property, so code that handles all three meals must pick the matching
        /// variant for each.
        /// </summary>
        protected int BreakfastTimeInValidMorShT
        {
            get
            {
                return employeeWorkData.BreakfastTimeInValidMorShT.Value;
            }
            set
            {
                employeeWorkData.BreakfastTimeInValidMorShT = value;
            }
        }

        protected int LunchTimeInValidMorShT
        {
            get
            {
                return employeeWorkData.LunchTimeInValidMorShT.Value;
            }
            set
            {
                employeeWorkData.LunchTimeInValidMorShT = value;
            }
        }

        protected int DinnerTimeInValidMorShT
        {
            get
            {
                return employeeWorkData.DinnerTimeInValidMorShT.Value;
            }
            set
            {
                employeeWorkData.DinnerTimeInValidMorShT = value;
            }
        }

        /// <summary>
        /// Typed byte, so it carries only 0 through 255, and an int value must be cast before it is
        /// assigned here.
        /// </summary>
        protected byte CountServiceT
        {
            get
            {
                return employeeWorkData.CountServiceT.Value;
            }
            set
            {
                employeeWorkData.CountServiceT = value;
            }
        }

        /// <summary>
        /// Timer1 through Timer9 form a numbered series of int slots on employeeWorkData with
        /// identical pass-through behaviour. Only the number tells them apart, so a value stored in
        /// one slot must be read back from that same slot.
        /// </summary>
        protected int Timer1
        {
            get
            {
                return employeeWorkData.Timer1.Value;
            }
            set
            {
                employeeWorkData.Timer1 = value;
            }
        }


        protected int Timer2
        {
            get
            {
                return employeeWorkData.Timer2.Value;
            }
            set
            {
                employeeWorkData.Timer2 = value;
            }
        }


        protected int Timer3
        {
            get
            {
                return employeeWorkData.Timer3.Value;
            }
            set
            {
                employeeWorkData.Timer3 = value;
            }
        }

        protected int Timer4
        {
            get
            {
                return employeeWorkData.Timer4.Value;
            }
            set
            {
                employeeWorkData.Timer4 = value;
            }
        }

        protected int Timer5
        {
            get
            {
                return employeeWorkData.Timer5.Value;
            }
            set
            {
                employeeWorkData.Timer5 = value;
            }
        }

        protected int Timer6
        {
            get
            {
                return employeeWorkData.Timer6.Value;
            }
            set
            {
                employeeWorkData.Timer6 = value;
            }
        }

        protected int Timer7
        {
            get
            {
                return employeeWorkData.Timer7.Value;
            }
            set
            {
                employeeWorkData.Timer7 = value;
            }
        }
        protected int Timer8
        {
            get
            {
                return employeeWorkData.Timer8.Value;
            }
            set
            {
                employeeWorkData.Timer8 = value;
            }
        }
        protected int Timer9
        {
            get
            {
                return employeeWorkData.Timer9.Value;
            }
            set
            {
                employeeWorkData.Timer9 = value;
            }
        }

        /// <summary>
        /// Counter1 through Counter9 mirror the timer series as nine more int slots, each read
        /// through .Value and written to the field directly.
        /// </summary>
        protected int Counter1
        {
            get
            {
                return employeeWorkData.Counter1.Value;
            }
            set
            {
                employeeWorkData.Counter1 = value;
            }
        }

        protected int Counter2
        {
            get
            {
                return employeeWorkData.Counter2.Value;
            }
            set
            {
                employeeWorkData.Counter2 = value;
            }
        }

        protected int Counter3
        {
            get
            {
                return employeeWorkData.Counter3.Value;
            }
            set
            {
                employeeWorkData.Counter3 = value;
            }
        }

        protected int Counter4
        {
            get
            {
                return employeeWorkData.Counter4.Value;
            }
            set
            {
                employeeWorkData.Counter4 = value;
            }
        }

        protected int Counter5
        {
            get
            {
                return employeeWorkData.Counter5.Value;
            }
            set
            {
                employeeWorkData.Counter5 = value;
            }
        }

        protected int Counter6
        {
            get
            {
                return employeeWorkData.Counter6.Value;
            }
            set
            {
                employeeWorkData.Counter6 = value;
            }
        }

        protected int Counter7
        {
            get
            {
                return employeeWorkData.Counter7.Value;
            }
            set
            {
                employeeWorkData.Counter7 = value;
            }
        }
        protected int Counter8
        {
            get
            {
                return employeeWorkData.Counter8.Value;
            }
            set
            {
                employeeWorkData.Counter8 = value;
            }
        }
        protected int Counter9
        {
            get
            {
                return employeeWorkData.Counter9.Value;
            }
            set
            {
                employeeWorkData.Counter9 = value;
            }
        }

        /// <summary>
        /// Stored and read apart from TotalWorkT below; nothing in this file derives one from the
        /// other, so each must be set on its own.
        /// </summary>
        protected int PhysicalHozourT
        {
            get
            {
                return employeeWorkData.PhysicalHozourT.Value;
            }
            set
            {
                employeeWorkData.PhysicalHozourT = value;
            }
        }

        protected int TotalWorkT
        {
            get
            {
                return employeeWorkData.TotalWorkT.Value;
            }
            set
            {
                employeeWorkData.TotalWorkT = value;
            }
        }

        /// <summary>
        /// KasrMovazaf and MazadWork are separate int fields, and neither is computed from the
        /// timers, counters or sums in this file.
        /// </summary>
        protected int KasrMovazaf
        {
            get
            {
                return employeeWorkData.KasrMovazaf.Value;
            }
            set
            {
                employeeWorkData.KasrMovazaf = value;
            }
        }

        protected int MazadWork
        {
            get
            {
                return employeeWorkData.MazadWork.Value;
            }
            set
            {
                employeeWorkData.MazadWork = value;
            }
        }



        /// <summary>
        /// Nakhales is a byte while NakhalesTime is an int, so the pair keeps a 0 to 255 value
        /// beside a wider one, and writing either leaves the other unchanged.
        /// </summary>
        protected byte Nakhales
        {
            get
            {
                return employeeWorkData.Nakhales.Value;
            }
            set
            {
                employeeWorkData.Nakhales = value;
            }
        }

        protected int NakhalesTime
        {
            get
            {
                return employeeWorkData.NakhalesTime.Value;
            }
            set
            {
                employeeWorkData.NakhalesTime = value;
            }
        }

        /// <summary>
        /// Adds seventeen daily mor fields on every read and caches nothing. The total equals
        /// SumDailyBhMors plus SumDailyWithSalaryMors plus _maamooriatMorTbl and _zayemanMorTbl, so
        /// a new daily field added here should also go into the sub-sum it belongs to. For example,
        /// with the four Bh fields at 2 each, the eleven salary fields at 1 each, maamooriat at 3
        /// and zayeman at 1, the total is 8 + 11 + 3 + 1 = 23.
        /// </summary>
        protected int SumDailyMors
        {
            get
            {
              return _sal2MorTbl + _holyDayCompulsoryWorkDayMorTbl + _holyDayNoCompulsoryWorkDayMorTbl +
                     _tomorrowCompulsoryWorkDayMorTbl + _tomorrowNoCompulsoryWorkDayMorTbl + _nonHolyDayCompulsoryWorkDayMorTbl + _nonHolyDayNoCompulsoryWorkDayMorTbl + _maamooriatMorTbl + _zayemanMorTbl + _salaryAidMorTbl + _eydiAdhaMorTbl + _ramezanMorTbl
                     + _noroozMorTbl + _norouzOldMorTbl + _sadeghMorTbl + _naserOldMorTbl + _naserMorTbl;
            }
        }


        /// <summary>
        /// Takes the four holiday and tomorrow fields, and all four also appear in SumDailyMors.
        /// </summary>
        protected int SumDailyBhMors
        {
            get
            {
                return _holyDayCompulsoryWorkDayMorTbl + _holyDayNoCompulsoryWorkDayMorTbl +
                       _tomorrowCompulsoryWorkDayMorTbl + _tomorrowNoCompulsoryWorkDayMorTbl;
            }
        }

        /// <summary>
        /// Shares _maamooriatMorTbl and _zayemanMorTbl with SumDailyMors, but _bimMorTbl is counted
        /// only here. As a result, SumDailyBhMors plus SumDailyWithSalaryMors plus this sum equals
        /// SumDailyMors plus _bimMorTbl.
        /// </summary>
        protected int SumDailyBhAndBimAndZayemanMors
        {
            get
            {
                return _bimMorTbl + _maamooriatMorTbl + _zayemanMorTbl;
            }
        }

        /// <summary>
        /// Uses eleven of the seventeen SumDailyMors terms, leaving out the four holiday and
        /// tomorrow fields and the maamooriat and zayeman fields.
        /// </summary>
        protected int SumDailyWithSalaryMors
        {
            get
            {
                return _sal2MorTbl + _nonHolyDayCompulsoryWorkDayMorTbl + _nonHolyDayNoCompulsoryWorkDayMorTbl + _salaryAidMorTbl + _eydiAdhaMorTbl + _ramezanMorTbl
                       + _noroozMorTbl + _norouzOldMorTbl + _sadeghMorTbl + _naserOldMorTbl + _naserMorTbl;
            }
        }

        /// <summary>
        /// Adds nine valid hourly fields. SumValidHourlyBhMors and SumValidHourlyWithSalaryMors
        /// split these nine exactly, with no overlap and nothing left over, so the two sub-sums
        /// always add up to this one. For example, Bh fields of 5, 4 and 3 with each salary field
        /// at 1 give 12 + 6 = 18.
        /// </summary>
        protected int SumValidHourlyMors
        {
            get
            {
                return _valid2HourlyMorTbl + _valid3HourlyMorTbl + _valid4HourlyMorTbl + _validhighHalfPayHourlyMorTbl + _validHholyDayCompulsoryWorkDayMorTbl + _validHholyDayNoCompulsoryWorkDayMorTbl + _validHnonHolyDayCompulsoryWorkDayMorTbl + _validHnonHolyDayNoCompulsoryWorkDayMorTbl + _validHokratMorTbl;
            }
        }

        /// <summary>
        /// This Bh sum is built differently from SumDailyBhMors: it takes the nonholiday compulsory
        /// field and has no tomorrow fields, while the nonholiday noncompulsory field goes to the
        /// salary sum.
        /// </summary>
        protected int SumValidHourlyBhMors
        {
            get
            {
                return _validHholyDayCompulsoryWorkDayMorTbl + _validHholyDayNoCompulsoryWorkDayMorTbl + _validHnonHolyDayCompulsoryWorkDayMorTbl;
            }
        }


        /// <summary>
        /// Holds the other six of the nine valid hourly terms, so adding a term here without adding
        /// it to SumValidHourlyMors breaks the exact split.
        /// </summary>
        protected int SumValidHourlyWithSalaryMors
        {
            get
            {
                return _valid2HourlyMorTbl + _valid3HourlyMorTbl + _valid4HourlyMorTbl + _validhighHalfPayHourlyMorTbl + _validHnonHolyDayNoCompulsoryWorkDayMorTbl + _validHokratMorTbl;
            }
        }

        /// <summary>
        /// Adds six daily mntbl fields, and none of the properties here splits this sum into Bh or
        /// salary parts.
        /// </summary>
        protected int SumDailyMams
        {
            get
            {
                return _sal2MntblEmplTbl + _sar3aMntblEmplTbl + _eydiAdhaMntblEmplTbl + _ramezanMntblEmplTbl + _noroozMntblEmplTbl + _norouzOldMntblEmplTbl;
            }
        }

        /// <summary>
        /// Adds six hourly mntbl fields, one of which, _mokratMntblEmplTbl, is the only term
        /// without a valid prefix.
        /// </summary>
        protected int SumValidHourlyMams
        {
            get
            {
                return _valid2MntblEmplTbl + _valid3MntblEmplTbl + _valid4MntblEmplTbl + _validhighHalfPayMntblEmplTbl + _mokratMntblEmplTbl + _validHokratMntblEmplTbl;
            }
        }

        /// <summary>
        /// Adds sixteen _days count fields rather than mor amounts. Every term of CountDailyBhMors
        /// and CountDailyBhAndBimAndZayemanMors is one of these sixteen, so those two results never
        /// involve a field missing from this total.
        /// </summary>
        protected int CountDailyMors
        {
            get
            {
                return _daysNotAllowWorkingProject + _daysCompulsoryWorkProject + _daysNoBimPay + _daysNoSalary2Pay + _daysNoSarAnePay + _daysBimPay + _daysSalary2Pay + _daysSarAnePay + _daysHolyDayCompulsoryWorkDayPayProject
                + _daysHolyDayNoCompulsoryWorkDayPayProject + _daysNonHolyDayCompulsoryWorkDayPayProject + _daysNonHolyDayNoCompulsoryWorkDayPayProject + _daysTommorowCompulsoryWorkDayPayProject + _daysTommorowNoCompulsoryWorkDayPayProject
                + _daysOkratAvalTatilWithPosSarAne + _daysOkratAvalWorkablWithPosSarAne;
            }
        }

        /// <summary>
        /// Takes the four holiday and tomorrow day counts, following the same term pattern as
        /// SumDailyBhMors.
        /// </summary>
        protected int CountDailyBhMors
        {
            get
            {
                return _daysHolyDayCompulsoryWorkDayPayProject
                       + _daysHolyDayNoCompulsoryWorkDayPayProject +
                       _daysTommorowCompulsoryWorkDayPayProject + _daysTommorowNoCompulsoryWorkDayPayProject;
            }
        }

        /// <summary>
        /// Adds three day counts, all of them also in CountDailyMors, so with each at 2 the result
        /// is 6.
        /// </summary>
        protected int CountDailyBhAndBimAndZayemanMors
        {
            get
            {
                return _daysNoBimPay + _daysNoSarAnePay + _daysBimPay;
            }
        }
    }
}
