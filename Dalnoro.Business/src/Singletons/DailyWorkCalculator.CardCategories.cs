/*
 * Holds three static helpers for the calculator. One totals optional parts of an over-info object.
 * The other two map a card number to a calculation kind or a card category by comparing it with
 * values read from embedded data. None of them touches shared state, so they can be called in any
 * order.
 */
using System;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.SharedConcepts;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator : IDisposable
    {
        private static int? ComputeOverTotal(CalculationSharedDto.NewCalculationOverInfo overInfo, bool combineParts)
        {
            int? total = default;
            // The result starts in the resetter's state, and that state is returned unchanged when
            // overInfo is null or no part passes the checks below.
            NullableIntResetter.Reset(ref total);
            if (overInfo == null)
                return total;

            int? value;
            // Without combining, only one part counts, and that part is read again after the check
            // because the checker takes the variable by ref.
            if (!combineParts)
            {
                value = InstanceHolder05321.Get(overInfo);
                if (OptionalTimeChecker.Invoke(ref value))
                {
                    value = InstanceHolder05321.Get(overInfo);
                    RemainingSetter.Invoke(ref total, OptionalValue.Invoke(ref value));
                }
                return total;
            }

            // Combining needs at least one of the two parts to pass the check; otherwise the reset
            // total is returned.
            value = SingletonHolder1003.Get(overInfo);
            if (!OptionalTimeChecker.Invoke(ref value))
            {
                value = SelfHolder102.Get(overInfo);
                if (!OptionalTimeChecker.Invoke(ref value))
                    return total;
            }

            // The running total is seeded from embedded data before each passing part is added to
            // it.
            RemainingSetter.Invoke(ref total, EmbeddedDataReader.ReadInt32(96248));

            int part;
            int? partValue;
            value = SingletonHolder1003.Get(overInfo);
            if (OptionalTimeChecker.Invoke(ref value))
            {
                value = total;
                partValue = SingletonHolder1003.Get(overInfo);
                part = OptionalValue.Invoke(ref partValue);
                int? sum;
                // If the running total fails the check, the sum becomes a reset value rather than
                // the part itself, so the part is dropped.
                if (!OptionalTimeChecker.Invoke(ref value))
                {
                    NullableIntResetter.Reset(ref partValue);
                    sum = partValue;
                }
                else
                {
                    sum = DefaultHolder093.Invoke(ref value) + part;
                }
                total = sum;
            }

            // The second part is added in the same way, so it sees whatever total the first step
            // left.
            value = SelfHolder102.Get(overInfo);
            if (OptionalTimeChecker.Invoke(ref value))
            {
                value = total;
                partValue = SelfHolder102.Get(overInfo);
                part = OptionalValue.Invoke(ref partValue);
                int? sum;
                if (!OptionalTimeChecker.Invoke(ref value))
                {
                    NullableIntResetter.Reset(ref partValue);
                    sum = partValue;
                }
                else
                {
                    sum = DefaultHolder093.Invoke(ref value) + part;
                }
                total = sum;
            }

            return total;
        }

        private static CalculationKind ToCardBrand(DalnoroDefinitions.CardNumberEnumeration cardNumber)
        {
            // This embedded default is kept unless the card number matches one of the two values
            // compared below.
            CalculationKind kind = (CalculationKind)EmbeddedDataReader.ReadInt32(96252);
            if ((int)cardNumber == EmbeddedDataReader.ReadInt32(96256))
            {
                kind = (CalculationKind)EmbeddedDataReader.ReadInt32(96260);
            }
            else if ((int)cardNumber == EmbeddedDataReader.ReadInt32(96264))
            {
                kind = (CalculationKind)EmbeddedDataReader.ReadInt32(96268);
            }
            return kind;
        }

        private static CardCategory ToCardCategory(DalnoroDefinitions.CardNumberEnumeration cardNumber, bool alternative)
        {
            CardCategory category;
            if ((int)cardNumber == EmbeddedDataReader.ReadInt32(96272))
            {
                category = (CardCategory)EmbeddedDataReader.ReadInt32(96276);
            }
            else if ((int)cardNumber == EmbeddedDataReader.ReadInt32(96280))
            {
                category = (CardCategory)EmbeddedDataReader.ReadInt32(96284);
            }
            else
            {
                // Card numbers that match neither value fall back to one of two categories, chosen
                // by the alternative flag.
                category = (CardCategory)(alternative ? EmbeddedDataReader.ReadInt32(96292) : EmbeddedDataReader.ReadInt32(96288));
            }
            return category;
        }
    }
}
