/*
 * Turns database rows of per-card-type limits into one serializable object with a pair of nullable
 * properties for each supported card type. Each constructor walks its rows, reads WF_CardType as
 * an int, and uses a switch to send LimitDuration and LimitDurationPerMonth through
 * CastIntNullable or CastBoolNullable into the pair for that type. One constructor takes a
 * DataTable and the other takes a DataRow array, and both hold the same switch, so adding a card
 * type means editing both. All the state lives in the properties, which callers read once
 * construction is done.
 */
using System;
using System.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;

namespace WorkFlows.Model
{
    /// <summary>
    /// A BaseCls which is used for the 'limited' users. It holds the duration limits (total and per month)
    /// of each WFCardType of operation.
    /// </summary>
    [Serializable]
    public class LimitedManagerRow : BaseCls
    {
        /// <summary>
        /// Leaves every limit property null, and gives code that needs a parameterless constructor
        /// a way to create an instance without rows.
        /// </summary>
        public LimitedManagerRow() { }
        /// <summary>
        /// Reads one row per WF_CardType and copies that row's LimitDuration and
        /// LimitDurationPerMonth into the matching pair of properties. Card types not listed in the
        /// switch are skipped, and any pair with no row stays null.
        /// </summary>
        public LimitedManagerRow(DataTable dt)
        {
            // A null or empty table leaves every limit null rather than throwing.
            if (dt == null || dt.Rows.Count <= 0) return;
            // Rows are read in table order. A row needs the WF_CardType column. It needs
            // LimitDuration and LimitDurationPerMonth only when its card type has a case, and a
            // missing column then makes the DataRow indexer throw ArgumentException.
            foreach (DataRow dr in dt.Rows)
            {
                // Every row must have a WF_CardType value that Convert.ToInt32 accepts; a DBNull
                // or non-numeric value throws and stops the constructor. If two rows share a card
                // type, the later row overwrites the earlier one.
                switch ((WFCardTypeEnum)Convert.ToInt32(dr["WF_CardType"]))
                {
                    // For example, if two REsteh rows hold LimitDuration 5 and then 8, LimitREsteh
                    // is first set from 5 and then replaced by the value cast from 8. Its
                    // per-month partner is replaced in the same way.
                    case WFCardTypeEnum.REsteh:
                        LimitREsteh = CastIntNullable(dr["LimitDuration"]);
                        LimitREstehPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    // From here on, property names do not follow enum names: DailyUnpaidLeave
                    // fills LimitRBH and SickLeave fills LimitRBim. The pairing exists only in
                    // this switch, so check it before renaming anything on either side.
                    case WFCardTypeEnum.DailyUnpaidLeave:
                        LimitRBH = CastIntNullable(dr["LimitDuration"]);
                        LimitRBHPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    // REste and REsteh are separate card types with separate property pairs. Their
                    // names differ by one letter, so mixing up the cases would quietly swap two
                    // limits.
                    case WFCardTypeEnum.REste:
                        LimitREste = CastIntNullable(dr["LimitDuration"]);
                        LimitREstePerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.SickLeave:
                        LimitRBim = CastIntNullable(dr["LimitDuration"]);
                        LimitRBimPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.MaternityLeave:
                        LimitRZa = CastIntNullable(dr["LimitDuration"]);
                        LimitRZaPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    // The three mission card types, DailyDomesticMission, DailyForeignMission and
                    // DailyCityMission, fill the numbered pairs LimitRMa1, LimitRMa2 and LimitRMa3
                    // in that order.
                    case WFCardTypeEnum.DailyDomesticMission:
                        LimitRMa1 = CastIntNullable(dr["LimitDuration"]);
                        LimitRMa1PerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.DailyForeignMission:
                        LimitRMa2 = CastIntNullable(dr["LimitDuration"]);
                        LimitRMa2PerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.DailyCityMission:
                        LimitRMa3 = CastIntNullable(dr["LimitDuration"]);
                        LimitRMa3PerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.SEsteh:
                        LimitSEsteh = CastIntNullable(dr["LimitDuration"]);
                        LimitSEstehPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.RSIncDec:
                        LimitRSIncDec = CastIntNullable(dr["LimitDuration"]);
                        LimitRSIncDecPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.SEzOut:
                        LimitSEzOut = CastIntNullable(dr["LimitDuration"]);
                        LimitSEzOutPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.HourlyPaidLeave:
                        LimitSBa = CastIntNullable(dr["LimitDuration"]);
                        LimitSBaPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.HourlyUnpaidLeave:
                        LimitSBh = CastIntNullable(dr["LimitDuration"]);
                        LimitSBhPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.HourlyMission:
                        LimitSMa = CastIntNullable(dr["LimitDuration"]);
                        LimitSMaPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.Overtime:
                        LimitSEz = CastIntNullable(dr["LimitDuration"]);
                        LimitSEzPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.HourlyInOut:
                        // For ShakhsIO the LimitDuration column is read as a nullable bool, not an
                        // int, so this card type stores a yes/no flag instead of an amount.
                        LimitSIO = CastBoolNullable(dr["LimitDuration"]);
                        // The per-month value for this card type is still read as an int, so the
                        // pair mixes a bool total with an int monthly figure.
                        LimitSIOPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.DailyPaidLeave:
                        LimitRBA = CastIntNullable(dr["LimitDuration"]);
                        LimitRBAPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.InOut:
                        LimitInOut = CastIntNullable(dr["LimitDuration"]);
                        LimitInOutPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    // DepartmentTransfer is the second card type whose total is read with
                    // CastBoolNullable. Any new bool-valued type must change both the property
                    // type and the cast call.
                    case WFCardTypeEnum.DepartmentTransfer:
                        // ShakhsHamrah, like ShakhsIO, reads LimitDuration as a nullable bool.
                        LimitSHR = CastBoolNullable(dr["LimitDuration"]);
                        LimitSHRPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                }
                    
           }
        }

