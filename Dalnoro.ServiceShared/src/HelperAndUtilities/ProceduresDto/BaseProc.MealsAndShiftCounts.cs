/*
 * Gives the calculation routines typed int, byte, double and bool views over the person's work
 * record in DataWorkPerson. The views cover meal counts and times, shift counts, floating time,
 * service and milk time, and numbered timers and counters. None of these properties keeps a value
 * of its own. Each getter reads the matching record field through a ServiceSharedHelper
 * conversion, and each setter writes straight back to that field. So a value set here is what the
 * next read of that field sees, and whatever record DataWorkPerson holds at the time of the call
 * is the one changed.
 */
using Dalnoro.Common;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;
using Dalnoro.ServiceShared.HelperAndUtilities;
using ServiceShared;
#nullable disable
namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class BaseProc : CustomRoutineBase
    {
        #region Internal
        #region Sobh
        /// <summary>
        /// Unlike its neighbours, DinnerHozourT reads through NtoT rather than TtoNInt32, while its
        /// setter still writes through TtoNInt. A change to either helper therefore affects reading
        /// and writing of this field differently.
        /// </summary>
        protected int DinnerHozourT { get => ServiceSharedHelper.NtoT(DataWorkPerson.DinnerHozour); set => DataWorkPerson.DinnerHozour = ServiceSharedHelper.TtoNInt(value); }
        /// <summary>
        /// The three meal count setters here and on the next two lines cast to byte with no helper
        /// call. In C#'s default unchecked context a value outside 0 to 255 wraps: 300 is stored as
        /// 44 and -1 as 255.
        /// </summary>
        protected int CountBreakfastT { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.CountBreakfast); set => DataWorkPerson.CountBreakfast = (byte)value; }
        protected int CountLunchT { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.CountLunch); set => DataWorkPerson.CountLunch = (byte)value; }
        protected int CountDinnerT { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.CountDinner); set => DataWorkPerson.CountDinner = (byte)value; }
        /// <summary>
        /// The three Ezafe meal times are stored in their own fields and are separate from the
        /// MorSh and ValidMorSh meal times below. Writing one never changes the others.
        /// </summary>
        protected int BreakfastTimeInEzafeT { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.BreakfastTimeInEzafe); set => DataWorkPerson.BreakfastTimeInEzafe = ServiceSharedHelper.TtoNInt(value); }
        protected int LunchTimeInEzafeT { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.LunchTimeInEzafe); set => DataWorkPerson.LunchTimeInEzafe = ServiceSharedHelper.TtoNInt(value); }
        protected int DinnerTimeInEzafeT { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.DinnerTimeInEzafe); set => DataWorkPerson.DinnerTimeInEzafe = ServiceSharedHelper.TtoNInt(value); }


        /// <summary>
        /// Breakfast, lunch and dinner each have their own MorSh field. These three properties
        /// follow the same read-through-TtoNInt32, write-through-TtoNInt pattern as the Ezafe
        /// times.
        /// </summary>
        protected int BreakfastTimeInMorShT
        {
            get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.BreakfastTimeInMorSh);
            set => DataWorkPerson.BreakfastTimeInMorSh = ServiceSharedHelper.TtoNInt(value);
        }

        protected int LunchTimeInMorShT
        {
            get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.LunchTimeInMorSh);
            set => DataWorkPerson.LunchTimeInMorSh = ServiceSharedHelper.TtoNInt(value);
        }

        protected int DinnerTimeInMorShT
        {
            get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.DinnerTimeInMorSh);
            set => DataWorkPerson.DinnerTimeInMorSh = ServiceSharedHelper.TtoNInt(value);
        }
        /// <summary>
        /// The ValidMorSh properties map to record fields distinct from the plain MorSh ones above.
        /// Code that wants both values updated has to set both properties.
        /// </summary>
        protected int BreakfastTimeInValidMorShT
        {
            get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.BreakfastTimeInValidMorSh);
            set => DataWorkPerson.BreakfastTimeInValidMorSh = ServiceSharedHelper.TtoNInt(value);
        }

        protected int LunchTimeInValidMorShT
        {
            get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.LunchTimeInValidMorSh);
            set => DataWorkPerson.LunchTimeInValidMorSh = ServiceSharedHelper.TtoNInt(value);
        }

        protected int DinnerTimeInValidMorShT
        {
            get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.DinnerTimeInValidMorSh);
            set => DataWorkPerson.DinnerTimeInValidMorSh = ServiceSharedHelper.TtoNInt(value);
        }

        #endregion

        #region Nobat
        /// <summary>
        /// DelayFloatingTimeT and HurryFloatingTimeT are stored as separate fields rather than as
        /// one signed value.
        /// </summary>
        protected int DelayFloatingTimeT { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.DelayFloatingTime); set => DataWorkPerson.DelayFloatingTime = ServiceSharedHelper.TtoNInt(value); }
        /// <summary>
        /// This property maps onto the record field named HurryFloatingTimeTime, not
        /// HurryFloatingTime. Any rename must keep that pairing.
        /// </summary>
        protected int HurryFloatingTimeT { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.HurryFloatingTimeTime); set => DataWorkPerson.HurryFloatingTimeTime = ServiceSharedHelper.TtoNInt(value); }
        /// <summary>
        /// FloatingTimeT has only a getter, so code in this class family can read FloatingTime
        /// through it but cannot assign it this way.
        /// </summary>
        protected int FloatingTimeT { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.FloatingTime); }
        /// <summary>
        /// This property and the shift counts below are typed byte and read through TtoNByte. Their
        /// setters take a byte, so the property type itself limits assignments to 0 to 255. A
        /// caller holding an int must cast before assigning, and any wrapping happens at that cast.
        /// </summary>
        protected byte FloatingCountT { get => ServiceSharedHelper.TtoNByte(DataWorkPerson.FloatingCount); set => DataWorkPerson.FloatingCount = ServiceSharedHelper.TtoNInt(value); }
        /// <summary>
        /// The M, E and N counts and CountShift1 to CountShift7 each map one to one to the
        /// like-named record field. A new shift count needs both a record field and a matching
        /// property here.
        /// </summary>
        protected byte CountShiftM { get => ServiceSharedHelper.TtoNByte(DataWorkPerson.CountShiftM); set => DataWorkPerson.CountShiftM = ServiceSharedHelper.TtoNInt(value); }
        protected byte CountShiftE { get => ServiceSharedHelper.TtoNByte(DataWorkPerson.CountShiftE); set => DataWorkPerson.CountShiftE = ServiceSharedHelper.TtoNInt(value); }
        protected byte CountShiftN { get => ServiceSharedHelper.TtoNByte(DataWorkPerson.CountShiftN); set => DataWorkPerson.CountShiftN = ServiceSharedHelper.TtoNInt(value); }
        protected byte CountShift1 { get => ServiceSharedHelper.TtoNByte(DataWorkPerson.CountShift1); set => DataWorkPerson.CountShift1 = ServiceSharedHelper.TtoNInt(value); }
        protected byte CountShift2 { get => ServiceSharedHelper.TtoNByte(DataWorkPerson.CountShift2); set => DataWorkPerson.CountShift2 = ServiceSharedHelper.TtoNInt(value); }
        protected byte CountShift3 { get => ServiceSharedHelper.TtoNByte(DataWorkPerson.CountShift3); set => DataWorkPerson.CountShift3 = ServiceSharedHelper.TtoNInt(value); }
        protected byte CountShift4 { get => ServiceSharedHelper.TtoNByte(DataWorkPerson.CountShift4); set => DataWorkPerson.CountShift4 = ServiceSharedHelper.TtoNInt(value); }
        protected byte CountShift5 { get => ServiceSharedHelper.TtoNByte(DataWorkPerson.CountShift5); set => DataWorkPerson.CountShift5 = ServiceSharedHelper.TtoNInt(value); }
        protected byte CountShift6 { get => ServiceSharedHelper.TtoNByte(DataWorkPerson.CountShift6); set => DataWorkPerson.CountShift6 = ServiceSharedHelper.TtoNInt(value); }
        protected byte CountShift7 { get => ServiceSharedHelper.TtoNByte(DataWorkPerson.CountShift7); set => DataWorkPerson.CountShift7 = ServiceSharedHelper.TtoNInt(value); }



        #endregion


        /// <summary>
        /// Nowbat, PeldaviaPercent and FullNight sit outside the Nobat region but write to the same
        /// record. PeldaviaPercent and FullNight are read through EmptyN, and their setters assign the
        /// value with no conversion.
        /// </summary>
        protected int Nowbat { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.Nowbat); set => DataWorkPerson.Nowbat = ServiceSharedHelper.TtoNInt(value); }
        /// <summary>
        /// The double and bool here are not converted on the way in. Only the getters pass through
        /// EmptyN.
        /// </summary>
        protected double PeldaviaPercent { get => ServiceSharedHelper.EmptyN(DataWorkPerson.PeldaviaPercent); set => DataWorkPerson.PeldaviaPercent = value; }
        protected bool FullNight { get => ServiceSharedHelper.EmptyN(DataWorkPerson.FullNight); set => DataWorkPerson.FullNight = value; }

        /// <summary>
        /// CountServiceT has the same bare byte cast in its setter as the meal counts. For example,
        /// 256 is stored as 0 under the default unchecked context.
        /// </summary>
        protected int CountServiceT { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.CountService); set => DataWorkPerson.CountService = (byte)value; }
        /// <summary>
        /// MilkTimeT and MilkTimeToEzafeT are two independent fields. Setting MilkTimeToEzafeT does
        /// not take anything away from MilkTimeT.
        /// </summary>
        protected int MilkTimeT { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.MilkTime); set => DataWorkPerson.MilkTime = ServiceSharedHelper.TtoNInt(value); }
        protected int MilkTimeToEzafeT { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.MilkTimeToEzafe); set => DataWorkPerson.MilkTimeToEzafe = ServiceSharedHelper.TtoNInt(value); }

        #region PTime
        /// <summary>
        /// PTimeT is the only member of its region and follows the usual TtoNInt32 read and TtoNInt
        /// write pattern.
        /// </summary>
        protected int PTimeT { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.PTime); set => DataWorkPerson.PTime = ServiceSharedHelper.TtoNInt(value); }
        #endregion

        #region Timer

        /// <summary>
        /// Timer1 to Timer9 are numbered int slots on the record with no shown meaning of their
        /// own. Each maps to the field of the same name and number.
        /// </summary>
        protected int Timer1 { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.Timer1); set => DataWorkPerson.Timer1 = ServiceSharedHelper.TtoNInt(value); }
        protected int Timer2 { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.Timer2); set => DataWorkPerson.Timer2 = ServiceSharedHelper.TtoNInt(value); }
        protected int Timer3 { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.Timer3); set => DataWorkPerson.Timer3 = ServiceSharedHelper.TtoNInt(value); }
        protected int Timer4 { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.Timer4); set => DataWorkPerson.Timer4 = ServiceSharedHelper.TtoNInt(value); }
        protected int Timer5 { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.Timer5); set => DataWorkPerson.Timer5 = ServiceSharedHelper.TtoNInt(value); }
        protected int Timer6 { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.Timer6); set => DataWorkPerson.Timer6 = ServiceSharedHelper.TtoNInt(value); }
        protected int Timer7 { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.Timer7); set => DataWorkPerson.Timer7 = ServiceSharedHelper.TtoNInt(value); }
        protected int Timer8 { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.Timer8); set => DataWorkPerson.Timer8 = ServiceSharedHelper.TtoNInt(value); }
        protected int Timer9 { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.Timer9); set => DataWorkPerson.Timer9 = ServiceSharedHelper.TtoNInt(value); }
        /// <summary>
        /// Counter1 to Counter5 are numbered slots that follow the same conversion pattern as the
        /// timers. They are stored separately, so a counter and a timer with the same number never
        /// share a value.
        /// </summary>
        protected int Counter1 { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.Counter1); set => DataWorkPerson.Counter1 = ServiceSharedHelper.TtoNInt(value); }
        protected int Counter2 { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.Counter2); set => DataWorkPerson.Counter2 = ServiceSharedHelper.TtoNInt(value); }
        protected int Counter3 { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.Counter3); set => DataWorkPerson.Counter3 = ServiceSharedHelper.TtoNInt(value); }
        protected int Counter4 { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.Counter4); set => DataWorkPerson.Counter4 = ServiceSharedHelper.TtoNInt(value); }
        protected int Counter5 { get => ServiceSharedHelper.TtoNInt32(DataWorkPerson.Counter5); set => DataWorkPerson.Counter5 = ServiceSharedHelper.TtoNInt(value); }
        #endregion

        #endregion
    }
}
