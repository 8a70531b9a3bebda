/*
 * Exposes fields of the shared employeeWorkData object to NewBaseProc and its subclasses as
 * protected properties. None of the properties keeps a value of its own: each getter reads one
 * member of employeeWorkData and each setter writes it back. A change made through a property is
 * therefore seen at once by any code that reads employeeWorkData directly, and the reverse also
 * holds. Nothing here checks, clamps or converts a value, so any rules on ranges or on when values
 * are filled or read belong to the code that calls these properties.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewBaseProc : CustomRoutineBase
    {
        /// <summary>
        /// First of the Kasr group. Because these properties only forward, `KasrToNullT += 10`
        /// reads employeeWorkData.KasrToNullT, adds 10 and stores the sum back into that same
        /// member. No copy is kept in this class.
        /// </summary>
        protected int KasrToNullT
        {
            get { return employeeWorkData.KasrToNullT; }
            set { employeeWorkData.KasrToNullT = value; }
        }

        protected int DelayToMilkT
        {
            get { return employeeWorkData.DelayToMilkT; }
            set { employeeWorkData.DelayToMilkT = value; }
        }

        protected int HurryToMilkT
        {
            get { return employeeWorkData.HurryToMilkT; }
            set { employeeWorkData.HurryToMilkT = value; }
        }

        protected int AbsenceToMilkT
        {
            get { return employeeWorkData.AbsenceToMilkT; }
            set { employeeWorkData.AbsenceToMilkT = value; }
        }

        protected int KasrToMilkT
        {
            get { return employeeWorkData.KasrToMilkT; }
            set { employeeWorkData.KasrToMilkT = value; }
        }

        /// <summary>
        /// The Mor, MorSh, Mam and MovajahDelay members come in pairs, one ending in Pt and one in
        /// T. Each name maps to a separate member of employeeWorkData, so writing one member of a
        /// pair leaves the other unchanged.
        /// </summary>
        protected int MorToKasrPt
        {
            get { return employeeWorkData.MorToKasrPt; }
            set { employeeWorkData.MorToKasrPt = value; }
        }

        protected int MorToKasrT
        {
            get { return employeeWorkData.MorToKasrT; }
            set { employeeWorkData.MorToKasrT = value; }
        }

        protected int MorShToKasrPt
        {
            get { return employeeWorkData.MorShToKasrPt; }
            set { employeeWorkData.MorShToKasrPt = value; }
        }

        protected int MorShToKasrT
        {
            get { return employeeWorkData.MorShToKasrT; }
            set { employeeWorkData.MorShToKasrT = value; }
        }

        protected int MamToKasrPt
        {
            get { return employeeWorkData.MamToKasrPt; }
            set { employeeWorkData.MamToKasrPt = value; }
        }

        protected int MamToKasrT
        {
            get { return employeeWorkData.MamToKasrT; }
            set { employeeWorkData.MamToKasrT = value; }
        }

        protected int MovajahDelayToKasrPt
        {
            get { return employeeWorkData.MovajahDelayToKasrPt; }
            set { employeeWorkData.MovajahDelayToKasrPt = value; }
        }

        protected int MovajahDelayToKasrT
        {
            get { return employeeWorkData.MovajahDelayToKasrT; }
            set { employeeWorkData.MovajahDelayToKasrT = value; }
        }

        /// <summary>
        /// A setter stores the int exactly as given. A negative value is accepted, and in an
        /// unchecked context `KasrMazad += int.MaxValue` wraps rather than throwing.
        /// </summary>
        protected int KasrMazad
        {
            get { return employeeWorkData.KasrMazad; }
            set { employeeWorkData.KasrMazad = value; }
        }

        /// <summary>
        /// EzafePay, EzafeMazad and SumEzafe are separate stored members. SumEzafe is not worked
        /// out from the others when it is read; it holds whatever a caller last assigned to it.
        /// </summary>
        protected int EzafePay
        {
            get { return employeeWorkData.EzafePay; }
            set { employeeWorkData.EzafePay = value; }
        }

        protected int EzafeMazad
        {
            get { return employeeWorkData.EzafeMazad; }
            set { employeeWorkData.EzafeMazad = value; }
        }

        /// <summary>
        /// Reading SumEzafe after `SumEzafe = 30` returns 30 only if nothing else has written
        /// employeeWorkData.SumEzafe in the meantime, because the value lives in that shared
        /// object.
        /// </summary>
        protected int SumEzafe
        {
            get { return employeeWorkData.SumEzafe; }
            set { employeeWorkData.SumEzafe = value; }
        }

        /// <summary>
        /// EzafeNpT and EzafePt are the base members of the Ezafe group. The Prev, After and Bain
        /// variants that follow are stored in their own members of employeeWorkData and are not
        /// summed into these two.
        /// </summary>
        protected int EzafeNpT
        {
            get { return employeeWorkData.EzafeNpT; }
            set { employeeWorkData.EzafeNpT = value; }
        }

        protected int EzafePt
        {
            get { return employeeWorkData.EzafePt; }
            set { employeeWorkData.EzafePt = value; }
        }

        /// <summary>
        /// This property is spelled EzafePFalgT but reads and writes employeeWorkData.EzafePFlagT.
        /// A search for the employeeWorkData member name will not find this property, so search for
        /// both spellings when tracing its uses.
        /// </summary>
        protected int EzafePFalgT
        {
            get { return employeeWorkData.EzafePFlagT; }
            set { employeeWorkData.EzafePFlagT = value; }
        }

        /// <summary>
        /// PrevEzafePt, AfterEzafePt and BainEzafePt are three independent members. Changing one
        /// has no effect on the others or on EzafePt.
        /// </summary>
        protected int PrevEzafePt
        {
            get { return employeeWorkData.PrevEzafePt; }
            set { employeeWorkData.PrevEzafePt = value; }
        }

        protected int AfterEzafePt
        {
            get { return employeeWorkData.AfterEzafePt; }
            set { employeeWorkData.AfterEzafePt = value; }
        }

        protected int BainEzafePt
        {
            get { return employeeWorkData.BainEzafePt; }
            set { employeeWorkData.BainEzafePt = value; }
        }

        /// <summary>
        /// The NpT variants follow the same Prev/After/Bain layout as the Pt variants above. Each
        /// maps to its own member of employeeWorkData.
        /// </summary>
        protected int PrevEzafeNpT
        {
            get { return employeeWorkData.PrevEzafeNpT; }
            set { employeeWorkData.PrevEzafeNpT = value; }
        }

        protected int AfterEzafeNpT
        {
            get { return employeeWorkData.AfterEzafeNpT; }
            set { employeeWorkData.AfterEzafeNpT = value; }
        }

        protected int BainEzafeNpT
        {
            get { return employeeWorkData.BainEzafeNpT; }
            set { employeeWorkData.BainEzafeNpT = value; }
        }

        /// <summary>
        /// The PFlagT variants are declared as int rather than bool. Any int can be stored in them,
        /// not just 0 or 1.
        /// </summary>
        protected int PrevEzafePFlagT
        {
            get { return employeeWorkData.PrevEzafePFlagT; }
            set { employeeWorkData.PrevEzafePFlagT = value; }
        }

        protected int AfterEzafePFlagT
        {
            get { return employeeWorkData.AfterEzafePFlagT; }
            set { employeeWorkData.AfterEzafePFlagT = value; }
        }

        protected int BainEzafePFlagT
        {
            get { return employeeWorkData.BainEzafePFlagT; }
            set { employeeWorkData.BainEzafePFlagT = value; }
        }

        /// <summary>
        /// The NpFlagT variants mirror the PFlagT ones and have the same int type. Nothing here
        /// limits them to flag-like values.
        /// </summary>
        protected int PrevEzafeNpFlagT
        {
            get { return employeeWorkData.PrevEzafeNpFlagT; }
            set { employeeWorkData.PrevEzafeNpFlagT = value; }
        }

        protected int AfterEzafeNpFlagT
        {
            get { return employeeWorkData.AfterEzafeNpFlagT; }
            set { employeeWorkData.AfterEzafeNpFlagT = value; }
        }

        protected int BainEzafeNpFlagT
        {
            get { return employeeWorkData.BainEzafeNpFlagT; }
            set { employeeWorkData.BainEzafeNpFlagT = value; }
        }

        /// <summary>
        /// MamToEzafePt and MamToEzafeNpT are stored apart from MamToKasrPt and MamToKasrT. Writing
        /// one of these members leaves the Mam values in the Kasr group unchanged.
        /// </summary>
        protected int MamToEzafePt
        {
            get { return employeeWorkData.MamToEzafePt; }
            set { employeeWorkData.MamToEzafePt = value; }
        }

        protected int MamToEzafeNpT
        {
            get { return employeeWorkData.MamToEzafeNpT; }
            set { employeeWorkData.MamToEzafeNpT = value; }
        }

        /// <summary>
        /// The MovajahDelay members for Ezafe are also stored apart from their Kasr counterparts
        /// above. A value written here does not reach those members.
        /// </summary>
        protected int MovajahDelayToEzafePt
        {
            get { return employeeWorkData.MovajahDelayToEzafePt; }
            set { employeeWorkData.MovajahDelayToEzafePt = value; }
        }

        protected int MovajahDelayToEzafeNpT
        {
            get { return employeeWorkData.MovajahDelayToEzafeNpT; }
            set { employeeWorkData.MovajahDelayToEzafeNpT = value; }
        }

        protected int EzafeJanbaziT
        {
            get { return employeeWorkData.EzafeJanbaziT; }
            set { employeeWorkData.EzafeJanbaziT = value; }
        }

        /// <summary>
        /// The CountHourlyMam properties are byte, so they hold only 0 to 255. In an unchecked
        /// context, `CountHourlyMam1T++` at 255 wraps to 0. Assigning an int expression to one of
        /// them needs an explicit cast, whereas compound assignment such as `+=` converts back to
        /// byte implicitly.
        /// </summary>
        protected byte CountHourlyMam1T
        {
            get { return employeeWorkData.CountHourlyMam1T; }
            set { employeeWorkData.CountHourlyMam1T = value; }
        }

        protected byte CountHourlyMam2T
        {
            get { return employeeWorkData.CountHourlyMam2T; }
            set { employeeWorkData.CountHourlyMam2T = value; }
        }

        protected byte CountHourlyMam3T
        {
            get { return employeeWorkData.CountHourlyMam3T; }
            set { employeeWorkData.CountHourlyMam3T = value; }
        }

        protected byte CountHourlyMam4T
        {
            get { return employeeWorkData.CountHourlyMam4T; }
            set { employeeWorkData.CountHourlyMam4T = value; }
        }

        protected byte CountHourlyMam5T
        {
            get { return employeeWorkData.CountHourlyMam5T; }
            set { employeeWorkData.CountHourlyMam5T = value; }
        }

        protected byte CountHourlyMam6T
        {
            get { return employeeWorkData.CountHourlyMam6T; }
            set { employeeWorkData.CountHourlyMam6T = value; }
        }

        /// <summary>
        /// The HourlyMam properties are int while the CountHourlyMam properties are byte. A count
        /// and its matching value cannot hold the same range, and each is stored in its own member.
        /// </summary>
        protected int HourlyMam1T
        {
            get { return employeeWorkData.HourlyMam1T; }
            set { employeeWorkData.HourlyMam1T = value; }
        }

        protected int HourlyMam2T
        {
            get { return employeeWorkData.HourlyMam2T; }
            set { employeeWorkData.HourlyMam2T = value; }
        }

        protected int HourlyMam3T
        {
            get { return employeeWorkData.HourlyMam3T; }
            set { employeeWorkData.HourlyMam3T = value; }
        }

        protected int HourlyMam4T
        {
            get { return employeeWorkData.HourlyMam4T; }
            set { employeeWorkData.HourlyMam4T = value; }
        }

        /// <summary>
        /// HourlyMam5T is the last HourlyMam property declared here, while the CountHourlyMam
        /// properties run up to 6T. Code that loops over both sets by number must not assume they
        /// are the same length.
        /// </summary>
        protected int HourlyMam5T
        {
            get { return employeeWorkData.HourlyMam5T; }
            set { employeeWorkData.HourlyMam5T = value; }
        }

    }
}
