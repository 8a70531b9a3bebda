/*
 * Exposes fields of the per-day calculation record as protected properties of the procedure, so
 * routine code can read and write them as plain numbers and flags. Every getter and setter looks
 * the record up again through employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault,
 * and nothing is cached here, so each access sees whatever record that lookup returns at that
 * moment. When the lookup yields null, getters return zero or false and setters drop the value
 * without error. The int-typed kasr properties convert through ToInt and ToByte at the boundary,
 * the count properties pass bytes through unchanged, and the two extra-time properties pass ints
 * through unchanged.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewBaseProc : CustomRoutineBase
    {
        /// <summary>
        /// Int view over the record's MorShToKasr field, which is stored in byte form. Callers work
        /// in int and the conversion happens in both accessors.
        /// </summary>
        protected int MorShToKasr
        {
            get
            {
                // Fetch the record once into a local, so the null check and the read use the same
                // instance rather than two separate lookups.
                var times = employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault();

                // No record for the current day or interval: default(byte) widens implicitly to
                // the int 0, so callers cannot tell a missing record from a stored zero.
                if (times == null)
                    return default(byte);


                // ToInt widens the stored value back to int for the caller.
                return times.MorShToKasr.Value.ToInt();
            }
            set
            {
                // The setter runs the lookup twice, once to test for null and once to assign.
                // Assigning a member of a method's result only compiles when that result is a
                // reference type, so the write lands on the object the second call returns. With
                // no record, setting this to 5 and then reading it back gives 0.
                if (employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault() != null)
                    employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault()
                        .MorShToKasr = value.ToByte();
            }
        }

        /// <summary>
        /// Same pattern as MorShToKasr but backed by the separate MamToKasrP field. The P and non-P
        /// properties are independent, so writing one never changes the other.
        /// </summary>
        protected int MamToKasrP
        {
            get
            {
                var times = employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault();

                if (times == null)
                    return default(byte);



                // Widened to int with ToInt, matching the ToByte narrowing in the setter below.
                return times.MamToKasrP.Value.ToInt();
            }
            set
            {
                // value.ToByte narrows the int before storing. Any int outside byte range is
                // stored as that conversion maps it, not as the caller passed it.
                if (employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault() != null)
                    employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault()
                        .MamToKasrP = value.ToByte();
            }
        }

        /// <summary>
        /// Non-P counterpart of MamToKasrP, backed by its own MamToKasr field.
        /// </summary>
        protected int MamToKasr
        {
            get
            {
                var times = employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault();

                if (times == null)
                    return default(byte);


                return times.MamToKasr.Value.ToInt();
            }
            set
            {
                if (employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault() != null)
                    employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault()
                        .MamToKasr = value.ToByte();
            }
        }

        /// <summary>
        /// The property name uses "ToKasr" but the backing field is spelled MovajahDelaytoKasrP
        /// with a lowercase t. Renaming either side means updating both accessors.
        /// </summary>
        protected int MovajahDelayToKasrP
        {
            get
            {
                var times = employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault();

                if (times == null)
                    return default(byte);



                return times.MovajahDelaytoKasrP.Value.ToInt();
            }
            set
            {
                if (employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault() != null)
                    employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault()
                        .MovajahDelaytoKasrP = value.ToByte();
            }
        }


        /// <summary>
        /// Non-P counterpart of MovajahDelayToKasrP, backed by the MovajahDelaytoKasr field with
        /// the same lowercase spelling.
        /// </summary>
        protected int MovajahDelayToKasr
        {
            get
            {
                var times = employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault();

                if (times == null)
                    return default(byte);


                return times.MovajahDelaytoKasr.Value.ToInt();
            }
            set
            {
                if (employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault() != null)
                    employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault()
                        .MovajahDelaytoKasr = value.ToByte();
            }
        }

        /// <summary>
        /// From here the count properties are typed byte, the same as their fields, so no ToInt or
        /// ToByte conversion happens in either direction.
        /// </summary>
        protected byte CountDelay
        {
            get
            {
                var times = employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault();

                if (times == null)
                    return default(byte);



                return times.CountDelay.Value;
            }
            // A missing record makes this assignment a no-op. An increment such as CountDelay++
            // with no record reads 0 and then discards the 1.
            set
            {
                if (employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault() != null)
                    employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault()
                        .CountDelay = value;
            }
        }
        /// <summary>
        /// Byte pass-through for the CountHurry field, following the same null-record rules as
        /// CountDelay.
        /// </summary>
        protected byte CountHurry
        {
            get
            {
                var times = employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault();

                if (times == null)
                    return default(byte);



                return times.CountHurry.Value;
            }
            set
            {
                if (employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault() != null)
                    employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault()
                        .CountHurry = value;
            }
        }
        /// <summary>
        /// Byte pass-through for CountAbsence. A null record reads as 0 and drops writes.
        /// </summary>
        protected byte CountAbsence
        {
            get
            {
                var times = employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault();

                if (times == null)
                    return default(byte);
                return times.CountAbsence.Value;
            }
            set
            {
                if (employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault() != null)
                    employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault()
                        .CountAbsence = value;
            }
        }
        /// <summary>
        /// P variant of CountDelay, stored in its own CountDelayP field and independent of the
        /// non-P count.
        /// </summary>
        protected byte CountDelayP
        {
            get
            {
                var times = employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault();

                if (times == null)
                    return default(byte);



                return times.CountDelayP.Value;
            }
            set
            {
                if (employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault() != null)
                    employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault()
                        .CountDelayP = value;
            }
        }
        /// <summary>
        /// P variant of CountHurry, backed by CountHurryP.
        /// </summary>
        protected byte CountHurryP
        {
            get
            {
                var times = employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault();

                if (times == null)
                    return default(byte);


                return times.CountHurryP.Value;
            }
            set
            {
                if (employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault() != null)
                    employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault()
                        .CountHurryP = value;
            }
        }
        /// <summary>
        /// P variant of CountAbsence, backed by CountAbsenceP.
        /// </summary>
        protected byte CountAbsenceP
        {
            get
            {
                var times = employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault();

                if (times == null)
                    return default(byte);


                return times.CountAbsenceP.Value;
            }
            set
            {
                if (employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault() != null)
                    employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault()
                        .CountAbsenceP = value;
            }
        }
        /// <summary>
        /// Count paired with the kasr properties, stored in CountMorToKasrP. No int view of a
        /// MorToKasr amount appears among these properties, only the counts.
        /// </summary>
        protected byte CountMorToKasrP
        {
            get
            {
                var times = employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault();

                if (times == null)
                    return default(byte);


                return times.CountMorToKasrP.Value;
            }
            set
            {
                if (employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault() != null)
                    employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault()
                        .CountMorToKasrP = value;
            }
        }
        /// <summary>
        /// Non-P counterpart of CountMorToKasrP.
        /// </summary>
        protected byte CountMorToKasr
        {
            get
            {
                var times = employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault();

                if (times == null)
                    return default(byte);



                return times.CountMorToKasr.Value;
            }
            set
            {
                if (employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault() != null)
                    employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault()
                        .CountMorToKasr = value;
            }
        }
        /// <summary>
        /// Count that sits beside the int MorShToKasr property. The two are separate fields and are
        /// not kept in step by this code.
        /// </summary>
        protected byte CountMorShToKasrP
        {
            get
            {
                var times = employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault();

                if (times == null)
                    return default(byte);


                return times.CountMorShToKasrP.Value;
            }
            set
            {
                if (employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault() != null)
                    employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault()
                        .CountMorShToKasrP = value;
            }
        }
        /// <summary>
        /// Non-P count for MorSh, backed by CountMorShToKasr.
        /// </summary>
        protected byte CountMorShToKasr
        {
            get
            {
                var times = employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault();

                if (times == null)
                    return default(byte);


                return times.CountMorShToKasr.Value;
            }
            set
            {
                if (employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault() != null)
                    employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault()
                        .CountMorShToKasr = value;
            }
        }
        /// <summary>
        /// Count beside MamToKasrP, backed by CountMamToKasrP.
        /// </summary>
        protected byte CountMamToKasrP
        {
            get
            {
                var times = employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault();

                if (times == null)
                    return default(byte);

                return times.CountMamToKasrP.Value;
            }
            set
            {
                if (employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault() != null)
                    employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault()
                        .CountMamToKasrP = value;
            }
        }
        /// <summary>
        /// Count beside MamToKasr, backed by CountMamToKasr.
        /// </summary>
        protected byte CountMamToKasr
        {
            get
            {
                var times = employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault();

                if (times == null)
                    return default(byte);


                return times.CountMamToKasr.Value;
            }
            set
            {
                if (employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault() != null)
                    employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault()
                        .CountMamToKasr = value;
            }
        }
        /// <summary>
        /// Backed by CountMovajahDelaytoKasrP, with the same lowercase-t spelling as the amount
        /// fields.
        /// </summary>
        protected byte CountMovajahDelayToKasrP
        {
            get
            {
                var times = employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault();

                if (times == null)
                    return default(byte);



                return times.CountMovajahDelaytoKasrP.Value;
            }
            set
            {
                if (employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault() != null)
                    employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault()
                        .CountMovajahDelaytoKasrP = value;
            }
        }
        /// <summary>
        /// Backed by CountMovajahDelaytoKasr. As with every count here, a null record reads 0 and
        /// ignores writes.
        /// </summary>
        protected byte CountMovajahDelayToKasr
        {
            get
            {
                var times = employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault();

                if (times == null)
                    return default(byte);


                return times.CountMovajahDelaytoKasr.Value;
            }
            set
            {
                if (employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault() != null)
                    employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault()
                        .CountMovajahDelaytoKasr = value;
            }
        }

        /// <summary>
        /// Boolean flag on the same record. The getter tests for non-null first and falls through
        /// to false, so a missing record reads as false.
        /// </summary>
        protected bool IsAllDayKasrDueToOneCard
        {
            get
            {
                var dateTimes = employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault();

                // The flag is read only when a record exists.
                if (dateTimes != null)
                    return dateTimes.IsAllDayKasrDueToOneCard.Value;


                return default(bool);
            }
            set
            {
                // With no record the flag is not stored, so a later read still returns false.
                if (employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault() != null)
                    employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault()
                        .IsAllDayKasrDueToOneCard = value;
            }
        }

        /// <summary>
        /// Int property whose name differs from its field: it maps to PrevEzafePPartOne. Both sides
        /// are int, so no conversion is applied.
        /// </summary>
        protected int PrevEzafeP
        {
            get
            {
                var times = employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault();

                // default(byte) is 0 and converts implicitly to int, giving the same zero result
                // as the kasr properties.
                if (times == null)
                    return default(byte);

                return times.PrevEzafePPartOne.Value;
            }

            // Writes the int unchanged into PrevEzafePPartOne, so values above the byte range are
            // kept as they are here, unlike the kasr setters.
            set
            {
                if (employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault() != null)
                    employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault()
                        .PrevEzafePPartOne = value;
            }
        }

        /// <summary>
        /// Maps to the AfterEzafePPartTwo field, again with a name that does not match the
        /// property.
        /// </summary>
        protected int AfterEzafeP
        {
            get
            {
                var times = employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault();

                // A missing record yields 0, the same as PrevEzafeP.
                if (times == null)
                    return default(byte);

                return times.AfterEzafePPartTwo.Value;
            }

            // Stores the int unchanged into AfterEzafePPartTwo when a record exists and is a no-op
            // otherwise.
            set
            {
                if (employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault() != null)
                    employeeWorkData.GetCalculationDayRelatedDataInIntervalOrDefault()
                        .AfterEzafePPartTwo = value;
            }
        }

    }
}
