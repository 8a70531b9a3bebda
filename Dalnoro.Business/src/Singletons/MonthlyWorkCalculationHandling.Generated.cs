/*
 * Applies a fixed series of rule holders to one monthly work calculation parameter, grouped into
 * five blocks that boolean flags switch on. Each Apply call gets the same parameter object plus an
 * integer read from EmbeddedDataReader under its own key. Enabled blocks run in a fixed order:
 * date wages, hour wages, increasable overtime, night duty, then salary states.
 */
using System;
using System.Data.Entity;
using System.Linq.Expressions;
using System.Transactions;
using LinqKit;
using MD.PersianDateTime;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.SharedConcepts;
using Dalnoro.Data;
using Dalnoro.Common;
using Dalnoro.ExternalResouces;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator : IDisposable
    {
        /// <summary>
        /// The flags only switch blocks on, so with every flag false the method returns without
        /// calling any Apply. The run order differs from the argument order: applyNightDuty is the
        /// second argument but its block runs fourth.
        /// </summary>
        public static void ApplyWorkRules(NewCalculationMonthlyWorkParameter parameter, bool applyDateWages, bool applyNightDuty, bool applySalaryStates, bool applyHourWages, bool applyIncreasableOvertime)
        {
            // Date-wage rules run before every other enabled block, and calls inside each block
            // run top to bottom.
            if (applyDateWages == true)
            {
                Dahlia.Apply(parameter, EmbeddedDataReader.ReadInt32(99060));
                Marker0763.Apply(parameter, EmbeddedDataReader.ReadInt32(99064));
                InstanceHolder10112.Apply(parameter, EmbeddedDataReader.ReadInt32(99068));
            }
            // InstanceHolder10112 also runs in the date-wage block with a different key, so
            // setting both applyDateWages and applyHourWages calls it twice, once with each value.
            if (applyHourWages == true)
            {
                InstanceHolder10112.Apply(parameter, EmbeddedDataReader.ReadInt32(99072));
                InstanceHolder006.Apply(parameter, EmbeddedDataReader.ReadInt32(99076));
                SingletonHolder03929.Apply(parameter, EmbeddedDataReader.ReadInt32(99080));
                SingletonHolder01518.Apply(parameter, EmbeddedDataReader.ReadInt32(99084));
                InstanceHolder994.Apply(parameter, EmbeddedDataReader.ReadInt32(99088));
                FlagTwoRuleF.Apply(parameter, EmbeddedDataReader.ReadInt32(99092));
            }
            // When both blocks are enabled, these overtime rules run after the hour-wage block.
            if (applyIncreasableOvertime == true)
            {
                InstanceHolder01428.Apply(parameter, EmbeddedDataReader.ReadInt32(99096));
                SingletonHolderOneHundredTwentyTwo.Apply(parameter, EmbeddedDataReader.ReadInt32(99100));
                ProtectedSharedInstanceHolder139.Apply(parameter, EmbeddedDataReader.ReadInt32(99104));
                SingletonHolder00524.Apply(parameter, EmbeddedDataReader.ReadInt32(99108));
            }
            if (applyNightDuty == true)
            {
                Sentinel1505.Apply(parameter, EmbeddedDataReader.ReadInt32(99112));
                InstanceHolder08513.Apply(parameter, EmbeddedDataReader.ReadInt32(99116));
                SingletonHolder07630.Apply(parameter, EmbeddedDataReader.ReadInt32(99120));
                Sentinel1035.Apply(parameter, EmbeddedDataReader.ReadInt32(99124));
                TokenTarragon.Apply(parameter, EmbeddedDataReader.ReadInt32(99128));
                SingletonHolder07022.Apply(parameter, EmbeddedDataReader.ReadInt32(99132));
            }
            // Salary-state rules run after every other enabled block.
            if (applySalaryStates == true)
            {
                SingletonHolder00422.Apply(parameter, EmbeddedDataReader.ReadInt32(99136));
                InstanceHolder07311.Apply(parameter, EmbeddedDataReader.ReadInt32(99140));
                Sentinel1206.Apply(parameter, EmbeddedDataReader.ReadInt32(99144));
                SingletonHolder0389.Apply(parameter, EmbeddedDataReader.ReadInt32(99148));
            }
        }
    }
}
