/*
 * Exposes the per-day calculation values of the current employee's interval record as protected
 * integer properties of BaseProc, so that routines deriving from it can read and adjust them by
 * plain assignment. Every property goes through
 * employeeWorkData.CalculationDayRelatedDataInInterval(). The getter returns 0 when that call
 * yields null, and otherwise converts the matching accessor's result with ToInt. The setter writes
 * through the same-named accessor's one-argument overload, and only when the record exists. No
 * state is held here: each read or write fetches the record again, so values reflect whatever
 * record that call returns at that moment.
 */
#region Uses

using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

#endregion

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto {
    public partial class BaseProc : CustomRoutineBase {

        #region  دقیقه اضافه کاری طی روز

        /// <summary>
        /// HurryP is backed by the HurryP accessor pair on the interval record. A read of 0 can
        /// mean either a stored zero or no record at all, so callers that must tell these apart
        /// need to check CalculationDayRelatedDataInInterval() themselves.
        /// </summary>
        protected int HurryP {
            get {
                // The record is fetched once into a local, so the null test and the read use the
                // same object.
                var val = employeeWorkData.CalculationDayRelatedDataInInterval();
                // ToInt turns the accessor's value into the int this property returns. With no
                // record, the conditional yields 0 without calling any accessor.
                return val == null ? 0 : val.HurryP().ToInt();
            }
            // Writes to a missing record are dropped without error, so assigning 5 and then
            // reading back gives 0 in that case. Unlike the getter, the setter calls
            // CalculationDayRelatedDataInInterval() twice, once to test and once to write.
            set { if (employeeWorkData.CalculationDayRelatedDataInInterval() != null) employeeWorkData.CalculationDayRelatedDataInInterval().HurryP(value); }
        }

        #endregion

        #region  دقیقه غیبت طی روز

        /// <summary>
        /// Same read and write rules as HurryP, routed to AbsenceP() for reads and AbsenceP(value)
        /// for writes.
        /// </summary>
        protected int AbsenceP {
            get {
                var val = employeeWorkData.CalculationDayRelatedDataInInterval();
                return val == null ? 0 : val.AbsenceP().ToInt();
            }
            set { if (employeeWorkData.CalculationDayRelatedDataInInterval() != null) employeeWorkData.CalculationDayRelatedDataInInterval().AbsenceP(value); }
        }

        #endregion

        #region  دقیقه کسر طی روز

        /// <summary>
        /// The property name differs from its accessor: PrimaryDeduction reads and writes KasrP, so
        /// a search for either name should include the other.
        /// </summary>
        protected int PrimaryDeduction {
            get {
                var val = employeeWorkData.CalculationDayRelatedDataInInterval();
                return val == null ? 0 : val.KasrP().ToInt();
            }
            set { if (employeeWorkData.CalculationDayRelatedDataInInterval() != null) employeeWorkData.CalculationDayRelatedDataInInterval().KasrP(value); }
        }

        #endregion

        #region  دقیقه تاخیر طی ملاقات

        /// <summary>
        /// From here the J-suffixed accessors (DelayJ, HurryJ, AbsenceJ, KasrJ) follow the same
        /// null-to-zero read and skip-on-null write.
        /// </summary>
        protected int DelayJ {
            get {
                var val = employeeWorkData.CalculationDayRelatedDataInInterval();
                return val == null ? 0 : val.DelayJ().ToInt();
            }
            set { if (employeeWorkData.CalculationDayRelatedDataInInterval() != null) employeeWorkData.CalculationDayRelatedDataInInterval().DelayJ(value); }
        }

        #endregion

        #region  دقیقه اضافه کاری طی ملاقات

        protected int HurryJ {
            get {
                var val = employeeWorkData.CalculationDayRelatedDataInInterval();
                return val == null ? 0 : val.HurryJ().ToInt();
            }
            set { if (employeeWorkData.CalculationDayRelatedDataInInterval() != null) employeeWorkData.CalculationDayRelatedDataInInterval().HurryJ(value); }
        }

        #endregion

        #region  دقیقه غیبت طی ملاقات

        protected int AbsenceJ {
            get {
                var val = employeeWorkData.CalculationDayRelatedDataInInterval();
                return val == null ? 0 : val.AbsenceJ().ToInt();
            }
            set { if (employeeWorkData.CalculationDayRelatedDataInInterval() != null) employeeWorkData.CalculationDayRelatedDataInInterval().AbsenceJ(value); }
        }

        #endregion

        #region  دقیقه کسر طی ملاقات

        /// <summary>
        /// SecondaryDeduction maps to KasrJ, matching how PrimaryDeduction maps to KasrP.
        /// </summary>
        protected int SecondaryDeduction {
            get {
                var val = employeeWorkData.CalculationDayRelatedDataInInterval();
                return val == null ? 0 : val.KasrJ().ToInt();
            }
            set { if (employeeWorkData.CalculationDayRelatedDataInInterval() != null) employeeWorkData.CalculationDayRelatedDataInInterval().KasrJ(value); }
        }

        #endregion

        #region  دقیقه تاخیر به موکول

        /// <summary>
        /// Reads and writes DelayN, like the other "ToNull" properties that use the
        /// N accessors (HurryN, AbsenceN, KasrN).
        /// </summary>
        protected int DelayToNull {
            get {
                var val = employeeWorkData.CalculationDayRelatedDataInInterval();
                return val == null ? 0 : val.DelayN().ToInt();
            }
            set { if (employeeWorkData.CalculationDayRelatedDataInInterval() != null) employeeWorkData.CalculationDayRelatedDataInInterval().DelayN(value); }
        }

        #endregion

        #region  دقیقه اضافه کاری به موکول

        protected int HurryToNull {
            get {
                var val = employeeWorkData.CalculationDayRelatedDataInInterval();
                return val == null ? 0 : val.HurryN().ToInt();
            }
            set { if (employeeWorkData.CalculationDayRelatedDataInInterval() != null) employeeWorkData.CalculationDayRelatedDataInInterval().HurryN(value); }
        }

        #endregion

        #region  دقیقه غیبت به موکول

        protected int AbsenceToNull {
            get {
                var val = employeeWorkData.CalculationDayRelatedDataInInterval();
                return val == null ? 0 : val.AbsenceN().ToInt();
            }
            set { if (employeeWorkData.CalculationDayRelatedDataInInterval() != null) employeeWorkData.CalculationDayRelatedDataInInterval().AbsenceN(value); }
        }

        #endregion

        #region  دقیقه کسر به موکول

        /// <summary>
        /// KasrToNull completes the N group and keeps the Kasr name of its accessor KasrN, rather
        /// than a Deduction name like the P and J groups.
        /// </summary>
        protected int KasrToNull {
            get {
                var val = employeeWorkData.CalculationDayRelatedDataInInterval();
                return val == null ? 0 : val.KasrN().ToInt();
            }
            set { if (employeeWorkData.CalculationDayRelatedDataInInterval() != null) employeeWorkData.CalculationDayRelatedDataInInterval().KasrN(value); }
        }

        #endregion

        #region  دقیقه تاخیر به موقت

        /// <summary>
        /// The M-suffixed group starts here. The ToMilk properties read and write DelayM, HurryM,
        /// AbsenceM and KasrM with the same null handling as above.
        /// </summary>
        protected int DelayToMilk {
            get {
                var val = employeeWorkData.CalculationDayRelatedDataInInterval();
                return val == null ? 0 : val.DelayM().ToInt();
            }
            set { if (employeeWorkData.CalculationDayRelatedDataInInterval() != null) employeeWorkData.CalculationDayRelatedDataInInterval().DelayM(value); }
        }

        #endregion

        #region  دقیقه اضافه کاری به موقت

        protected int HurryToMilk {
            get {
                var val = employeeWorkData.CalculationDayRelatedDataInInterval();
                return val == null ? 0 : val.HurryM().ToInt();
            }
            set { if (employeeWorkData.CalculationDayRelatedDataInInterval() != null) employeeWorkData.CalculationDayRelatedDataInInterval().HurryM(value); }
        }

        #endregion

        #region  دقیقه غیبت به موقت

        protected int AbsenceToMilk {
            get {
                var val = employeeWorkData.CalculationDayRelatedDataInInterval();
                return val == null ? 0 : val.AbsenceM().ToInt();
            }
            set { if (employeeWorkData.CalculationDayRelatedDataInInterval() != null) employeeWorkData.CalculationDayRelatedDataInInterval().AbsenceM(value); }
        }

        #endregion

        #region  دقیقه کسر به موقت

        protected int KasrToMilk {
            get {
                var val = employeeWorkData.CalculationDayRelatedDataInInterval();
                return val == null ? 0 : val.KasrM().ToInt();
            }
            set { if (employeeWorkData.CalculationDayRelatedDataInInterval() != null) employeeWorkData.CalculationDayRelatedDataInInterval().KasrM(value); }
        }

        #endregion

        #region  دقیقه تاخیر به ساعتی صحیح

        /// <summary>
        /// In the Sh-suffixed group, each ToHourlySh property uses the accessor named after its
        /// first word plus Sh, such as DelayToHourlySh with DelaySh.
        /// </summary>
        protected int DelayToHourlySh {
            get {
                var val = employeeWorkData.CalculationDayRelatedDataInInterval();
                return val == null ? 0 : val.DelaySh().ToInt();
            }
            set { if (employeeWorkData.CalculationDayRelatedDataInInterval() != null) employeeWorkData.CalculationDayRelatedDataInInterval().DelaySh(value); }
        }

        #endregion

        #region  دقیقه اضافه کاری به ساعتی صحیح

        protected int HurryToHourlySh {
            get {
                var val = employeeWorkData.CalculationDayRelatedDataInInterval();
                return val == null ? 0 : val.HurrySh().ToInt();
            }
            set { if (employeeWorkData.CalculationDayRelatedDataInInterval() != null) employeeWorkData.CalculationDayRelatedDataInInterval().HurrySh(value); }
        }

        #endregion

        #region  دقیقه غیبت به ساعتی صحیح

        protected int AbsenceToHourlySh {
            get {
                var val = employeeWorkData.CalculationDayRelatedDataInInterval();
                return val == null ? 0 : val.AbsenceSh().ToInt();
            }
            set { if (employeeWorkData.CalculationDayRelatedDataInInterval() != null) employeeWorkData.CalculationDayRelatedDataInInterval().AbsenceSh(value); }
        }

        #endregion

        #region  دقیقه کسر به ساعتی صحیح

        /// <summary>
        /// This property breaks the Sh naming pattern: DailyKasrToHourlySh uses DailyKasrSh, and
        /// there is no KasrSh accessor in this group.
        /// </summary>
        protected int DailyKasrToHourlySh {
            get {
                var val = employeeWorkData.CalculationDayRelatedDataInInterval();
                return val == null ? 0 : val.DailyKasrSh().ToInt();
            }
            set { if (employeeWorkData.CalculationDayRelatedDataInInterval() != null) employeeWorkData.CalculationDayRelatedDataInInterval().DailyKasrSh(value); }
        }

        #endregion
        #region  دقیقه کسر یا اضافه صبح

        /// <summary>
        /// MorToPrimaryDeduction and the next property share a region heading but back separate
        /// values. This one uses MorToKasrP and the next uses MorToKasr, so swapping them changes
        /// which record field is read or written.
        /// </summary>
        protected int MorToPrimaryDeduction {
            get {
                var val = employeeWorkData.CalculationDayRelatedDataInInterval();
                return val == null ? 0 : val.MorToKasrP().ToInt();
            }
            set { if (employeeWorkData.CalculationDayRelatedDataInInterval() != null) employeeWorkData.CalculationDayRelatedDataInInterval().MorToKasrP(value); }
        }

        #endregion
        #region  دقیقه کسر یا اضافه صبح

        /// <summary>
        /// MorToDeduction reaches MorToKasr with no P suffix, so it does not touch the same value
        /// as MorToPrimaryDeduction.
        /// </summary>
        protected int MorToDeduction {
            get {
                var val = employeeWorkData.CalculationDayRelatedDataInInterval();
                return val == null ? 0 : val.MorToKasr().ToInt();
            }
            set { if (employeeWorkData.CalculationDayRelatedDataInInterval() != null) employeeWorkData.CalculationDayRelatedDataInInterval().MorToKasr(value); }
        }

        #endregion
        #region  دقیقه کسر یا اضافه شب کاری محاسبه شده صبح

        /// <summary>
        /// Uses the MorShToKasrP pair. Like every property in this partial, it reads as 0 and
        /// discards writes when the interval record is missing.
        /// </summary>
        protected int MorShToPrimaryDeduction {
            get {
                var val = employeeWorkData.CalculationDayRelatedDataInInterval();
                return val == null ? 0 : val.MorShToKasrP().ToInt();
            }
            set { if (employeeWorkData.CalculationDayRelatedDataInInterval() != null) employeeWorkData.CalculationDayRelatedDataInInterval().MorShToKasrP(value); }
        }

        #endregion
    }
}
