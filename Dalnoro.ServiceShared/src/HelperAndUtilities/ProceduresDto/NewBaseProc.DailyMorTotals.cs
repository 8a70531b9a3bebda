/*
 * Exposes protected int and byte properties on NewBaseProc that read and write totals and counters
 * held on the shared employeeWorkData object. Most of them go through its SystemBase member, and
 * two sit directly on employeeWorkData. No property keeps a value of its own: each getter returns
 * the current field and each setter writes straight through. A value set here is therefore seen at
 * once by any other code holding the same object. Routine code can build daily sums and counts
 * with plain syntax such as DailyBimT += x. Every access dereferences employeeWorkData and, for
 * most properties, SystemBase, so these must be set before any property is used.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewBaseProc : CustomRoutineBase
    {
        #region Pro

        //****SYstemBase Attendance and Missions

        protected int DailyBh1T
        {
            get { return employeeWorkData.SystemBase.DailyBh1T; }
            set { employeeWorkData.SystemBase.DailyBh1T = value; }
        }

        protected int DailyBh2T
        {
            get { return employeeWorkData.SystemBase.DailyBh2T; }
            set { employeeWorkData.SystemBase.DailyBh2T = value; }
        }

        protected int DailyBh3T
        {
            get { return employeeWorkData.SystemBase.DailyBh3T; }
            set { employeeWorkData.SystemBase.DailyBh3T = value; }
        }

        protected int DailyBh4T
        {
            get { return employeeWorkData.SystemBase.DailyBh4T; }
            set { employeeWorkData.SystemBase.DailyBh4T = value; }
        }

        /// <summary>
        /// Compound assignment such as DailyBimT += 5 runs the getter and then the setter, reading
        /// the current SystemBase value and writing back the sum. For example, a stored 10 becomes
        /// 15.
        /// </summary>
        protected int DailyBimT
        {
            get { return employeeWorkData.SystemBase.DailyBimT; }
            set { employeeWorkData.SystemBase.DailyBimT = value; }
        }

        protected int DailyEstelajiT
        {
            get { return employeeWorkData.SystemBase.DailyEstelajiT; }
            set { employeeWorkData.SystemBase.DailyEstelajiT = value; }
        }

        protected int DailyHardWorkT
        {
            get { return employeeWorkData.SystemBase.DailyHardWorkT; }
            set { employeeWorkData.SystemBase.DailyHardWorkT = value; }
        }

        protected int DailyZayemanT
        {
            get { return employeeWorkData.SystemBase.DailyZayemanT; }
            set { employeeWorkData.SystemBase.DailyZayemanT = value; }
        }

        protected int DailyEducationalT
        {
            get { return employeeWorkData.SystemBase.DailyEducationalT; }
            set { employeeWorkData.SystemBase.DailyEducationalT = value; }
        }

        protected int DailySportT
        {
            get { return employeeWorkData.SystemBase.DailySportT; }
            set { employeeWorkData.SystemBase.DailySportT = value; }
        }

        protected int DailyMarriageT
        {
            get { return employeeWorkData.SystemBase.DailyMarriageT; }
            set { employeeWorkData.SystemBase.DailyMarriageT = value; }
        }

        protected int DailyDeathT
        {
            get { return employeeWorkData.SystemBase.DailyDeathT; }
            set { employeeWorkData.SystemBase.DailyDeathT = value; }
        }

        protected int DailyJanbaziT
        {
            get { return employeeWorkData.SystemBase.DailyJanbaziT; }
            set { employeeWorkData.SystemBase.DailyJanbaziT = value; }
        }

        protected int DailyEncouragementT
        {
            get { return employeeWorkData.SystemBase.DailyEncouragementT; }
            set { employeeWorkData.SystemBase.DailyEncouragementT = value; }
        }

        /// <summary>
        /// DailyOfficialT and DailyByContractT are plain int totals like those above. Nothing in
        /// either accessor checks range or sign, so whatever the setter receives is stored as
        /// given.
        /// </summary>
        protected int DailyOfficialT
        {
            get { return employeeWorkData.SystemBase.DailyOfficialT; }
            set { employeeWorkData.SystemBase.DailyOfficialT = value; }
        }

        protected int DailyByContractT
        {
            get { return employeeWorkData.SystemBase.DailyByContractT; }
            set { employeeWorkData.SystemBase.DailyByContractT = value; }
        }

        /// <summary>
        /// From here the daily counters are byte, so each holds 0 to 255. Assigning an int
        /// expression needs an explicit cast, while ++ on the property compiles without one; in an
        /// unchecked context that ++ turns 255 into 0.
        /// </summary>
        protected byte CountDailyShT
        {
            get { return employeeWorkData.SystemBase.CountDailyShT; }
            set { employeeWorkData.SystemBase.CountDailyShT = value; }
        }

        /// <summary>
        /// The per-category counters mirror the int totals one for one. Updating a total does not
        /// bump its counter, so code that adds to DailyBh1T must also step CountDailyBh1T if the
        /// two are meant to agree.
        /// </summary>
        protected byte CountDailyBh1T
        {
            get { return employeeWorkData.SystemBase.CountDailyBh1T; }
            set { employeeWorkData.SystemBase.CountDailyBh1T = value; }
        }

        protected byte CountDailyBh2T
        {
            get { return employeeWorkData.SystemBase.CountDailyBh2T; }
            set { employeeWorkData.SystemBase.CountDailyBh2T = value; }
        }

        protected byte CountDailyBh3T
        {
            get { return employeeWorkData.SystemBase.CountDailyBh3T; }
            set { employeeWorkData.SystemBase.CountDailyBh3T = value; }
        }

        protected byte CountDailyBh4T
        {
            get { return employeeWorkData.SystemBase.CountDailyBh4T; }
            set { employeeWorkData.SystemBase.CountDailyBh4T = value; }
        }

        protected byte CountDailyBimT
        {
            get { return employeeWorkData.SystemBase.CountDailyBimT; }
            set { employeeWorkData.SystemBase.CountDailyBimT = value; }
        }

        protected byte CountDailyEstelajiT
        {
            get { return employeeWorkData.SystemBase.CountDailyEstelajiT; }
            set { employeeWorkData.SystemBase.CountDailyEstelajiT = value; }
        }

        protected byte CountDailyHardWorkT
        {
            get { return employeeWorkData.SystemBase.CountDailyHardWorkT; }
            set { employeeWorkData.SystemBase.CountDailyHardWorkT = value; }
        }

        protected byte CountDailyZayemanT
        {
            get { return employeeWorkData.SystemBase.CountDailyZayemanT; }
            set { employeeWorkData.SystemBase.CountDailyZayemanT = value; }
        }

        protected byte CountDailyEducationalT
        {
            get { return employeeWorkData.SystemBase.CountDailyEducationalT; }
            set { employeeWorkData.SystemBase.CountDailyEducationalT = value; }
        }

        protected byte CountDailySportT
        {
            get { return employeeWorkData.SystemBase.CountDailySportT; }
            set { employeeWorkData.SystemBase.CountDailySportT = value; }
        }

        protected byte CountDailyMarriageT
        {
            get { return employeeWorkData.SystemBase.CountDailyMarriageT; }
            set { employeeWorkData.SystemBase.CountDailyMarriageT = value; }
        }

        protected byte CountDailyDeathT
        {
            get { return employeeWorkData.SystemBase.CountDailyDeathT; }
            set { employeeWorkData.SystemBase.CountDailyDeathT = value; }
        }

        protected byte CountDailyJanbaziT
        {
            get { return employeeWorkData.SystemBase.CountDailyJanbaziT; }
            set { employeeWorkData.SystemBase.CountDailyJanbaziT = value; }
        }

        protected byte CountDailyEncouragementT
        {
            get { return employeeWorkData.SystemBase.CountDailyEncouragementT; }
            set { employeeWorkData.SystemBase.CountDailyEncouragementT = value; }
        }

        protected byte CountDailyOfficialT
        {
            get { return employeeWorkData.SystemBase.CountDailyOfficialT; }
            set { employeeWorkData.SystemBase.CountDailyOfficialT = value; }
        }

        protected byte CountDailyByContractT
        {
            get { return employeeWorkData.SystemBase.CountDailyByContractT; }
            set { employeeWorkData.SystemBase.CountDailyByContractT = value; }
        }

        /// <summary>
        /// CountDailyShOffT and CountDailyBhOffT are separate byte fields, independent of
        /// CountDailyShT and the CountDailyBh counters.
        /// </summary>
        protected byte CountDailyShOffT
        {
            get { return employeeWorkData.SystemBase.CountDailyShOffT; }
            set { employeeWorkData.SystemBase.CountDailyShOffT = value; }
        }

        protected byte CountDailyBhOffT
        {
            get { return employeeWorkData.SystemBase.CountDailyBhOffT; }
            set { employeeWorkData.SystemBase.CountDailyBhOffT = value; }
        }

        //*****************Morakhasi*****************
        protected byte CountDailyZa1To30
        {
            // Unlike the rest, this pair reads and writes fields directly on employeeWorkData
            // rather than on SystemBase. Code that sums only the SystemBase values will not
            // include them.
            get { return employeeWorkData.CountDailyZa1To30; }
            set { employeeWorkData.CountDailyZa1To30 = value; }
        }

        protected byte CountDailyBim1To30
        {
            // Same pattern as CountDailyZa1To30: a byte field held directly on employeeWorkData.
            get { return employeeWorkData.CountDailyBim1To30; }
            set { employeeWorkData.CountDailyBim1To30 = value; }
        }

        /// <summary>
        /// MorShToNullT, KasrToHourlySh and HourlyShToBh are int values on SystemBase with no link
        /// between them in the accessors. Setting one never adjusts another, so any transfer
        /// between them has to write both sides.
        /// </summary>
        protected int MorShToNullT
        {
            get { return employeeWorkData.SystemBase.MorShToNullT; }
            set { employeeWorkData.SystemBase.MorShToNullT = value; }
        }

        protected int KasrToHourlySh
        {
            get { return employeeWorkData.SystemBase.KasrToHourlySh; }
            set { employeeWorkData.SystemBase.KasrToHourlySh = value; }
        }

        protected int HourlyShToBh
        {
            get { return employeeWorkData.SystemBase.HourlyShToBh; }
            set { employeeWorkData.SystemBase.HourlyShToBh = value; }
        }

        protected int EzafeJWithNegativeSh
        {
            // An int, so unlike the byte counters it can hold a negative value. The setter stores
            // it without clamping.
            get { return employeeWorkData.SystemBase.EzafeJWithNegativeSh; }
            set { employeeWorkData.SystemBase.EzafeJWithNegativeSh = value; }
        }

        /// <summary>
        /// The Movajah delay is kept as three separate SystemBase fields: a byte count, an int
        /// total and a ValidHourly int total. Writing any one leaves the other two as they were.
        /// </summary>
        protected byte CountHourlyMovajahDelayT
        {
            get { return employeeWorkData.SystemBase.CountHourlyMovajahDelayT; }
            set { employeeWorkData.SystemBase.CountHourlyMovajahDelayT = value; }
        }

        protected int HourlyMovajahDelayT
        {
            // The total of Movajah delay values. Nothing here ties it to ValidHourlyMovajahDelayT,
            // which is set independently.
            get { return employeeWorkData.SystemBase.HourlyMovajahDelayT; }
            set { employeeWorkData.SystemBase.HourlyMovajahDelayT = value; }
        }

        protected int ValidHourlyMovajahDelayT
        {
            get { return employeeWorkData.SystemBase.ValidHourlyMovajahDelayT; }
            set { employeeWorkData.SystemBase.ValidHourlyMovajahDelayT = value; }
        }

        //******ServiceDelay******************
        protected byte CountHourlyServiceDelayT
        {
            // Service delay follows the same three-field layout as the Movajah delay: a byte count
            // plus two int totals, each written on its own.
            get { return employeeWorkData.SystemBase.CountHourlyServiceDelayT; }
            set { employeeWorkData.SystemBase.CountHourlyServiceDelayT = value; }
        }

        protected int HourlyServiceDelayT
        {
            // The int total of service delay values; the count above is not updated when this
            // changes.
            get { return employeeWorkData.SystemBase.HourlyServiceDelayT; }
            set { employeeWorkData.SystemBase.HourlyServiceDelayT = value; }
        }

        protected int ValidHourlyServiceDelayT
        {
            get { return employeeWorkData.SystemBase.ValidHourlyServiceDelayT; }
            set { employeeWorkData.SystemBase.ValidHourlyServiceDelayT = value; }
        }

        //**********Hozour********
        protected int BreakfastHozourT
        {
            // A single int total on SystemBase, read and written straight through like the others.
            get { return employeeWorkData.SystemBase.BreakfastHozourT; }
            set { employeeWorkData.SystemBase.BreakfastHozourT = value; }
        }

        #endregion Pro

        #region Properties

        /// <summary>
        /// Readonly, so it can only be assigned by a constructor or initializer of this class and
        /// then always points to the same object. It is a reference type, because the setters above
        /// assign fields through a readonly field. Every property dereferences it, so it must be
        /// non-null before any of them is used.
        /// </summary>
        private readonly NewCalculationEmployeeWorkData employeeWorkData;

        #endregion Properties
    }
}
