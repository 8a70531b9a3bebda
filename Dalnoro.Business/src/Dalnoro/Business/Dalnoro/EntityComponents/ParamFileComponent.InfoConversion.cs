/*
 * Adds a branch's parameter rows and turns stored and cached configuration entities into
 * service-facing info objects. ApplyMonthlyUpdate reads the latest monthly and yearly parameter
 * files and the branch config, and sets the given branch id on each. It adds all three inside one
 * transaction scope, then copies branch config values into a BranchConfigTable and writes it. The
 * static converters map lists field by field. Each single-item overload wraps its argument in a
 * one-element list and reuses the list overload, so both paths share one mapping.
 */
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using System.Transactions;
using Singletons;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ParamFileComponent : BaseComponent
    {
        /// <summary>
        /// Changes the three fetched entities in place. Overwriting BranchId on each makes all
        /// three rows belong to the branch passed in, whatever branch they came from. The three
        /// adds must run before the table write, because the write reads from the same branchConfig
        /// object after it has been added.
        /// </summary>
        internal void ApplyMonthlyUpdate(int branchId)
        {
            #region "Variable Declaration"
            ParamFileMonthly paramFileMonthly = GetLatestParamFile();
            paramFileMonthly.BranchId = branchId;

            ParamFileYearly paramFileYearly = GetLatestParamFileYearly();
            paramFileYearly.BranchId = branchId;

            BranchConfig branchConfig = GetBranchConfig();
            branchConfig.BranchId = branchId;
            #endregion
            // The three adds share one scope. If any of them throws before Complete, the scope is
            // disposed without completing, so none of the three adds commit together.
            using (TransactionScope transaction = GetUnContextualTransaction())
            {
                ParamFileMonthlyOperations.AddParamFileMonthly(this, paramFileMonthly);
                ParamFileYearlyOperations.AddParamFileYearly(this, paramFileYearly);
                BranchConfigOperations.AddBranchConfig(this, branchConfig);

                transaction.Complete();
            }

            // The table write runs after the scope has completed and outside it. A failure here
            // cannot undo the committed transaction through the scope, so the catch calls
            // Database.RollBackChanges instead.
            try
            {
                BranchConfigTable branchConfigTable = new BranchConfigTable();
                // StringListHolder.Items is passed as the included list that decides which values
                // go from branchConfig into the new table object.
                DalnoroReflectionHelper.OverWriteValuesWithIncludedList(branchConfig, branchConfigTable, StringListHolder.Items);
                WriteBranchConfigTable(branchConfigTable);
            }
            catch (Exception exp)
            {
                Database.RollBackChanges();
                // The original exception is not kept as an inner exception; only its message
                // reaches the new one. The branchConfig's BranchConfigId, as it stands after the
                // add, is added to the message.
                throw new InputParameterValidationException(OperationResultStatus.OperationFailed, string.Format(Messages.BranchTableCreationFailed, "BranchConfig", exp.Message, branchConfig.BranchConfigId));
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The isDisposed flag makes any repeated call return at once, so base.Dispose runs at
            // most once through this override.
            if (isDisposed)
            {
                return;
            }
            isDisposed = true;
            base.Dispose(disposing);
        }

        #region "Extenstion methods for conversion in Services"
        public static List<ParamFileYearlyInfo> ConvertToParamFileYearlyInfo(List<ParamFileYearly> paramFilesYearly)
        {
            var paramFilesYearlyInfo = new List<ParamFileYearlyInfo>();
            // A null or empty input list gives back an empty list, never null, so callers can
            // enumerate the result without a check.
            if (paramFilesYearly.IsCollectionNotNullOrEmpty())
            {
                foreach (var pf in paramFilesYearly)
                {
                    paramFilesYearlyInfo.Add(new ParamFileYearlyInfo()
                    {
                        ParamDate = pf.ParamDate,
                        PaymentRatioId = pf.PaymentRatioId,
                        LowestIncreamentRatio = pf.LowestIncreamentRatio,
                        ParamYear = pf.ParamYear,
                        LowestRemainderToIncrease = pf.LowestRemainderToIncrease,
                        BranchId = pf.BranchId
                    });
                }
            }
            return paramFilesYearlyInfo;
        }
        
        public static ParamFileYearlyInfo ConvertToParamFileYearlyInfo(ParamFileYearly paramFilesYearly)
        {
            var paramFilesYearlyInfo = new List<ParamFileYearly>();
            paramFilesYearlyInfo.Add(paramFilesYearly);
            // The temporary list always holds exactly one element, so FirstOrDefault returns the
            // mapping of the argument.
            return ConvertToParamFileYearlyInfo(paramFilesYearlyInfo).FirstOrDefault();
        }
 
        /// <summary>
        /// Copies ten fields per item from the stored entity. Any other BranchConfigInfo member
        /// keeps its default value. A null or empty list gives an empty result.
        /// </summary>
        public static List<BranchConfigInfo> ConvertToBranchConfigInfo(List<BranchConfig> branchConfigs)
        {
            var branchConfigsInfo = new List<BranchConfigInfo>();
            if (branchConfigs.IsCollectionNotNullOrEmpty())
            {
                foreach (var pf in branchConfigs)
                {
                    branchConfigsInfo.Add(new BranchConfigInfo()
                    {
                        BranchIdentifiCode = pf.BranchIdentifiCode,
                        MaximumCheckPayDebtRatioOfOwnBranch = pf.MaximumCheckPayDebtRatioOfOwnBranch,
                        MaxHourOfFormPrinting = pf.MaxHourOfFormPrinting,
                        MaxHourOfLoanTransactions = pf.MaxHourOfLoanTransactions,
                        MaximumNumberOfConsumerGuarantor = pf.MaximumNumberOfConsumerGuarantor,
                        MaximumPercentOfRemainingDebtsInLoanGrant = pf.MaximumPercentOfRemainingDebtsInLoanGrant,
                        MinimumCheckPayDebtRatioOfOwnBranch = pf.MinimumCheckPayDebtRatioOfOwnBranch,
                        MinimumCollateralRatio = pf.MinimumCollateralRatio,
                        NumberOfIdenticalDays = pf.NumberOfIdenticalDays,
                        NumberOfIdenticalGuarantors = pf.NumberOfIdenticalGuarantors
                    });
                }
            }
            return branchConfigsInfo;
        }

        public static BranchConfigInfo ConvertToBranchConfigInfo(BranchConfig branchConfig)
        {
            var branchConfigInfo = new List<BranchConfig>();
            branchConfigInfo.Add(branchConfig);
            // Same wrapping pattern as the yearly overload; the one-element list goes through the
            // list converter above.
            return ConvertToBranchConfigInfo(branchConfigInfo).FirstOrDefault();
        }
        
        /// <summary>
        /// Applies the same ten-field mapping as the BranchConfig overload, but reads from cache
        /// entries. If a field is added to one of the two mappings, it has to be added to the other
        /// to keep the results the same.
        /// </summary>
        public static List<BranchConfigInfo> ConvertToBranchConfigInfo(List<BranchConfigCache> branchConfigs)
        {
            var branchConfigsInfo = new List<BranchConfigInfo>();
            if (branchConfigs.IsCollectionNotNullOrEmpty())
            {
                foreach (var pf in branchConfigs)
                {
                    branchConfigsInfo.Add(new BranchConfigInfo()
                    {
                        BranchIdentifiCode = pf.BranchIdentifiCode,
                        MaximumCheckPayDebtRatioOfOwnBranch = pf.MaximumCheckPayDebtRatioOfOwnBranch,
                        MaxHourOfFormPrinting = pf.MaxHourOfFormPrinting,
                        MaxHourOfLoanTransactions = pf.MaxHourOfLoanTransactions,
                        MaximumNumberOfConsumerGuarantor = pf.MaximumNumberOfConsumerGuarantor,
                        MaximumPercentOfRemainingDebtsInLoanGrant = pf.MaximumPercentOfRemainingDebtsInLoanGrant,
                        MinimumCheckPayDebtRatioOfOwnBranch = pf.MinimumCheckPayDebtRatioOfOwnBranch,
                        MinimumCollateralRatio = pf.MinimumCollateralRatio,
                        NumberOfIdenticalDays = pf.NumberOfIdenticalDays,
                        NumberOfIdenticalGuarantors = pf.NumberOfIdenticalGuarantors
                    });
                }
            }
            return branchConfigsInfo;
        }

        public static BranchConfigInfo ConvertToBranchConfigInfo(BranchConfigCache branchConfig)
        {
            var branchConfigInfo = new List<BranchConfigCache>();
            branchConfigInfo.Add(branchConfig);
            // Wraps the cache entry in a one-element list so the cache list mapping above is
            // reused.
            return ConvertToBranchConfigInfo(branchConfigInfo).FirstOrDefault();
        }

        /// <summary>
        /// Only the two age-group percentages are carried over. Every other DalnoroConfigInfo
        /// member keeps its default value.
        /// </summary>
        public static DalnoroConfigInfo ConvertToDalnoroConfigInfo(SystemConfigCache dalnoroConfig)
        {
            var dalnoroConfigInfo = new DalnoroConfigInfo();
            dalnoroConfigInfo.AgeGroup_1_To_2_Percentage = dalnoroConfig.AgeGroup_1_To_2_Percentage;
            dalnoroConfigInfo.AgeGroup_2_To_3_Percentage = dalnoroConfig.AgeGroup_2_To_3_Percentage;
            return dalnoroConfigInfo;
        }

        #endregion
    }
}
