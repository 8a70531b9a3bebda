/*
 * Exposes per-employee working values as protected properties whose getters and setters forward
 * straight to matching get and set methods on employeeWorkData.HmChanges, so the values are held
 * by that object rather than by fields of this class. It then derives totals from the DailyMor,
 * ValidHourlyMor, DailyMam and ValidHourlyMam members. No property caches anything: each read
 * calls the matching getter and each assignment calls the matching setter at once, so a compound
 * update such as Timer1 += 5 does one get followed by one set.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewHourlyBaseProc : CustomRoutineBase
    {

        /// <summary>
        /// Typed as byte, so a stored count is limited to 0 through 255; the same holds for
        /// CountServiceT and Nakhales, while the other properties here are int. Any read or write
        /// needs employeeWorkData and its HmChanges to be non-null, otherwise the access throws
        /// NullReferenceException.
        /// </summary>
        protected byte CountDinnerT
        {
            get => employeeWorkData.HmChanges.GetCountDinnerT();
            set => employeeWorkData.HmChanges.SetCountDinnerT(value);
        }

        /// <summary>
        /// The three InMorShT properties and the three InValidMorShT properties form two separate
        /// sets of breakfast, lunch and dinner values, each passed through its own HmChanges get
        /// and set pair.
        /// </summary>
        protected int BreakfastTimeInMorShT
        {
            get => employeeWorkData.HmChanges.GetBreakfastTimeInMorShT();
            set => employeeWorkData.HmChanges.SetBreakfastTimeInMorShT(value);
        }

        protected int LunchTimeInMorShT
        {
            get => employeeWorkData.HmChanges.GetLunchTimeInMorShT();
            set => employeeWorkData.HmChanges.SetLunchTimeInMorShT(value);
        }

        protected int DinnerTimeInMorShT
        {
            get => employeeWorkData.HmChanges.GetDinnerTimeInMorShT();
            set => employeeWorkData.HmChanges.SetDinnerTimeInMorShT(value);
        }

        protected int BreakfastTimeInValidMorShT
        {
            get => employeeWorkData.HmChanges.GetBreakfastTimeInValidMorShT();
            set => employeeWorkData.HmChanges.SetBreakfastTimeInValidMorShT(value);
        }

        protected int LunchTimeInValidMorShT
        {
            get => employeeWorkData.HmChanges.GetLunchTimeInValidMorShT();
            set => employeeWorkData.HmChanges.SetLunchTimeInValidMorShT(value);
        }

        protected int DinnerTimeInValidMorShT
        {
            get => employeeWorkData.HmChanges.GetDinnerTimeInValidMorShT();
            set => employeeWorkData.HmChanges.SetDinnerTimeInValidMorShT(value);
        }

        /// <summary>
        /// Passed through unchanged like the other properties; nothing here ties this count to the
        /// stored meal values.
        /// </summary>
        protected byte CountServiceT
        {
            get => employeeWorkData.HmChanges.GetCountServiceT();
            set => employeeWorkData.HmChanges.SetCountServiceT(value);
        }

        /// <summary>
        /// Timer1 through Timer9 and Counter1 through Counter9 are numbered slots with no logic of
        /// their own; each maps one to one onto the same-numbered get and set methods of HmChanges.
        /// </summary>
        protected int Timer1
        {
            get => employeeWorkData.HmChanges.GetTimer1();
            set => employeeWorkData.HmChanges.SetTimer1(value);
        }

        protected int Timer2
        {
            get => employeeWorkData.HmChanges.GetTimer2();
            set => employeeWorkData.HmChanges.SetTimer2(value);
        }

        protected int Timer3
        {
            get => employeeWorkData.HmChanges.GetTimer3();
            set => employeeWorkData.HmChanges.SetTimer3(value);
        }

        protected int Timer4
        {
            get => employeeWorkData.HmChanges.GetTimer4();
            set => employeeWorkData.HmChanges.SetTimer4(value);
        }

        protected int Timer5
        {
            get => employeeWorkData.HmChanges.GetTimer5();
            set => employeeWorkData.HmChanges.SetTimer5(value);
        }

        protected int Timer6
        {
            get => employeeWorkData.HmChanges.GetTimer6();
            set => employeeWorkData.HmChanges.SetTimer6(value);
        }

        protected int Timer7
        {
            get => employeeWorkData.HmChanges.GetTimer7();
            set => employeeWorkData.HmChanges.SetTimer7(value);
        }

        protected int Timer8
        {
            get => employeeWorkData.HmChanges.GetTimer8();
            set => employeeWorkData.HmChanges.SetTimer8(value);
        }

        protected int Timer9
        {
            get => employeeWorkData.HmChanges.GetTimer9();
            set => employeeWorkData.HmChanges.SetTimer9(value);
        }

        protected int Counter1
        {
            get => employeeWorkData.HmChanges.GetCounter1();
            set => employeeWorkData.HmChanges.SetCounter1(value);
        }

        protected int Counter2
        {
            get => employeeWorkData.HmChanges.GetCounter2();
            set => employeeWorkData.HmChanges.SetCounter2(value);
        }

        protected int Counter3
        {
            get => employeeWorkData.HmChanges.GetCounter3();
            set => employeeWorkData.HmChanges.SetCounter3(value);
        }

        protected int Counter4
        {
            get => employeeWorkData.HmChanges.GetCounter4();
            set => employeeWorkData.HmChanges.SetCounter4(value);
        }

        protected int Counter5
        {
            get => employeeWorkData.HmChanges.GetCounter5();
            set => employeeWorkData.HmChanges.SetCounter5(value);
        }

        protected int Counter6
        {
            get => employeeWorkData.HmChanges.GetCounter6();
            set => employeeWorkData.HmChanges.SetCounter6(value);
        }

        protected int Counter7
        {
            get => employeeWorkData.HmChanges.GetCounter7();
            set => employeeWorkData.HmChanges.SetCounter7(value);
        }

        protected int Counter8
        {
            get => employeeWorkData.HmChanges.GetCounter8();
            set => employeeWorkData.HmChanges.SetCounter8(value);
        }

        protected int Counter9
        {
            get => employeeWorkData.HmChanges.GetCounter9();
            set => employeeWorkData.HmChanges.SetCounter9(value);
        }

        /// <summary>
        /// PhysicalHozourT, TotalWorkT, KasrMovazaf and MazadWork are stored independently, and
        /// nothing here derives one from another, so any relation between them depends on the code
        /// that assigns them.
        /// </summary>
        protected int PhysicalHozourT
        {
            get => employeeWorkData.HmChanges.GetPhysicalHozourT();
            set => employeeWorkData.HmChanges.SetPhysicalHozourT(value);
        }

        protected int TotalWorkT
        {
            get => employeeWorkData.HmChanges.GetTotalWorkT();
            set => employeeWorkData.HmChanges.SetTotalWorkT(value);
        }

        protected int KasrMovazaf
        {
            get => employeeWorkData.HmChanges.GetKasrMovazaf();
            set => employeeWorkData.HmChanges.SetKasrMovazaf(value);
        }

        protected int MazadWork
        {
            get => employeeWorkData.HmChanges.GetMazadWork();
            set => employeeWorkData.HmChanges.SetMazadWork(value);
        }

        /// <summary>
        /// Nakhales is a byte while NakhalesTime is an int, each read and written through its own
        /// HmChanges methods.
        /// </summary>
        protected byte Nakhales
        {
            get => employeeWorkData.HmChanges.GetNakhales();
            set => employeeWorkData.HmChanges.SetNakhales(value);
        }

        protected int NakhalesTime
        {
            get => employeeWorkData.HmChanges.GetNakhalesTime();
            set => employeeWorkData.HmChanges.SetNakhalesTime(value);
        }

        #region DailyMors

        /// <summary>
        /// Recomputed on every read. It covers DailyMor1 to 5, 7 to 10 and 14 to 21 but not
        /// DailyMor6 or 11 to 13, so it equals SumDailyBhMors plus SumDailyWithSalaryMors plus
        /// DailyMor7 and DailyMor8. For example, DailyMor2 = 60, DailyMor6 = 45, DailyMor7 = 30 and
        /// DailyMor9 = 90, with all others 0, gives 180; the 45 is not counted.
        /// </summary>
        protected int SumDailyMors => DailyMor1 + DailyMor2 + DailyMor3 + DailyMor4 + DailyMor5 + DailyMor7 + DailyMor9 + DailyMor10 + DailyMor8 + DailyMor14 + DailyMor15 + DailyMor16 + DailyMor17 + DailyMor18 + DailyMor19 + DailyMor20 + DailyMor21;
        /// <summary>
        /// Takes DailyMor2 to 5 only, which SumDailyWithSalaryMors does not include, so the two
        /// sums never share a term.
        /// </summary>
        protected int SumDailyBhMors => DailyMor2 + DailyMor3 + DailyMor4 + DailyMor5;
        /// <summary>
        /// Overlaps SumDailyMors on DailyMor7 and DailyMor8 and adds DailyMor6, which SumDailyMors
        /// leaves out, so adding this to SumDailyMors counts 7 and 8 twice.
        /// </summary>
        protected int SumDailyBhAndBimAndZayemanMors => DailyMor6 + DailyMor7 + DailyMor8;
        protected int SumDailyWithSalaryMors => DailyMor1 + DailyMor9 + DailyMor10 + DailyMor14 + DailyMor15 + DailyMor16 + DailyMor17 + DailyMor18 + DailyMor19 + DailyMor20 + DailyMor21;
        #endregion
        #region ValidHourlyMors
        /// <summary>
        /// The two sums below split this one exactly: the Bh sum takes ValidHourlyMor5 to 7 and the
        /// WithSalary sum takes 1 to 4, 8 and 9, so this always equals their total; ValidHourlyMor1
        /// = 20 and ValidHourlyMor6 = 40 give 60 = 20 + 40.
        /// </summary>
        protected int SumValidHourlyMors => ValidHourlyMor1 + ValidHourlyMor2 + ValidHourlyMor3 + ValidHourlyMor4 + ValidHourlyMor5 + ValidHourlyMor6 + ValidHourlyMor7 + ValidHourlyMor8 + ValidHourlyMor9;
        protected int SumValidHourlyBhMors => ValidHourlyMor5 + ValidHourlyMor6 + ValidHourlyMor7;
        protected int SumValidHourlyWithSalaryMors => ValidHourlyMor1 + ValidHourlyMor2 + ValidHourlyMor3 + ValidHourlyMor4 + ValidHourlyMor8 + ValidHourlyMor9;
        #endregion
        #region DailyMams
        /// <summary>
        /// Adds all six DailyMam values with no sub-sums, unlike the Mor groups above.
        /// </summary>
        protected int SumDailyMams => DailyMam1 + DailyMam2 + DailyMam3 + DailyMam4 + DailyMam5 + DailyMam6;
        #endregion
        #region ValidHourlyMams
        /// <summary>
        /// Same pattern over the six ValidHourlyMam values, kept apart from SumDailyMams so daily
        /// and valid hourly amounts are not mixed in either total.
        /// </summary>
        protected int SumValidHourlyMams => ValidHourlyMam1 + ValidHourlyMam2 + ValidHourlyMam3 + ValidHourlyMam4 + ValidHourlyMam5 + ValidHourlyMam6;

        #endregion
    }
}
