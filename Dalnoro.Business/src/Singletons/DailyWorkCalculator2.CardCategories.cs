/*
 * Provides three static helpers: ComputeLimit derives a nullable integer limit from a
 * CalculationOverInfo, while GetCardKind and GetCardCategory turn a card number into a DayType or
 * CardCategory. Every constant they compare against or return is read from EmbeddedDataReader at a
 * fixed offset, so the mappings come from that embedded data and not from literals. They share no
 * state and can be called in any order.
 */
using System;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Singletons
{
    sealed partial class DailyWorkCalculator2 : IDisposable
    {
        #region Method

        /// <summary>
        /// Returns null when info is null or no source yields a value. Without combined, the result
        /// is SingletonHolder04317's value alone. With combined, it is an embedded base plus
        /// whichever of SlotHolder0073 and GammaAnchor has a value; for example, if only
        /// GammaAnchor has a value, the result is base plus that value.
        /// </summary>
        static int? ComputeLimit(CalculationOverInfo info, bool combined)
        {
            int? result = null;

            if (info != null)
            {
                if (combined == false)
                {
                    var value = SingletonHolder04317.GetValue(info);

                    if (value != null)
                    {
                        value = SingletonHolder04317.GetValue(info);
                        result = value.Value;
                    }
                }
                else
                {
                    var value = SlotHolder0073.GetValue(info);
                    // GammaAnchor is checked as a fallback so that the sum is built when either
                    // source has a value.
                    if (value == null)
                    {
                        value = GammaAnchor.GetValue(info);
                    }

                    if (value != null)
                    {
                        // The base is added once, however many sources contribute.
                        result = EmbeddedDataReader.ReadInt32(104264);

                        value = SlotHolder0073.GetValue(info);
                        if (value != null)
                        {
                            result = result + SlotHolder0073.GetValue(info).Value;
                        }

                        value = GammaAnchor.GetValue(info);
                        if (value != null)
                        {
                            result = result + GammaAnchor.GetValue(info).Value;
                        }
                    }
                }
            }

            return result;
        }

        static DayType GetCardKind(Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration card)
        {
            // This default applies to every card that matches neither of the two embedded card
            // numbers below.
            DayType result = (DayType)EmbeddedDataReader.ReadInt32(104268);

            if ((int)card == EmbeddedDataReader.ReadInt32(104272))
            {
                result = (DayType)EmbeddedDataReader.ReadInt32(104284);
            }
            else if ((int)card == EmbeddedDataReader.ReadInt32(104276))
            {
                result = (DayType)EmbeddedDataReader.ReadInt32(104280);
            }

            return result;
        }

        static CardCategory GetCardCategory(Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration card, bool alternate)
        {
            CardCategory result;

            if ((int)card == EmbeddedDataReader.ReadInt32(104288))
            {
                result = (CardCategory)EmbeddedDataReader.ReadInt32(104300);
            }
            else if ((int)card == EmbeddedDataReader.ReadInt32(104292))
            {
                result = (CardCategory)EmbeddedDataReader.ReadInt32(104296);
            }
            else
            {
                // For all other cards, alternate picks between two embedded categories.
                result = (CardCategory)(alternate ? EmbeddedDataReader.ReadInt32(104308) : EmbeddedDataReader.ReadInt32(104304));
            }
            return result;
        }
        #endregion
    }
}
