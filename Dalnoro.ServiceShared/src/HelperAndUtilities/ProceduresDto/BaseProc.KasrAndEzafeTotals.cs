
/*
 * Exposes a set of per-employee totals as protected int or byte properties of BaseProc. Each
 * property keeps no state of its own: its getter reads the member of the same name on
 * employeeWorkData and converts it with ToInt or ToByte, and its setter writes the value straight
 * back to that member. Any code that changes employeeWorkData directly, and any routine using
 * these properties, therefore work on the same values. employeeWorkData must be set before any of
 * these properties is touched, since each access goes through it.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class BaseProc : CustomRoutineBase
    {
        /// <summary>
        /// The getter converts on every read and nothing is cached, so a value written straight to
        /// employeeWorkData.KasrToNullT is seen at once through this property. Every property below
        /// follows the same get-convert and set-through pattern.
        /// </summary>
        protected int KasrToNullT { get { return employeeWorkData.KasrToNullT.ToInt(); } set { employeeWorkData.KasrToNullT = value; } }

        protected int DelayToMilkT { get { return employeeWorkData.DelayToMilkT.ToInt(); } set { employeeWorkData.DelayToMilkT = value; } }

        protected int HurryToMilkT { get { return employeeWorkData.HurryToMilkT.ToInt(); } set { employeeWorkData.HurryToMilkT = value; } }

        protected int AbsenceToMilkT { get { return employeeWorkData.AbsenceToMilkT.ToInt(); } set { employeeWorkData.AbsenceToMilkT = value; } }

        protected int KasrToMilkT { get { return employeeWorkData.KasrToMilkT.ToInt(); } set { employeeWorkData.KasrToMilkT = value; } }

        /// <summary>
        /// Pt and T properties come in pairs and map to separate backing members. Setting
        /// MorToKasrPt does not change MorToKasrT, and no property here keeps one member of a pair
        /// in step with the other.
        /// </summary>
        protected int MorToKasrPt { get { return employeeWorkData.MorToKasrPt.ToInt(); } set { employeeWorkData.MorToKasrPt = value; } }

        protected int MorToKasrT { get { return employeeWorkData.MorToKasrT.ToInt(); } set { employeeWorkData.MorToKasrT = value; } }

        protected int MorShToKasrPt { get { return employeeWorkData.MorShToKasrPt.ToInt(); } set { employeeWorkData.MorShToKasrPt = value; } }

        protected int MorShToKasrT { get { return employeeWorkData.MorShToKasrT.ToInt(); } set { employeeWorkData.MorShToKasrT = value; } }

        protected int MamToKasrPt { get { return employeeWorkData.MamToKasrPt.ToInt(); } set { employeeWorkData.MamToKasrPt = value; } }

        protected int MamToKasrT { get { return employeeWorkData.MamToKasrT.ToInt(); } set { employeeWorkData.MamToKasrT = value; } }

        protected int MovajahDelayToKasrPt { get { return employeeWorkData.MovajahDelayToKasrPt.ToInt(); } set { employeeWorkData.MovajahDelayToKasrPt = value; } }

        protected int MovajahDelayToKasrT { get { return employeeWorkData.MovajahDelayToKasrT.ToInt(); } set { employeeWorkData.MovajahDelayToKasrT = value; } }

        /// <summary>
        /// KasrMazad, EzafePay and EzafeMazad are stored only as given. Nothing in these accessors
        /// derives them from the other totals.
        /// </summary>
        protected int KasrMazad { get { return employeeWorkData.KasrMazad.ToInt(); } set { employeeWorkData.KasrMazad = value; } }

        protected int EzafePay { get { return employeeWorkData.EzafePay.ToInt(); } set { employeeWorkData.EzafePay = value; } }

        protected int EzafeMazad { get { return employeeWorkData.EzafeMazad.ToInt(); } set { employeeWorkData.EzafeMazad = value; } }

        /// <summary>
        /// SumEzafe is not computed from the Ezafe parts above or below. Its setter stores whatever
        /// the caller passes, so the caller must keep it consistent with the parts if that matters.
        /// </summary>
        protected int SumEzafe { get { return employeeWorkData.SumEzafe.ToInt(); } set { employeeWorkData.SumEzafe = value; } }

        protected int EzafeNpT { get { return employeeWorkData.EzafeNpT.ToInt(); } set { employeeWorkData.EzafeNpT = value; } }

        protected int EzafePt { get { return employeeWorkData.EzafePt.ToInt(); } set { employeeWorkData.EzafePt = value; } }

        /// <summary>
        /// The spelling EzafePFalgT differs from PrevEzafePFlagT and the other flag names below.
        /// Code must use the name exactly as declared here, and it maps to the backing member of
        /// that same spelling.
        /// </summary>
        protected int EzafePFalgT { get { return employeeWorkData.EzafePFalgT.ToInt(); } set { employeeWorkData.EzafePFalgT = value; } }

        /// <summary>
        /// The Prev, After and Bain variants are three independent backing members per kind.
        /// Writing one leaves the other two unchanged.
        /// </summary>
        protected int PrevEzafePt { get { return employeeWorkData.PrevEzafePt.ToInt(); } set { employeeWorkData.PrevEzafePt = value; } }

        protected int AfterEzafePt { get { return employeeWorkData.AfterEzafePt.ToInt(); } set { employeeWorkData.AfterEzafePt = value; } }

        protected int BainEzafePt { get { return employeeWorkData.BainEzafePt.ToInt(); } set { employeeWorkData.BainEzafePt = value; } }

        protected int PrevEzafeNpT { get { return employeeWorkData.PrevEzafeNpT.ToInt(); } set { employeeWorkData.PrevEzafeNpT = value; } }

        protected int AfterEzafeNpT { get { return employeeWorkData.AfterEzafeNpT.ToInt(); } set { employeeWorkData.AfterEzafeNpT = value; } }

        protected int BainEzafeNpT { get { return employeeWorkData.BainEzafeNpT.ToInt(); } set { employeeWorkData.BainEzafeNpT = value; } }

        /// <summary>
        /// These flag totals are plain ints like the rest. Nothing here limits them to 0 or 1, so
        /// any range rule is left to the calling routines.
        /// </summary>
        protected int PrevEzafePFlagT { get { return employeeWorkData.PrevEzafePFlagT.ToInt(); } set { employeeWorkData.PrevEzafePFlagT = value; } }

        protected int AfterEzafePFlagT { get { return employeeWorkData.AfterEzafePFlagT.ToInt(); } set { employeeWorkData.AfterEzafePFlagT = value; } }

        protected int BainEzafePFlagT { get { return employeeWorkData.BainEzafePFlagT.ToInt(); } set { employeeWorkData.BainEzafePFlagT = value; } }

        protected int PrevEzafeNpFlagT { get { return employeeWorkData.PrevEzafeNpFlagT.ToInt(); } set { employeeWorkData.PrevEzafeNpFlagT = value; } }

        protected int AfterEzafeNpFlagT { get { return employeeWorkData.AfterEzafeNpFlagT.ToInt(); } set { employeeWorkData.AfterEzafeNpFlagT = value; } }

        protected int BainEzafeNpFlagT { get { return employeeWorkData.BainEzafeNpFlagT.ToInt(); } set { employeeWorkData.BainEzafeNpFlagT = value; } }

        /// <summary>
        /// These values are kept apart from the Mam and MovajahDelay Kasr pairs above. Writing the
        /// Ezafe side leaves the Kasr side unchanged.
        /// </summary>
        protected int MamToEzafePt { get { return employeeWorkData.MamToEzafePt.ToInt(); } set { employeeWorkData.MamToEzafePt = value; } }

        protected int MamToEzafeNpT { get { return employeeWorkData.MamToEzafeNpT.ToInt(); } set { employeeWorkData.MamToEzafeNpT = value; } }

        protected int MovajahDelayToEzafePt { get { return employeeWorkData.MovajahDelayToEzafePt.ToInt(); } set { employeeWorkData.MovajahDelayToEzafePt = value; } }

        protected int MovajahDelayToEzafeNpT { get { return employeeWorkData.MovajahDelayToEzafeNpT.ToInt(); } set { employeeWorkData.MovajahDelayToEzafeNpT = value; } }

        protected int EzafeJanbaziT { get { return employeeWorkData.EzafeJanbaziT.ToInt(); } set { employeeWorkData.EzafeJanbaziT = value; } }

        /// <summary>
        /// The six count properties are bytes, read through ToByte. An int result must be cast
        /// before it is assigned. In an unchecked context (byte)300 wraps to 44, so callers should
        /// keep counts within 0 to 255 before assigning.
        /// </summary>
        protected byte CountHourlyMam1T { get { return employeeWorkData.CountHourlyMam1T.ToByte(); } set { employeeWorkData.CountHourlyMam1T = value; } }

        protected byte CountHourlyMam2T { get { return employeeWorkData.CountHourlyMam2T.ToByte(); } set { employeeWorkData.CountHourlyMam2T = value; } }

        protected byte CountHourlyMam3T { get { return employeeWorkData.CountHourlyMam3T.ToByte(); } set { employeeWorkData.CountHourlyMam3T = value; } }

        protected byte CountHourlyMam4T { get { return employeeWorkData.CountHourlyMam4T.ToByte(); } set { employeeWorkData.CountHourlyMam4T = value; } }

        protected byte CountHourlyMam5T { get { return employeeWorkData.CountHourlyMam5T.ToByte(); } set { employeeWorkData.CountHourlyMam5T = value; } }

        protected byte CountHourlyMam6T { get { return employeeWorkData.CountHourlyMam6T.ToByte(); } set { employeeWorkData.CountHourlyMam6T = value; } }

        /// <summary>
        /// These HourlyMam totals are ints, unlike the byte counts above. They are stored in
        /// separate members, so updating a count does not change its total.
        /// </summary>
        protected int HourlyMam1T { get { return employeeWorkData.HourlyMam1T.ToInt(); } set { employeeWorkData.HourlyMam1T = value; } }

        protected int HourlyMam2T { get { return employeeWorkData.HourlyMam2T.ToInt(); } set { employeeWorkData.HourlyMam2T = value; } }

        protected int HourlyMam3T { get { return employeeWorkData.HourlyMam3T.ToInt(); } set { employeeWorkData.HourlyMam3T = value; } }

        protected int HourlyMam4T { get { return employeeWorkData.HourlyMam4T.ToInt(); } set { employeeWorkData.HourlyMam4T = value; } }

        protected int HourlyMam5T { get { return employeeWorkData.HourlyMam5T.ToInt(); } set { employeeWorkData.HourlyMam5T = value; } }
    }
}
