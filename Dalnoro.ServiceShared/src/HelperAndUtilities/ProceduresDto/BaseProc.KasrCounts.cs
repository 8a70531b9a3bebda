/*
 * Exposes the interval-level day calculation values held in
 * employeeWorkData.CalculationDayRelatedDataInIntervalList as protected properties of BaseProc, so
 * routine code can read and write them as if they were its own members. Every property reads and
 * writes the same object reached through that reference's Value member, so a value written by one
 * routine is seen by any other code holding that object. When the reference is null, every getter
 * returns 0 (or false) and every setter drops the value without error.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class BaseProc : CustomRoutineBase 
    {
        /// <summary>
        /// MorShToKasr sets the pattern that each numeric property here follows: BaseProc keeps no
        /// copy of its own, so the value lives only in the interval object it points at.
        /// </summary>
        protected int MorShToKasr
        {
            get
            {
                var cDataInInterval = employeeWorkData.CalculationDayRelatedDataInIntervalList;
                // The null-conditional access plus `?? 0` turns a null reference into 0, so a
                // caller cannot tell "no interval data" apart from a stored zero.
                return cDataInInterval?.Value.MorShToKasr ?? 0;
            }
            set
            {
                // The null check means writes can be lost. With no interval object, `MorShToKasr
                // += 30` reads 0, computes 30, and the assignment is dropped, so the next read
                // still returns 0. Code that needs the result kept must make sure the reference is
                // set before writing.
                if (employeeWorkData.CalculationDayRelatedDataInIntervalList != null)
                    employeeWorkData.CalculationDayRelatedDataInIntervalList.Value.MorShToKasr = value;
            }
        }
        /// <summary>
        /// MamToKasrP and MamToKasr are separate members of the interval object, and writing one
        /// leaves the other unchanged. Code that keeps the pair in step must set both, and the same
        /// holds for the MovajahDelayToKasr pair below.
        /// </summary>
        protected int MamToKasrP
        {
            get
            {
                var cDataInInterval = employeeWorkData.CalculationDayRelatedDataInIntervalList;
                return cDataInInterval?.Value.MamToKasrP ?? 0;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInIntervalList != null)
                    employeeWorkData.CalculationDayRelatedDataInIntervalList.Value.MamToKasrP = value;
            }
        }

        protected int MamToKasr
        {
            get
            {
                var cDataInInterval = employeeWorkData.CalculationDayRelatedDataInIntervalList;
                return cDataInInterval?.Value.MamToKasr ?? 0;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInIntervalList != null)
                    employeeWorkData.CalculationDayRelatedDataInIntervalList.Value.MamToKasr = value;
            }
        }

        protected int MovajahDelayToKasrP
        {
            get
            {
                var cDataInInterval = employeeWorkData.CalculationDayRelatedDataInIntervalList;
                return cDataInInterval?.Value.MovajahDelayToKasrP ?? 0;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInIntervalList != null)
                    employeeWorkData.CalculationDayRelatedDataInIntervalList.Value.MovajahDelayToKasrP = value;
            }
        }
        protected int MovajahDelayToKasr
        {
            get
            {
                var cDataInInterval = employeeWorkData.CalculationDayRelatedDataInIntervalList;
                return cDataInInterval?.Value.MovajahDelayToKasr ?? 0;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInIntervalList != null)
                    employeeWorkData.CalculationDayRelatedDataInIntervalList.Value.MovajahDelayToKasr = value;
            }
        }

        /// <summary>
        /// CountDelay and the other byte properties take and return byte, so they hold 0 to 255. An
        /// increment such as CountDelay++ is computed in int and narrowed back, so 255 wraps to 0
        /// in an unchecked context and throws OverflowException in a checked one.
        /// </summary>
        protected byte CountDelay
        {
            get
            {
                var cDataInInterval = employeeWorkData.CalculationDayRelatedDataInIntervalList;
                // The left operand here is a byte?, so `?? 0` yields a byte directly and no cast
                // is needed in the getter.
                return cDataInInterval?.Value.CountDelay ?? 0;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInIntervalList != null)
                    employeeWorkData.CalculationDayRelatedDataInIntervalList.Value.CountDelay = value;
            }
        }
        protected byte CountHurry
        {
            get
            {
                var cDataInInterval = employeeWorkData.CalculationDayRelatedDataInIntervalList;
                return cDataInInterval?.Value.CountHurry ?? 0;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInIntervalList != null)
                    employeeWorkData.CalculationDayRelatedDataInIntervalList.Value.CountHurry = value;
            }
        }
        protected byte CountAbsence
        {
            get
            {
                var cDataInInterval = employeeWorkData.CalculationDayRelatedDataInIntervalList;
                return cDataInInterval?.Value.CountAbsence ?? 0;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInIntervalList != null)
                    employeeWorkData.CalculationDayRelatedDataInIntervalList.Value.CountAbsence = value;
            }
        }
        /// <summary>
        /// Counters come in pairs with and without the P suffix, such as CountDelay and
        /// CountDelayP. Each pair is backed by two independent members of the same interval object,
        /// and incrementing one does not touch its partner.
        /// </summary>
        protected byte CountDelayP
        {
            get
            {
                var cDataInInterval = employeeWorkData.CalculationDayRelatedDataInIntervalList;
                return cDataInInterval?.Value.CountDelayP ?? 0;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInIntervalList != null)
                    employeeWorkData.CalculationDayRelatedDataInIntervalList.Value.CountDelayP = value;
            }
        }
        protected byte CountHurryP
        {
            get
            {
                var cDataInInterval = employeeWorkData.CalculationDayRelatedDataInIntervalList;
                return cDataInInterval?.Value.CountHurryP ?? 0;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInIntervalList != null)
                    employeeWorkData.CalculationDayRelatedDataInIntervalList.Value.CountHurryP = value;
            }
        }
        protected byte CountAbsenceP
        {
            get
            {
                var cDataInInterval = employeeWorkData.CalculationDayRelatedDataInIntervalList;
                return cDataInInterval?.Value.CountAbsenceP ?? 0;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInIntervalList != null)
                    employeeWorkData.CalculationDayRelatedDataInIntervalList.Value.CountAbsenceP = value;
            }
        }

        protected byte CountMorToKasrP
        {
            get
            {
                var cDataInInterval = employeeWorkData.CalculationDayRelatedDataInIntervalList;
                return cDataInInterval?.Value.CountMorToKasrP ?? 0;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInIntervalList != null)
                    employeeWorkData.CalculationDayRelatedDataInIntervalList.Value.CountMorToKasrP = value;
            }
        }
        protected byte CountMorToKasr
        {
            get
            {
                var cDataInInterval = employeeWorkData.CalculationDayRelatedDataInIntervalList;
                return cDataInInterval?.Value.CountMorToKasr ?? 0;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInIntervalList != null)
                    employeeWorkData.CalculationDayRelatedDataInIntervalList.Value.CountMorToKasr = value;
            }
        }
        protected byte CountMorShToKasrP
        {
            get
            {
                var cDataInInterval = employeeWorkData.CalculationDayRelatedDataInIntervalList;
                return cDataInInterval?.Value.CountMorShToKasrP ?? 0;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInIntervalList != null)
                    employeeWorkData.CalculationDayRelatedDataInIntervalList.Value.CountMorShToKasrP = value;
            }
        }
        /// <summary>
        /// The type is byte, while the matching amount MorShToKasr is int. Arithmetic that mixes
        /// them is done in int and needs an explicit cast before it is stored back here.
        /// </summary>
        protected byte CountMorShToKasr
        {
            get
            {
                var cDataInInterval = employeeWorkData.CalculationDayRelatedDataInIntervalList;
                return cDataInInterval?.Value.CountMorShToKasr ?? 0;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInIntervalList != null)
                    employeeWorkData.CalculationDayRelatedDataInIntervalList.Value.CountMorShToKasr = value;
            }
        }
        protected byte CountMamToKasrP
        {
            get
            {
                var cDataInInterval = employeeWorkData.CalculationDayRelatedDataInIntervalList;
                return cDataInInterval?.Value.CountMamToKasrP ?? 0;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInIntervalList != null)
                    employeeWorkData.CalculationDayRelatedDataInIntervalList.Value.CountMamToKasrP = value;
            }
        }
        protected byte CountMamToKasr
        {
            get
            {
                var cDataInInterval = employeeWorkData.CalculationDayRelatedDataInIntervalList;
                return cDataInInterval?.Value.CountMamToKasr ?? 0;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInIntervalList != null)
                    employeeWorkData.CalculationDayRelatedDataInIntervalList.Value.CountMamToKasr = value;
            }
        }
        protected byte CountMovajahDelayToKasrP
        {
            get
            {
                var cDataInInterval = employeeWorkData.CalculationDayRelatedDataInIntervalList;
                return cDataInInterval?.Value.CountMovajahDelayToKasrP ?? 0;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInIntervalList != null)
                    employeeWorkData.CalculationDayRelatedDataInIntervalList.Value.CountMovajahDelayToKasrP = value;
            }
        }
        protected byte CountMovajahDelayToKasr
        {
            get
            {
                var cDataInInterval = employeeWorkData.CalculationDayRelatedDataInIntervalList;
                return cDataInInterval?.Value.CountMovajahDelayToKasr ?? 0;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInIntervalList != null)
                    employeeWorkData.CalculationDayRelatedDataInIntervalList.Value.CountMovajahDelayToKasr = value;
            }
        }


        protected bool IsAllDayKasrDueToOneCard
        {
            get
            {
                // `== true` turns the bool? produced by the null-conditional access into a plain
                // bool, so a missing reference reads as false, the same as a stored false.
                return employeeWorkData.CalculationDayRelatedDataInIntervalList?.Value.IsAllDayKasrDueToOneCard == true;
            }
            set
            {
                // As with the numeric setters, assigning true while the reference is null is
                // ignored, and the getter keeps returning false.
                if (employeeWorkData.CalculationDayRelatedDataInIntervalList != null)
                    employeeWorkData.CalculationDayRelatedDataInIntervalList.Value.IsAllDayKasrDueToOneCard = value;
            }
        }
        /// <summary>
        /// PrevEzafeP and AfterEzafeP are int values, like the amount properties above, and both
        /// read 0 when the reference is missing. Writing one does not change the other.
        /// </summary>
        protected int PrevEzafeP
        {
            get
            {
                var cDataInInterval = employeeWorkData.CalculationDayRelatedDataInIntervalList;
                return cDataInInterval?.Value.PrevEzafeP ?? 0;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInIntervalList != null)
                    employeeWorkData.CalculationDayRelatedDataInIntervalList.Value.PrevEzafeP = value;
            }
        }

        /// <summary>
        /// Any property added after this one should copy both halves of the pattern: a getter that
        /// falls back to 0 or false, and a setter that skips the write when the reference is null.
        /// This keeps reads and writes in agreement on the null case.
        /// </summary>
        protected int AfterEzafeP
        {
            get
            {
                var cDataInInterval = employeeWorkData.CalculationDayRelatedDataInIntervalList;
                return cDataInInterval?.Value.AfterEzafeP ?? 0;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInIntervalList != null)
                    employeeWorkData.CalculationDayRelatedDataInIntervalList.Value.AfterEzafeP = value;
            }
        }

    }
}
