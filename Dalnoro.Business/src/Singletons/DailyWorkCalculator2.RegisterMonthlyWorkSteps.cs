/*
 * Runs up to five groups of monthly work steps against one shared parameter object, each group
 * gated by its own flag. Every step receives the same param plus an integer read from embedded
 * data at its own offset, the offsets rising by four from call to call. Groups run in a fixed
 * order that differs from the flag order in the signature: insurance, irregular payments,
 * on-demand, salary, then exception salary.
 */
using System;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : IDisposable
    {
        /// <summary>
        /// With all flags false nothing runs; the flags are independent, so any combination of
        /// groups can run in one call.
        /// </summary>
        public static void RegisterMonthlyWorkSteps(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationMonthlyWorkParameter param, bool CalculateInsuranceStatement, bool CalculateSalaryStatement, bool CalculateExceptionSalaryStatement, bool CalculateIrregularSalaryPayments, bool CalculateOnDemandStatements)
        {
            if (CalculateInsuranceStatement)
            {
                MonthlyWorkStep1A.Calculate(param, EmbeddedDataReader.ReadInt32(107108));
                InstanceHolder10815.Calculate(param, EmbeddedDataReader.ReadInt32(107112));
                SingletonHolder0433.Calculate(param, EmbeddedDataReader.ReadInt32(107116));
            }
            if (CalculateIrregularSalaryPayments)
            {
                // SingletonHolder0433 also runs in the insurance group, so with both flags set it
                // is called twice, each time with a different embedded value.
                SingletonHolder0433.Calculate(param, EmbeddedDataReader.ReadInt32(107120));
                Sentinel0342.Calculate(param, EmbeddedDataReader.ReadInt32(107124));
                InstanceHolder0502.Calculate(param, EmbeddedDataReader.ReadInt32(107128));
                SlotHolder0132.Calculate(param, EmbeddedDataReader.ReadInt32(107132));
                GraniteTablet.Calculate(param, EmbeddedDataReader.ReadInt32(107136));
                InstanceHolder13418.Calculate(param, EmbeddedDataReader.ReadInt32(107140));
            }
            if (CalculateOnDemandStatements)
            {
                InstanceHolder08326.Calculate(param, EmbeddedDataReader.ReadInt32(107144));
                MonthlyWorkStep3B.Calculate(param, EmbeddedDataReader.ReadInt32(107148));
                SingletonHolder08919.Calculate(param, EmbeddedDataReader.ReadInt32(107152));
                InstanceHolder12512.Calculate(param, EmbeddedDataReader.ReadInt32(107156));
            }
            // When both are enabled, salary steps run after the on-demand group because of this
            // block's position, not the parameter order.
            if (CalculateSalaryStatement)
            {
                Holder096.Calculate(param, EmbeddedDataReader.ReadInt32(107160));
                MonthlyWorkStep4B.Calculate(param, EmbeddedDataReader.ReadInt32(107164));
                SingletonHolder0699.Calculate(param, EmbeddedDataReader.ReadInt32(107168));
                SingletonHolder15013.Calculate(param, EmbeddedDataReader.ReadInt32(107172));
                SingletonHolder10113.Calculate(param, EmbeddedDataReader.ReadInt32(107176));
                SharedHolder131.Calculate(param, EmbeddedDataReader.ReadInt32(107180));
            }
            // Exception salary steps always come last among the enabled groups.
            if (CalculateExceptionSalaryStatement)
            {
                SlotHolder1313.Calculate(param, EmbeddedDataReader.ReadInt32(107184));
                InstanceHolder159.Calculate(param, EmbeddedDataReader.ReadInt32(107188));
                SingletonHolder07810.Calculate(param, EmbeddedDataReader.ReadInt32(107192));
                UpsilonSentinel.Calculate(param, EmbeddedDataReader.ReadInt32(107196));
            }
        }
    }
}