        /// <summary>
        /// Same mapping as the DataTable constructor.
        /// </summary>
        public LimitedManagerRow(DataRow[] dt)
        {
            // A null or empty array leaves every limit null.
            if (dt == null || dt.Length == 0) return;
            // Each element is indexed directly, so a null entry in the array throws
            // NullReferenceException. The rows may come from any table that has the three columns.
            foreach (DataRow dr in dt)
            {
                // Casting an int to the enum does not check that the value is defined. An unknown
                // number therefore reaches the switch, matches no case, and leaves every property
                // unchanged.
                var wfCardType = (WFCardTypeEnum) Convert.ToInt32(dr["WF_CardType"]);
                switch (wfCardType)
                {
                    case WFCardTypeEnum.REsteh:
                        LimitREsteh = CastIntNullable(dr["LimitDuration"]);
                        LimitREstehPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.DailyUnpaidLeave:
                        LimitRBH = CastIntNullable(dr["LimitDuration"]);
                        LimitRBHPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.REste:
                        LimitREste = CastIntNullable(dr["LimitDuration"]);
                        LimitREstePerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.SickLeave:
                        LimitRBim = CastIntNullable(dr["LimitDuration"]);
                        LimitRBimPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.MaternityLeave:
                        LimitRZa = CastIntNullable(dr["LimitDuration"]);
                        LimitRZaPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.DailyDomesticMission:
                        LimitRMa1 = CastIntNullable(dr["LimitDuration"]);
                        LimitRMa1PerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.DailyForeignMission:
                        LimitRMa2 = CastIntNullable(dr["LimitDuration"]);
                        LimitRMa2PerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.DailyCityMission:
                        LimitRMa3 = CastIntNullable(dr["LimitDuration"]);
                        LimitRMa3PerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.SEsteh:
                        LimitSEsteh = CastIntNullable(dr["LimitDuration"]);
                        LimitSEstehPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.RSIncDec:
                        LimitRSIncDec = CastIntNullable(dr["LimitDuration"]);
                        LimitRSIncDecPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.SEzOut:
                        // KKT fills the LimitSEzOut pair, as in the DataTable constructor.
                        LimitSEzOut = CastIntNullable(dr["LimitDuration"]);
                        LimitSEzOutPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.HourlyPaidLeave:
                        LimitSBa = CastIntNullable(dr["LimitDuration"]);
                        LimitSBaPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.HourlyUnpaidLeave:
                        LimitSBh = CastIntNullable(dr["LimitDuration"]);
                        LimitSBhPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.HourlyMission:
                        LimitSMa = CastIntNullable(dr["LimitDuration"]);
                        LimitSMaPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.Overtime:
                        LimitSEz = CastIntNullable(dr["LimitDuration"]);
                        LimitSEzPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    // As in the DataTable constructor, HourlyInOut reads LimitDuration as a
                    // nullable bool. Keep the two switches identical so both inputs give the same
                    // object.
                    case WFCardTypeEnum.HourlyInOut:
                        LimitSIO = CastBoolNullable(dr["LimitDuration"]);
                        LimitSIOPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.DailyPaidLeave:
                        LimitRBA = CastIntNullable(dr["LimitDuration"]);
                        LimitRBAPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.InOut:
                        LimitInOut = CastIntNullable(dr["LimitDuration"]);
                        LimitInOutPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                    // DepartmentTransfer rows fill LimitSHR through CastBoolNullable here too,
                    // matching the mapping in the DataTable constructor.
                    case WFCardTypeEnum.DepartmentTransfer:
                        LimitSHR = CastBoolNullable(dr["LimitDuration"]);
                        LimitSHRPerMonth = CastIntNullable(dr["LimitDurationPerMonth"]);
                        break;
                }
            }
        }

