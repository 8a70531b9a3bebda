/*
 * Exposes decimal totals and counts from the shared employeeWorkData object as int and byte
 * properties for the rest of NewHourlyBaseProc. Getters convert through the ToInt and ToByte
 * extension methods, and setters convert back with ToDecimal. No value is cached here, so every
 * read and write goes straight to employeeWorkData, and that object must be set before any of
 * these properties is touched. The amount properties are typed int and the count properties byte,
 * and each one has both a getter and a setter.
 */
using Dalnoro.SharedConcepts;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewHourlyBaseProc : CustomRoutineBase
    {
        /// <summary>
        /// Amount properties such as this one are typed int, while the field they wrap is decimal,
        /// so callers work in whole numbers even though the store can hold fractions.
        /// </summary>
        protected int ValidHourlyEducationalT
        {
            // The value returned is whatever ToInt makes of the stored decimal. If the field holds
            // a fraction, say 90.5, the caller never sees the .5, and the exact integer it gets
            // depends on how ToInt handles fractions.
            get { return employeeWorkData.ValidHourlyEducationalT.ToInt(); }
            // Writing back replaces the whole stored decimal. A read-modify-write such as
            // ValidHourlyEducationalT += 10 on a stored 90.5 therefore stores ToInt's result plus
            // 10, and the fraction is lost. A decimal can hold every int value, so the int itself
            // is not cut short on the way in.
            set { employeeWorkData.ValidHourlyEducationalT = value.ToDecimal(); }
        }
        protected int ValidHourlyShT
        {
            get { return employeeWorkData.ValidHourlyShT.ToInt(); }
            set { employeeWorkData.ValidHourlyShT = value.ToDecimal(); }
        }
        /// <summary>
        /// The Daily...T amounts from here through DailyByContractT all follow the same
        /// int-over-decimal pattern. Each has a Count... partner of type byte further down that
        /// reads a separate field of employeeWorkData, and nothing in this file keeps an amount and
        /// its count in step.
        /// </summary>
        protected int DailyShT
        {
            get { return employeeWorkData.DailyShT.ToInt(); }
            set { employeeWorkData.DailyShT = value.ToDecimal(); }
        }
        protected int DailyBh1T
        {
            get { return employeeWorkData.DailyBh1T.ToInt(); }
            set { employeeWorkData.DailyBh1T = value.ToDecimal(); }
        }
        protected int DailyBh2T
        {
            get { return employeeWorkData.DailyBh2T.ToInt(); }
            set { employeeWorkData.DailyBh2T = value.ToDecimal(); }
        }
        protected int DailyBh3T
        {
            get { return employeeWorkData.DailyBh3T.ToInt(); }
            set { employeeWorkData.DailyBh3T = value.ToDecimal(); }
        }
        protected int DailyBh4T
        {
            get { return employeeWorkData.DailyBh4T.ToInt(); }
            set { employeeWorkData.DailyBh4T = value.ToDecimal(); }
        }
        protected int DailyBimT
        {
            get { return employeeWorkData.DailyBimT.ToInt(); }
            set { employeeWorkData.DailyBimT = value.ToDecimal(); }
        }
        protected int DailyEstelajiT
        {
            get { return employeeWorkData.DailyEstelajiT.ToInt(); }
            set { employeeWorkData.DailyEstelajiT = value.ToDecimal(); }
        }
        protected int DailyHardWorkT
        {
            get { return employeeWorkData.DailyHardWorkT.ToInt(); }
            set { employeeWorkData.DailyHardWorkT = value.ToDecimal(); }
        }
        protected int DailyZayemanT
        {
            get { return employeeWorkData.DailyZayemanT.ToInt(); }
            set { employeeWorkData.DailyZayemanT = value.ToDecimal(); }
        }
        protected int DailyEducationalT
        {
            get { return employeeWorkData.DailyEducationalT.ToInt(); }
            set { employeeWorkData.DailyEducationalT = value.ToDecimal(); }
        }
        protected int DailySportT
        {
            get { return employeeWorkData.DailySportT.ToInt(); }
            set { employeeWorkData.DailySportT = value.ToDecimal(); }
        }
        protected int DailyMarriageT
        {
            get { return employeeWorkData.DailyMarriageT.ToInt(); }
            set { employeeWorkData.DailyMarriageT = value.ToDecimal(); }
        }
        protected int DailyDeathT
        {
            get { return employeeWorkData.DailyDeathT.ToInt(); }
            set { employeeWorkData.DailyDeathT = value.ToDecimal(); }
        }
        protected int DailyJanbaziT
        {
            get { return employeeWorkData.DailyJanbaziT.ToInt(); }
            set { employeeWorkData.DailyJanbaziT = value.ToDecimal(); }
        }
        protected int DailyEncouragementT
        {
            get { return employeeWorkData.DailyEncouragementT.ToInt(); }
            set { employeeWorkData.DailyEncouragementT = value.ToDecimal(); }
        }
        protected int DailyOfficialT
        {
            get { return employeeWorkData.DailyOfficialT.ToInt(); }
            set { employeeWorkData.DailyOfficialT = value.ToDecimal(); }
        }
        protected int DailyByContractT
        {
            get { return employeeWorkData.DailyByContractT.ToInt(); }
            set { employeeWorkData.DailyByContractT = value.ToDecimal(); }
        }


        /// <summary>
        /// Count properties are typed byte, so only 0 to 255 can pass through them. A stored count
        /// outside that range, for example 300 or a negative value, cannot be returned as-is, and
        /// what the caller gets then depends on ToByte.
        /// </summary>
        protected byte CountDailyShT
        {
            // Reads convert on every access rather than once, so a change made directly to
            // employeeWorkData.CountDailyShT shows up here on the next read.
            get { return employeeWorkData.CountDailyShT.ToByte(); }
            // Incrementing through this setter, as in CountDailyShT++, is done in byte arithmetic
            // before the value is widened to decimal. Under C#'s default unchecked context, 255 +
            // 1 stores 0; in a checked context it throws an OverflowException instead.
            set { employeeWorkData.CountDailyShT = value.ToDecimal(); }
        }
        protected byte CountDailyBh1T
        {
            get { return employeeWorkData.CountDailyBh1T.ToByte(); }
            set { employeeWorkData.CountDailyBh1T = value.ToDecimal(); }
        }
        protected byte CountDailyBh2T
        {
            get { return employeeWorkData.CountDailyBh2T.ToByte(); }
            set { employeeWorkData.CountDailyBh2T = value.ToDecimal(); }
        }
        protected byte CountDailyBh3T
        {
            get { return employeeWorkData.CountDailyBh3T.ToByte(); }
            set { employeeWorkData.CountDailyBh3T = value.ToDecimal(); }
        }
        protected byte CountDailyBh4T
        {
            get { return employeeWorkData.CountDailyBh4T.ToByte(); }
            set { employeeWorkData.CountDailyBh4T = value.ToDecimal(); }
        }
        protected byte CountDailyBimT
        {
            get { return employeeWorkData.CountDailyBimT.ToByte(); }
            set { employeeWorkData.CountDailyBimT = value.ToDecimal(); }
        }
        protected byte CountDailyEstelajiT
        {
            get { return employeeWorkData.CountDailyEstelajiT.ToByte(); }
            set { employeeWorkData.CountDailyEstelajiT = value.ToDecimal(); }
        }
        protected byte CountDailyHardWorkT
        {
            get { return employeeWorkData.CountDailyHardWorkT.ToByte(); }
            set { employeeWorkData.CountDailyHardWorkT = value.ToDecimal(); }
        }
        protected byte CountDailyZayemanT
        {
            get { return employeeWorkData.CountDailyZayemanT.ToByte(); }
            set { employeeWorkData.CountDailyZayemanT = value.ToDecimal(); }
        }
        protected byte CountDailyEducationalT
        {
            get { return employeeWorkData.CountDailyEducationalT.ToByte(); }
            set { employeeWorkData.CountDailyEducationalT = value.ToDecimal(); }
        }
        protected byte CountDailySportT
        {
            get { return employeeWorkData.CountDailySportT.ToByte(); }
            set { employeeWorkData.CountDailySportT = value.ToDecimal(); }
        }
        protected byte CountDailyMarriageT
        {
            get { return employeeWorkData.CountDailyMarriageT.ToByte(); }
            set { employeeWorkData.CountDailyMarriageT = value.ToDecimal(); }
        }
        protected byte CountDailyDeathT
        {
            get { return employeeWorkData.CountDailyDeathT.ToByte(); }
            set { employeeWorkData.CountDailyDeathT = value.ToDecimal(); }
        }
        protected byte CountDailyJanbaziT
        {
            get { return employeeWorkData.CountDailyJanbaziT.ToByte(); }
            set { employeeWorkData.CountDailyJanbaziT = value.ToDecimal(); }
        }
        protected byte CountDailyEncouragementT
        {
            get { return employeeWorkData.CountDailyEncouragementT.ToByte(); }
            set { employeeWorkData.CountDailyEncouragementT = value.ToDecimal(); }
        }
        protected byte CountDailyOfficialT
        {
            get { return employeeWorkData.CountDailyOfficialT.ToByte(); }
            set { employeeWorkData.CountDailyOfficialT = value.ToDecimal(); }
        }
        protected byte CountDailyByContractT
        {
            get { return employeeWorkData.CountDailyByContractT.ToByte(); }
            set { employeeWorkData.CountDailyByContractT = value.ToDecimal(); }
        }





        /// <summary>
        /// These two Off counts share the byte range limit. Unlike the Daily amounts above them,
        /// they have no matching int amount property in this file.
        /// </summary>
        protected byte CountDailyShOffT
        {
            get { return employeeWorkData.CountDailyShOffT.ToByte(); }
            set { employeeWorkData.CountDailyShOffT = value.ToDecimal(); }
        }

        protected byte CountDailyBhOffT
        {
            get { return employeeWorkData.CountDailyBhOffT.ToByte(); }
            set { employeeWorkData.CountDailyBhOffT = value.ToDecimal(); }
        }
        /// <summary>
        /// ServiceDelayT and MovajahDelayT each pair an int amount with a byte count, the same as
        /// the Daily properties. When updating the amount for a new occurrence, the matching count
        /// has to be updated separately.
        /// </summary>
        protected int ServiceDelayT
        {
            get { return employeeWorkData.ServiceDelayT.ToInt(); }
            set { employeeWorkData.ServiceDelayT = value.ToDecimal(); }
        }
        /// <summary>
        /// A count stored here is limited to 255 by the byte type, so code that counts occurrences
        /// over a long period must not go past that limit.
        /// </summary>
        protected byte CountServiceDelayT
        {
            get { return employeeWorkData.CountServiceDelayT.ToByte(); }
            set { employeeWorkData.CountServiceDelayT = value.ToDecimal(); }
        }

        protected int MovajahDelayT
        {
            get { return employeeWorkData.MovajahDelayT.ToInt(); }
            set { employeeWorkData.MovajahDelayT = value.ToDecimal(); }
        }

        protected byte CountMovajahDelayT
        {
            get { return employeeWorkData.CountMovajahDelayT.ToByte(); }
            set { employeeWorkData.CountMovajahDelayT = value.ToDecimal(); }
        }
        /// <summary>
        /// The three Hozour amounts are int values stored as decimal. Only breakfast and lunch have
        /// count properties in this file (CountBreakfastT, CountLunchT), and there is none for
        /// dinner.
        /// </summary>
        protected int BreakfastHozourT
        {
            get { return employeeWorkData.BreakfastHozourT.ToInt(); }
            set { employeeWorkData.BreakfastHozourT = value.ToDecimal(); }
        }
        protected int LunchHozourT
        {
            get { return employeeWorkData.LunchHozourT.ToInt(); }
            set { employeeWorkData.LunchHozourT = value.ToDecimal(); }
        }
        protected int DinnerHozourT
        {
            get { return employeeWorkData.DinnerHozourT.ToInt(); }
            set { employeeWorkData.DinnerHozourT = value.ToDecimal(); }
        }

        /// <summary>
        /// The same byte range and increment wrap as the other counts apply here. The value lives
        /// in employeeWorkData.CountBreakfastT, which is a different field from BreakfastHozourT.
        /// </summary>
        protected byte CountBreakfastT
        {
            get { return employeeWorkData.CountBreakfastT.ToByte(); }
            set { employeeWorkData.CountBreakfastT = value.ToDecimal(); }
        }
        /// <summary>
        /// This is the last wrapper in this part of the class. Other parts of NewHourlyBaseProc
        /// reach employeeWorkData through these properties, so changing a property's type here
        /// changes how every caller rounds or limits the value.
        /// </summary>
        protected byte CountLunchT
        {
            get { return employeeWorkData.CountLunchT.ToByte(); }
            set { employeeWorkData.CountLunchT = value.ToDecimal(); }
        }

    }

}
