/*
 * Saves branch configuration records and checks them against business rules. SaveBranchConfig
 * writes a record and its change-log entry in one transaction, then calls AddPayValue. If that
 * call fails, it resets the branch config cache and throws a validation exception. The two Apply
 * methods load records by id through the paged query, change one field on each, then validate and
 * save each record in turn. The lookup methods filter the cached branch configs, and
 * FindBranchConfigsByFilter also adds the shared component's predicate for users who have a
 * personnel id.
 */
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.Dto;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Data.Entity;
using System.Transactions;
using Dalnoro.Common;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using LinqKit;
using Dalnoro.Data;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewParamFileComponent : NewBaseComponent
    {
        internal void SaveBranchConfig(NewDalnoroBranchConfig branchConfig)
        {
            // The upsert and the log entry commit together only if scope.Complete is reached. An
            // exception before that leaves the scope incomplete, and disposing it rolls back both.
            using (TransactionScope scope = BranchConfigMap.Instance.GetTransaction())
            {
                BranchConfigMap.GetInstance(NewKda).AddOrUpdate(branchConfig);
                SystemMessagesLogMap.GetInstance(Kda).Add(branchConfig.BranchConfigId, UserProfile,
                ChangeTypesForLog.ParamFile);
                scope.Complete();
            }

            // AddPayValue runs after the scope has been disposed, so a failure here does not undo
            // the committed save.
            try
            {
                AddPayValue(branchConfig.BranchConfigId);
            }
            catch (Exception e)
            {
                // The current cache is passed to the reset before the wrapped exception is thrown.
                // The original exception survives only as text inside the formatted message.
                CacheManager.ResetDalnoroBranchConfigCache(CacheManager.GetDalnoroBranchConfigCache());
                throw new InputParameterValidationException(OperationResultStatus.ErrorInAddOrUpdateParamFile,
                    string.Format(Helper.SaveErrorTemplate, "NewDalnoroBranchConfig", Helper.Text(e),
                    branchConfig.BranchConfigId));
            }
        }

        /// <summary>
        /// Each record is validated and saved in its own transaction. If the third record fails
        /// validation, the first two stay saved and the loop stops.
        /// </summary>
        internal void ApplyIdToBranchConfigs(List<int> configIdList, int powerId)
        {
            foreach (NewDalnoroBranchConfig config in GetBranchConfigsByIds(configIdList))
            {
                config.RemoveDate = powerId;
                ValidateBranchConfig(config);
                SaveBranchConfig(config);
            }
        }

        internal void ApplyDateToBranchConfigs(List<int> configIdList, PersianDateTime date)
        {
            foreach (NewDalnoroBranchConfig config in GetBranchConfigsByIds(configIdList))
            {
                // DeleteDate holds the serialized form of the Persian date, not the date object.
                config.DeleteDate = date.Serialize();
                ValidateBranchConfig(config);
                SaveBranchConfig(config);
            }
        }
        internal List<BranchConfigCache> FindCachedBranchConfigs(
            Expression<Func<BranchConfigCache, bool>> configFilter)
        {
            // The filter is applied to the cached collection and the matches are copied into a new
            // list.
            return CacheManager.GetDalnoroBranchConfigCache().Where(configFilter).ToList();
        }
        internal List<BranchConfigCache> FindBranchConfigsByFilter(
            Expression<Func<BranchConfigCache, bool>> configFilter)
        {
            // Callers with no personnel id get NoAccessForGetFile before any filtering takes
            // place.
            Guid? jobPositionId = (Guid?)UserProfile.EmpPersonnelInfoId;
            if (!jobPositionId.HasValue)
                throw new InputParameterValidationException(OperationResultStatus.NoAccessForGetFile);
            NewSharedParamFileComponent sharedBranchComponent = SharedComponentFactory.CreateBranchConfigComponent(Kda, UserProfile);
            // The always-true seed lets LinqKit's And chain the predicates. A cached record is
            // returned only if it satisfies both the caller's filter and the shared branch
            // predicate.
            Expression<Func<BranchConfigCache, bool>> defaultFilter = q => true;
            Expression<Func<BranchConfigCache, bool>> filter = defaultFilter.And(configFilter).And(sharedBranchComponent.BuildBranchConfigPredicate());
            return FindCachedBranchConfigs(filter);
        }

        internal List<NewDalnoroBranchConfig> GetBranchConfigsPage(
             PagingData<BranchConfigFilter, BranchConfigSortEnumeration> pagingData)
        {
            return BranchConfigMap.GetInstance(NewKda).GetPagedList(pagingData);
        }

        internal List<NewDalnoroBranchConfig> GetBranchConfigsByIds(
            List<int> configIdList)
        {
            // A null or empty id list returns an empty list without running a query.
            if (configIdList.IsCollectionNullOrEmpty())
                return new List<NewDalnoroBranchConfig>();
            // pagingData, pdg and pagingData2 all refer to the same object. Only Filter is set, so
            // paging and sorting keep their default values.
            PagingData<BranchConfigFilter, BranchConfigSortEnumeration> pagingData = new PagingData<BranchConfigFilter, BranchConfigSortEnumeration>();
            PagingData<BranchConfigFilter, BranchConfigSortEnumeration> pdg = pagingData;
            BranchConfigFilter filter = new BranchConfigFilter();
            filter.BranchConfigIdList = configIdList;
            pdg.Filter = filter;
            PagingData<BranchConfigFilter, BranchConfigSortEnumeration> pagingData2 = pagingData;
            return GetBranchConfigsPage(pagingData2);
        }
        /// <summary>
        /// Every rule is checked before anything is thrown, so one exception reports all the
        /// failures together.
        /// </summary>
        private static void ValidateBranchConfig(NewDalnoroBranchConfig branchConfig)
        {
            StringBuilder errorMassage = new StringBuilder();

            List<OperationResultStatus> errorList = new List<OperationResultStatus>();

            if (Convert.ToDouble(branchConfig.PdMale) <= 0)
            {
                errorList.Add(OperationResultStatus.PDMaleMustGreaterThanZero);
            }

            // The year checks compare against the current Persian year. If the current year is
            // 1403, a value in 1402 fails and a value in 1403 passes.
            if (branchConfig.ValidFromDate.Year < PersianDateTime.Now.Year)
            {
                errorList.Add(OperationResultStatus.ValidFromDateLessThan1900);
            }

            if (branchConfig.ValidToDate.Year < PersianDateTime.Now.Year)
            {
                errorList.Add(OperationResultStatus.ValidToDateLessThan1900);
            }

            if (branchConfig.FiscalYear < PersianDateTime.Now.Year)
                errorList.Add(OperationResultStatus.FiscalYearLessThanCurrentYear);

            if (branchConfig.EndCode < branchConfig.StartCode)
                errorList.Add(OperationResultStatus.EndCodeLessThanStartCode);

            // The bounds are 0 and 100000000. How the ends of the range are treated depends on
            // Helper.IsInRange.
            if (!Helper.IsInRange(branchConfig.SimCardCostForAnonymous, 0, 100000000))
                errorList.Add(OperationResultStatus.SimCardCostForAnonymousNotDefined);

            // Enum.IsDefined rejects integer values that are not named members of the enum.
            if (!Enum.IsDefined(typeof(PayFieldDelimiter), branchConfig.PayFieldDelimiter))
                errorList.Add(OperationResultStatus.PayFieldDelimiterNotDefined);

            if (!Enum.IsDefined(typeof(PayWorthlessZero), branchConfig.PayWorthlessZero))
                errorList.Add(OperationResultStatus.PayWorthlessZeroNotDefined);

            // A null or empty division skips the length check, and nine or more characters fails
            // it. City and enterprise divisions report the same status, so it can appear twice in
            // the list.
            if (!string.IsNullOrEmpty(branchConfig.CityDivision))
            {
                if (branchConfig.CityDivision.Length > 8)
                {
                    errorList.Add(OperationResultStatus.DivisionLessThanEight);
                }
            }

            // When this flag is Yes, a CityDivision must be present.
            if (branchConfig.CityDividedContracttype == BitStatus.Yes)
            {
                if (string.IsNullOrEmpty(branchConfig.CityDivision))
                {
                    errorList.Add(OperationResultStatus.CityDivisionNotDefined);
                }
            }

            if (!string.IsNullOrEmpty(branchConfig.EnterpriseDivision))
            {
                if (branchConfig.EnterpriseDivision.Length > 8)
                {
                    errorList.Add(OperationResultStatus.DivisionLessThanEight);
                }
            }

            // The enterprise division follows the same rule as the city division: a Yes flag
            // requires the value to be present.
            if (branchConfig.ContractTypeDivision == BitStatus.Yes)
            {
                if (string.IsNullOrEmpty(branchConfig.EnterpriseDivision))
                {
                    errorList.Add(OperationResultStatus.ContractTypeDivisionNotDefined);
                }
            }

            if (!string.IsNullOrEmpty(branchConfig.LpgEmail))
            {
                if (!Regex.IsMatch(branchConfig.LpgEmail,
                  @"\A\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*\Z",
                  RegexOptions.IgnoreCase))
                {
                    errorList.Add(OperationResultStatus.LpgEmailIsNotValid);
                }
            }

            if (branchConfig.ReinforcementCode <= 0)
                errorList.Add(OperationResultStatus.ReinforcementCodeNotGreatTnanZero);

            if (!Helper.IsInRange(branchConfig.SimCardCostForDalnoro, 0, 100000000))
                errorList.Add(OperationResultStatus.SimCardCostForDalnoroNotDefined);

            // RootCaller must be between 1 and 20 characters long.
            if (!Helper.IsLengthInRange(branchConfig.RootCaller, 1, 20))
                errorList.Add(OperationResultStatus.RootCallerNotDefined);

            // The integer percent is split into a quotient and a remainder by 100, so 1275 gives
            // 12 and 75. Helper.IsValidPercent decides whether that pair is accepted.
            int remainder = branchConfig.CommissionPercent % 100;
            if (!Helper.IsValidPercent(branchConfig.CommissionPercent / 100, remainder))
            {
                errorList.Add(OperationResultStatus.CommissionPercentMustBeMultipleOfZeroPointTwoFive);
            }

            if (errorList.Count > 0)
            {
                // The message carries only the config id. The individual failures travel in the
                // status array passed to the exception.
                errorMassage.Append(string.Format(Helper.ValidationErrorTemplate, branchConfig.BranchConfigId));
                throw new InputParameterValidationException(errorList.ToArray(), errorMassage.ToString());
            }

        }
    }
}