        /// <summary>
        /// A null limit means no row for that card type was read, or the column held a null value.
        /// </summary>
        public int? LimitRMa1 { get; set; }
        /// <summary>
        /// Each total has a PerMonth partner that the same switch case fills from the same row, so
        /// both halves of a pair always come from one row or stay unset together.
        /// </summary>
        public int? LimitRMa1PerMonth { get; set; }
        public int? LimitRBH { get; set; }
        public int? LimitRBHPerMonth { get; set; }
        /// <summary>
        /// Overtime rows fill this pair. The order in which properties are declared has no effect
        /// on the mapping.
        /// </summary>
        public int? LimitSEzPerMonth { get; set; }
        public int? LimitSEz { get; set; }
        public int? LimitSEstehPerMonth { get; set; }
        public int? LimitSEsteh { get; set; }
        public int? LimitRSIncDecPerMonth { get; set; }
        public int? LimitRSIncDec { get; set; }
        public int? LimitREsteh { get; set; }
        public int? LimitREstehPerMonth { get; set; }
        /// <summary>
        /// LimitSIO and LimitSHR are bool?, unlike the other totals, which matches the
        /// CastBoolNullable reads above.
        /// </summary>
        public bool? LimitSIO { get; set; }
        /// <summary>
        /// This property stays int? even though its partner LimitSIO is bool?, because HourlyInOut
        /// rows read LimitDurationPerMonth through CastIntNullable.
        /// </summary>
        public int? LimitSIOPerMonth { get; set; }
        public int? LimitSMa { get; set; }
        public int? LimitSMaPerMonth { get; set; }
        /// <summary>
        /// The SEzOut card type fills this pair. It is separate from LimitSEz, which Overtime rows
        /// fill.
        /// </summary>
        public int? LimitSEzOutPerMonth { get; set; }
        public int? LimitSEzOut { get; set; }
        public int? LimitRMa2 { get; set; }
        public int? LimitRMa2PerMonth { get; set; }
        /// <summary>
        /// REste rows fill this pair, and REsteh rows fill the LimitREsteh pair declared above.
        /// </summary>
        public int? LimitREste { get; set; }
        public int? LimitREstePerMonth { get; set; }
        public int? LimitRBim { get; set; }
        public int? LimitRBimPerMonth { get; set; }
        /// <summary>
        /// MaternityLeave rows fill LimitRZa and its per-month partner.
        /// </summary>
        public int? LimitRZa { get; set; }
        public int? LimitRZaPerMonth { get; set; }
        public int? LimitRMa3 { get; set; }
        public int? LimitRMa3PerMonth { get; set; }
        /// <summary>
        /// HourlyPaidLeave fills LimitSBa and HourlyUnpaidLeave fills LimitSBh. As with the daily
        /// leave pairs, the names differ by one letter.
        /// </summary>
        public int? LimitSBa { get; set; }
        public int? LimitSBaPerMonth { get; set; }
        public int? LimitSBh { get; set; }
        public int? LimitSBhPerMonth { get; set; }
        /// <summary>
        /// DailyPaidLeave fills LimitRBA, while DailyUnpaidLeave fills LimitRBH, so check which
        /// leave type a caller means before reading either one.
        /// </summary>
        public int? LimitRBA { get; set; }
        public int? LimitRBAPerMonth { get; set; }
        /// <summary>
        /// InOut rows fill this pair. It is separate from LimitSIO, which HourlyInOut rows fill.
        /// </summary>
        public int? LimitInOut { get; set; }
        public int? LimitInOutPerMonth { get; set; }
        /// <summary>
        /// Only DepartmentTransfer rows set this value. Code that reads it must handle true, false
        /// and null as three distinct states, not a count.
        /// </summary>
        public bool? LimitSHR { get; set; }
        public int? LimitSHRPerMonth { get; set; }
    }
}
