/*
 * Gathers duration limits per workflow card type from data rows into one object of nullable
 * properties, each card type having a limit and a per-month limit. Each data constructor walks its
 * rows and casts each row's WF_CardType value to WFCardTypeEnum. A switch then copies that row's
 * LimitDuration and LimitDurationPerMonth columns into the property pair for that type. The
 * DataTable and DataRow-array constructors hold the same switch, so any change to the mapping must
 * be made in both. SHR and SIO keep their limit as bool? while every other limit is int?, and any
 * type with no row keeps null in both of its properties.
 */
using System;
using System.Linq;
using System.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using WorkFlows.Model;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    /// <summary>
    /// The class holds no logic beyond its constructors. Its fields are plain storage behind
    /// pass-through properties, and no member reads another member's value, so setting one limit
    /// never changes another.
    /// </summary>
    public class DtoLimitedManager : BaseCls
    {
        #region Constructors
        /// <summary>
        /// Leaves every limit and per-month limit null. After this constructor, values come only
        /// from the property setters.
        /// </summary>
        public DtoLimitedManager() { }
        /// <summary>
        /// Fills the limits from every row of dt. WF_CardType is read from each row, but
        /// LimitDuration and LimitDurationPerMonth are read only for rows whose type reaches a
        /// case. The DataRow string indexer throws ArgumentException when a named column is absent,
        /// so the table needs WF_CardType always and the two limit columns whenever any row matches
        /// a case.
        /// </summary>
        public DtoLimitedManager(DataTable dt)
        {
            // A null table or one with zero rows returns at once. The result then looks exactly
            // like one built with the parameterless constructor, with all properties null.
            if ((dt == null) || (dt.Rows.Count < 1))
                return;
            // Rows are applied in table order with no check for repeats, so a later row for the
            // same card type overwrites both values an earlier one wrote. For example, with two
            // RBH rows whose LimitDuration values are 2 then 5, LimitRBH ends up holding the
            // converted 5. The switch has no default, so a number that matches none of the listed
            // members is skipped and changes nothing.
            foreach (DataRow row in dt.Rows)
                switch ((WFCardTypeEnum)ConvertFunc.ToInt(row["WF_CardType"]))
                {
                    // Every case writes exactly two properties from the same two columns. A card
                    // type missing from this list has its rows passed over silently. Adding one
                    // needs a case here, the same case in the array constructor and a new property
                    // pair below.
                    case WFCardTypeEnum.RMa1:
                        LimitRMa1 = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitRMa1PerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.RBH:
                        LimitRBH = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitRBHPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.REsteh:
                        LimitREsteh = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitREstehPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.SEz:
                        LimitSEz = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitSEzPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.SHR:
                        // SHR reads LimitDuration through ToBoolFix into a bool? property, unlike
                        // the integer types. Its per-month column is still read through ToIntFix
                        // as an integer.
                        LimitSHR = ConvertFunc.ToBoolFix(row["LimitDuration"]);
                        LimitSHRPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.SEsteh:
                        LimitSEsteh = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitSEstehPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.SIO:
                        // SIO follows the same split as SHR: its limit is read as a bool and its
                        // per-month limit as an int.
                        LimitSIO = ConvertFunc.ToBoolFix(row["LimitDuration"]);
                        LimitSIOPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.SMa:
                        LimitSMa = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitSMaPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.SEzOut:
                        LimitSEzOut = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitSEzOutPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.RMa2:
                        LimitRMa2 = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitRMa2PerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.REste:
                        LimitREste = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitREstePerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.RBim:
                        LimitRBim = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitRBimPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.RZa:
                        LimitRZa = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitRZaPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.RMa3:
                        LimitRMa3 = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitRMa3PerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.SBa:
                        LimitSBa = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitSBaPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.SBh:
                        LimitSBh = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitSBhPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.RBA:
                        LimitRBA = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitRBAPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.InOut:
                        LimitInOut = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitInOutPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                }
        }
        /// <summary>
        /// Applies the same mapping as the DataTable constructor, but over an array of rows. A
        /// caller can therefore pass any chosen subset of rows. Each row is still read by column
        /// name, so every row that reaches a case must belong to a table that has WF_CardType and
        /// both limit columns.
        /// </summary>
        public DtoLimitedManager(DataRow[] dt)
        {
            // A null array or one of zero length returns at once with all limits null, matching
            // the empty-table case above.
            if ((dt == null) || (dt.Length < 1))
                return;
            // As with the table form, rows are handled in array order. Later rows for the same
            // card type overwrite earlier ones, and types that match no case are skipped.
            foreach (DataRow row in dt)
                switch ((WFCardTypeEnum)ConvertFunc.ToInt(row["WF_CardType"]))
                {
                    case WFCardTypeEnum.RMa1:
                        LimitRMa1 = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitRMa1PerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.RBH:
                        LimitRBH = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitRBHPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.REsteh:
                        LimitREsteh = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitREstehPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.SEz:
                        LimitSEz = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitSEzPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.SHR:
                        // The bool reading of LimitDuration for SHR here must stay in step with
                        // the table constructor, or the two constructors would fill LimitSHR
                        // differently from the same data.
                        LimitSHR = ConvertFunc.ToBoolFix(row["LimitDuration"]);
                        LimitSHRPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.SEsteh:
                        LimitSEsteh = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitSEstehPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.SIO:
                        // The same bool-versus-int split applies to SIO and must also match the
                        // table constructor.
                        LimitSIO = ConvertFunc.ToBoolFix(row["LimitDuration"]);
                        LimitSIOPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.SMa:
                        LimitSMa = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitSMaPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.SEzOut:
                        LimitSEzOut = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitSEzOutPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.RMa2:
                        LimitRMa2 = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitRMa2PerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.REste:
                        LimitREste = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitREstePerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.RBim:
                        LimitRBim = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitRBimPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.RZa:
                        LimitRZa = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitRZaPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.RMa3:
                        LimitRMa3 = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitRMa3PerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.SBa:
                        LimitSBa = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitSBaPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.SBh:
                        LimitSBh = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitSBhPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.RBA:
                        LimitRBA = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitRBAPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                    case WFCardTypeEnum.InOut:
                        LimitInOut = ConvertFunc.ToIntFix(row["LimitDuration"]);
                        LimitInOutPerMonth = ConvertFunc.ToIntFix(row["LimitDurationPerMonth"]);
                        break;
                }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Each card type has a backing field and a public property whose get and set only pass the
        /// value through. Null is the starting value and stays until a matching row or a setter
        /// writes one. The constructor assigns each converted value here without any range check.
        /// </summary>
        int? limitRMa1 = null;
        public int? LimitRMa1
        {
            get { return limitRMa1; }
            set { limitRMa1 = value; }
        }
        /// <summary>
        /// The per-month companion of LimitRMa1. It is filled from LimitDurationPerMonth of the
        /// same row, so both values of a pair always come from one row.
        /// </summary>
        int? limitRMa1PerMonth = null;
        public int? LimitRMa1PerMonth
        {
            get { return limitRMa1PerMonth; }
            set { limitRMa1PerMonth = value; }
        }
        int? limitRBH = null;
        public int? LimitRBH
        {
            get { return limitRBH; }
            set { limitRBH = value; }
        }
        int? limitRBHPerMonth = null;
        public int? LimitRBHPerMonth
        {
            get { return limitRBHPerMonth; }
            set { limitRBHPerMonth = value; }
        }
        /// <summary>
        /// Declaration order here differs from the switch, for example SEz's per-month pair comes
        /// before its limit. Nothing depends on this order, so members can be reordered freely.
        /// </summary>
        int? limitSEzPerMonth = null;
        public int? LimitSEzPerMonth
        {
            get { return limitSEzPerMonth; }
            set { limitSEzPerMonth = value; }
        }
        int? limitSEz = null;
        public int? LimitSEz
        {
            get { return limitSEz; }
            set { limitSEz = value; }
        }
        int? limitSEstehPerMonth = null;
        public int? LimitSEstehPerMonth
        {
            get { return limitSEstehPerMonth; }
            set { limitSEstehPerMonth = value; }
        }
        int? limitSEsteh = null;
        public int? LimitSEsteh
        {
            get { return limitSEsteh; }
            set { limitSEsteh = value; }
        }
        int? limitREsteh = null;
        public int? LimitREsteh
        {
            get { return limitREsteh; }
            set { limitREsteh = value; }
        }
        int? limitREstehPerMonth = null;
        public int? LimitREstehPerMonth
        {
            get { return limitREstehPerMonth; }
            set { limitREstehPerMonth = value; }
        }
        /// <summary>
        /// LimitSIO is bool? rather than int?. Code that compares or totals limits across card
        /// types has to handle it and LimitSHR apart from the integer ones.
        /// </summary>
        bool? limitSIO = null;
        public bool? LimitSIO
        {
            get { return limitSIO; }
            set { limitSIO = value; }
        }
        /// <summary>
        /// The per-month value for SIO stays an int? even though its main limit is a bool?.
        /// </summary>
        int? limitSIOPerMonth = null;
        public int? LimitSIOPerMonth
        {
            get { return limitSIOPerMonth; }
            set { limitSIOPerMonth = value; }
        }
        int? limitSMa = null;
        public int? LimitSMa
        {
            get { return limitSMa; }
            set { limitSMa = value; }
        }
        int? limitSMaPerMonth = null;
        public int? LimitSMaPerMonth
        {
            get { return limitSMaPerMonth; }
            set { limitSMaPerMonth = value; }
        }
        int? limitSEzOutPerMonth = null;
        public int? LimitSEzOutPerMonth
        {
            get { return limitSEzOutPerMonth; }
            set { limitSEzOutPerMonth = value; }
        }
        int? limitSEzOut = null;
        public int? LimitSEzOut
        {
            get { return limitSEzOut; }
            set { limitSEzOut = value; }
        }
        int? limitRMa2 = null;
        public int? LimitRMa2
        {
            get { return limitRMa2; }
            set { limitRMa2 = value; }
        }
        int? limitRMa2PerMonth = null;
        public int? LimitRMa2PerMonth
        {
            get { return limitRMa2PerMonth; }
            set { limitRMa2PerMonth = value; }
        }
        int? limitREste = null;
        public int? LimitREste
        {
            get { return limitREste; }
            set { limitREste = value; }
        }
        int? limitREstePerMonth = null;
        public int? LimitREstePerMonth
        {
            get { return limitREstePerMonth; }
            set { limitREstePerMonth = value; }
        }
        /// <summary>
        /// The RBim pair follows the general int? pattern and is filled from the RBim case in both
        /// constructors.
        /// </summary>
        int? limitRBim = null;
        public int? LimitRBim
        {
            get { return limitRBim; }
            set { limitRBim = value; }
        }
        int? limitRBimPerMonth = null;
        public int? LimitRBimPerMonth
        {
            get { return limitRBimPerMonth; }
            set { limitRBimPerMonth = value; }
        }
        int? limitRZa = null;
        public int? LimitRZa
        {
            get { return limitRZa; }
            set { limitRZa = value; }
        }
        int? limitRZaPerMonth = null;
        public int? LimitRZaPerMonth
        {
            get { return limitRZaPerMonth; }
            set { limitRZaPerMonth = value; }
        }
        int? limitRMa3 = null;
        public int? LimitRMa3
        {
            get { return limitRMa3; }
            set { limitRMa3 = value; }
        }
        int? limitRMa3PerMonth = null;
        public int? LimitRMa3PerMonth
        {
            get { return limitRMa3PerMonth; }
            set { limitRMa3PerMonth = value; }
        }
        int? limitSBa = null;
        public int? LimitSBa
        {
            get { return limitSBa; }
            set { limitSBa = value; }
        }
        int? limitSBaPerMonth = null;
        public int? LimitSBaPerMonth
        {
            get { return limitSBaPerMonth; }
            set { limitSBaPerMonth = value; }
        }
        int? limitSBh = null;
        public int? LimitSBh
        {
            get { return limitSBh; }
            set { limitSBh = value; }
        }
        int? limitSBhPerMonth = null;
        public int? LimitSBhPerMonth
        {
            get { return limitSBhPerMonth; }
            set { limitSBhPerMonth = value; }
        }
        /// <summary>
        /// The RBA pair is separate from the RBH pair declared above. Each has its own case, so
        /// rows of one type never touch the other's values.
        /// </summary>
        int? limitRBA = null;
        public int? LimitRBA
        {
            get { return limitRBA; }
            set { limitRBA = value; }
        }
        int? limitRBAPerMonth = null;
        public int? LimitRBAPerMonth
        {
            get { return limitRBAPerMonth; }
            set { limitRBAPerMonth = value; }
        }
        /// <summary>
        /// InOut is the last case in both switches and follows the plain int? pattern.
        /// </summary>
        int? limitInOut = null;
        public int? LimitInOut
        {
            get { return limitInOut; }
            set { limitInOut = value; }
        }
        /// <summary>
        /// The per-month companion of LimitInOut, written in the same case from the same row.
        /// </summary>
        int? limitInOutPerMonth = null;
        public int? LimitInOutPerMonth
        {
            get { return limitInOutPerMonth; }
            set { limitInOutPerMonth = value; }
        }
        /// <summary>
        /// LimitSHR is declared away from its position in the switch. Like LimitSIO it is bool?,
        /// filled through ToBoolFix rather than ToIntFix.
        /// </summary>
        bool? limitSHR = null;
        public bool? LimitSHR
        {
            get { return limitSHR; }
            set { limitSHR = value; }
        }
        /// <summary>
        /// The per-month value for SHR stays an int?. So SHR, like SIO, mixes a bool limit with an
        /// integer monthly limit.
        /// </summary>
        int? limitSHRPerMonth = null;
        public int? LimitSHRPerMonth
        {
            get { return limitSHRPerMonth; }
            set { limitSHRPerMonth = value; }
        }
        #endregion
    }
}
