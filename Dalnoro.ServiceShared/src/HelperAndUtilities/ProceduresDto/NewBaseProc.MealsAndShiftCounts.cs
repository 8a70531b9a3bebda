/*
 * Exposes the running subtotals in employeeWorkData.NCSubTotalData as protected properties of
 * NewBaseProc, so the routine's other members can read and update them by short names. Each
 * accessor reads or writes the underlying member directly, with no cache, so a change made through
 * a property shows at once through employeeWorkData. employeeWorkData must be assigned before any
 * property is used, because every accessor dereferences it. Apart from four int setters that
 * narrow to byte and one computed sum, the properties add no logic.
 */
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using ServiceShared;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewBaseProc : CustomRoutineBase
    {

        #region ********** Fields **********


        #endregion ********** Fields **********


        #region ********** Properties **********

        /// <summary>
        /// The backing member's name marks it as a count of seconds, and the property does no unit
        /// conversion, so callers must supply seconds.
        /// </summary>
        protected int LunchHozourT { get => employeeWorkData.NCSubTotalData.LunchHozourTimeInSecond; set => employeeWorkData.NCSubTotalData.LunchHozourTimeInSecond = value; }
        protected int DinnerHozourT { get => employeeWorkData.NCSubTotalData.DinnerHozourTimeInSecond; set => employeeWorkData.NCSubTotalData.DinnerHozourTimeInSecond = value; }
        /// <summary>
        /// These three meal counts are int on the outside but stored as byte, so the setter casts.
        /// In an unchecked context only the low 8 bits survive: setting 260 stores 4, and reading
        /// back gives 4. Keep each count within 0 to 255, including when incrementing with
        /// CountLunchT++.
        /// </summary>
        protected int CountBreakfastT { get => employeeWorkData.NCSubTotalData.CountBreakfast; set => employeeWorkData.NCSubTotalData.CountBreakfast = (byte)value; }
        protected int CountLunchT { get => employeeWorkData.NCSubTotalData.CountLanch; set => employeeWorkData.NCSubTotalData.CountLanch = (byte)value; }
        protected int CountDinnerT { get => employeeWorkData.NCSubTotalData.CountDinner; set => employeeWorkData.NCSubTotalData.CountDinner = (byte)value; }

        /// <summary>
        /// The Ezafe meal times are plain int pass-throughs with no clamping, so negative or large
        /// values are stored as given.
        /// </summary>
        protected int BreakfastTimeInEzafeT { get => employeeWorkData.NCSubTotalData.BreakfastTimeInEzafe; set => employeeWorkData.NCSubTotalData.BreakfastTimeInEzafe = value; }
        protected int LunchTimeInEzafeT { get => employeeWorkData.NCSubTotalData.LunchTimeInEzafe; set => employeeWorkData.NCSubTotalData.LunchTimeInEzafe = value; }
        protected int DinnerTimeInEzafeT { get => employeeWorkData.NCSubTotalData.DinnerTimeInEzafe; set => employeeWorkData.NCSubTotalData.DinnerTimeInEzafe = value; }


        /// <summary>
        /// The MorSh and ValidMorSh groups keep separate totals for each meal. Writing one group
        /// does not update the other, so code that needs both must set both.
        /// </summary>
        protected int BreakfastTimeInMorShT { get => employeeWorkData.NCSubTotalData.BreakfastTimeInMorSh; set => employeeWorkData.NCSubTotalData.BreakfastTimeInMorSh = value; }
        protected int LunchTimeInMorShT { get => employeeWorkData.NCSubTotalData.LunchTimeInMorSh; set => employeeWorkData.NCSubTotalData.LunchTimeInMorSh = value; }
        protected int DinnerTimeInMorShT { get => employeeWorkData.NCSubTotalData.DinnerTimeInMorSh; set => employeeWorkData.NCSubTotalData.DinnerTimeInMorSh = value; }

        protected int BreakfastTimeInValidMorShT { get => employeeWorkData.NCSubTotalData.BreakfastTimeInValidMorSh; set => employeeWorkData.NCSubTotalData.BreakfastTimeInValidMorSh = value; }
        protected int LunchTimeInValidMorShT { get => employeeWorkData.NCSubTotalData.LunchTimeInValidMorSh; set => employeeWorkData.NCSubTotalData.LunchTimeInValidMorSh = value; }
        protected int DinnerTimeInValidMorShT { get => employeeWorkData.NCSubTotalData.DinnerTimeInValidMorSh; set => employeeWorkData.NCSubTotalData.DinnerTimeInValidMorSh = value; }

        /// <summary>
        /// Delay and hurry floating times can be set here, but the absent floating time has no
        /// property of its own and is reached here only through the sum in FloatingTimeT.
        /// </summary>
        protected int DelayFloatingTimeT { get => employeeWorkData.NCSubTotalData.DelayFloatingTime; set => employeeWorkData.NCSubTotalData.DelayFloatingTime = value; }
        protected int HurryFloatingTimeT { get => employeeWorkData.NCSubTotalData.HurryFloatingTime; set => employeeWorkData.NCSubTotalData.HurryFloatingTime = value; }

        /// <summary>
        /// Read-only and recomputed on every read from the three underlying members: delay 120,
        /// hurry 60 and absent 0 give 180. To change it, set DelayFloatingTimeT or
        /// HurryFloatingTimeT, or set the absent member on NCSubTotalData directly.
        /// </summary>
        protected int FloatingTimeT => employeeWorkData.NCSubTotalData.DelayFloatingTime + employeeWorkData.NCSubTotalData.HurryFloatingTime + employeeWorkData.NCSubTotalData.AbsentFloatingTime;
        /// <summary>
        /// This count and the shift counts below are byte on both sides, so the setter needs no
        /// cast. Arithmetic such as FloatingCountT + 1 yields an int and needs an explicit cast
        /// back. In an unchecked context, ++ on 255 wraps to 0.
        /// </summary>
        protected byte FloatingCountT { get => employeeWorkData.NCSubTotalData.FloatingCount; set => employeeWorkData.NCSubTotalData.FloatingCount = value; }


        /// <summary>
        /// Each shift count maps to its own member of NCSubTotalData. No property totals them, so
        /// any sum must be computed by the caller.
        /// </summary>
        protected byte CountShiftM { get => employeeWorkData.NCSubTotalData.CountShiftM; set => employeeWorkData.NCSubTotalData.CountShiftM = value; }
        protected byte CountShiftE { get => employeeWorkData.NCSubTotalData.CountShiftE; set => employeeWorkData.NCSubTotalData.CountShiftE = value; }
        protected byte CountShiftN { get => employeeWorkData.NCSubTotalData.CountShiftN; set => employeeWorkData.NCSubTotalData.CountShiftN = value; }
        protected byte CountShift1 { get => employeeWorkData.NCSubTotalData.CountShift1; set => employeeWorkData.NCSubTotalData.CountShift1 = value; }
        protected byte CountShift2 { get => employeeWorkData.NCSubTotalData.CountShift2; set => employeeWorkData.NCSubTotalData.CountShift2 = value; }
        protected byte CountShift3 { get => employeeWorkData.NCSubTotalData.CountShift3; set => employeeWorkData.NCSubTotalData.CountShift3 = value; }
        protected byte CountShift4 { get => employeeWorkData.NCSubTotalData.CountShift4; set => employeeWorkData.NCSubTotalData.CountShift4 = value; }
        protected byte CountShift5 { get => employeeWorkData.NCSubTotalData.CountShift5; set => employeeWorkData.NCSubTotalData.CountShift5 = value; }
        protected byte CountShift6 { get => employeeWorkData.NCSubTotalData.CountShift6; set => employeeWorkData.NCSubTotalData.CountShift6 = value; }
        protected byte CountShift7 { get => employeeWorkData.NCSubTotalData.CountShift7; set => employeeWorkData.NCSubTotalData.CountShift7 = value; }
        /// <summary>
        /// Nowbat is an int total, while PeldaviaPercent is a double, so arithmetic mixing them yields
        /// a double and needs an explicit cast to write back to an int property.
        /// </summary>
        protected int Nowbat { get => employeeWorkData.NCSubTotalData.Nowbat; set => employeeWorkData.NCSubTotalData.Nowbat = value; }
        protected double PeldaviaPercent { get => employeeWorkData.NCSubTotalData.PeldaviaPercent; set => employeeWorkData.NCSubTotalData.PeldaviaPercent = value; }
        protected bool FullNight { get => employeeWorkData.NCSubTotalData.FullNight; set => employeeWorkData.NCSubTotalData.FullNight = value; }
        /// <summary>
        /// Uses the same int-to-byte narrowing as the meal counts: values above 255 keep only their
        /// low 8 bits, so 256 is stored as 0.
        /// </summary>
        protected int CountServiceT { get => employeeWorkData.NCSubTotalData.CountService; set => employeeWorkData.NCSubTotalData.CountService = (byte)value; }
        /// <summary>
        /// MilkTimeT and MilkTimeToEzafeT are independent members, so setting one does not move
        /// time into or out of the other.
        /// </summary>
        protected int MilkTimeT { get => employeeWorkData.NCSubTotalData.MilkTime; set => employeeWorkData.NCSubTotalData.MilkTime = value; }

        protected int MilkTimeToEzafeT { get => employeeWorkData.NCSubTotalData.MilkTimeToEzafe; set => employeeWorkData.NCSubTotalData.MilkTimeToEzafe = value; }
        protected int PTimeT { get => employeeWorkData.NCSubTotalData.PTime; set => employeeWorkData.NCSubTotalData.PTime = value; }

        /// <summary>
        /// The nine timers and the four counters below are int slots that this class passes through
        /// unchanged. It gives them no meaning beyond storage.
        /// </summary>
        protected int Timer1 { get => employeeWorkData.NCSubTotalData.Timer1; set => employeeWorkData.NCSubTotalData.Timer1 = value; }
        protected int Timer2 { get => employeeWorkData.NCSubTotalData.Timer2; set => employeeWorkData.NCSubTotalData.Timer2 = value; }
        protected int Timer3 { get => employeeWorkData.NCSubTotalData.Timer3; set => employeeWorkData.NCSubTotalData.Timer3 = value; }
        protected int Timer4 { get => employeeWorkData.NCSubTotalData.Timer4; set => employeeWorkData.NCSubTotalData.Timer4 = value; }
        protected int Timer5 { get => employeeWorkData.NCSubTotalData.Timer5; set => employeeWorkData.NCSubTotalData.Timer5 = value; }
        protected int Timer6 { get => employeeWorkData.NCSubTotalData.Timer6; set => employeeWorkData.NCSubTotalData.Timer6 = value; }
        protected int Timer7 { get => employeeWorkData.NCSubTotalData.Timer7; set => employeeWorkData.NCSubTotalData.Timer7 = value; }
        protected int Timer8 { get => employeeWorkData.NCSubTotalData.Timer8; set => employeeWorkData.NCSubTotalData.Timer8 = value; }
        protected int Timer9 { get => employeeWorkData.NCSubTotalData.Timer9; set => employeeWorkData.NCSubTotalData.Timer9 = value; }

        /// <summary>
        /// The counters are int, unlike the byte meal and shift counts, so they hold values above
        /// 255 without narrowing.
        /// </summary>
        protected int Counter1 { get => employeeWorkData.NCSubTotalData.Counter1; set => employeeWorkData.NCSubTotalData.Counter1 = value; }
        protected int Counter2 { get => employeeWorkData.NCSubTotalData.Counter2; set => employeeWorkData.NCSubTotalData.Counter2 = value; }
        protected int Counter3 { get => employeeWorkData.NCSubTotalData.Counter3; set => employeeWorkData.NCSubTotalData.Counter3 = value; }
        protected int Counter4 { get => employeeWorkData.NCSubTotalData.Counter4; set => employeeWorkData.NCSubTotalData.Counter4 = value; }

        #endregion ********** Properties **********
    }
}
