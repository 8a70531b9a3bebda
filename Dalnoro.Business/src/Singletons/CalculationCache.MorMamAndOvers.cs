/*
 * Loads MorMam and over records into the cache's shared collections and looks them up again per
 * employee. ProcessMorMams walks employeeIds, resolves two statuses from each employee's date info
 * and branch config, and appends the matching records for the month of EndDateKhadamat to
 * morMamList. The two Select methods then filter that list by employee. ProcessOvers fills
 * overInfos keyed by employee number and date, and FindOverInfo reads from it. Lookups only see
 * data once the matching Process method has filled the collections.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MD.PersianDateTime;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Singletons
{
    internal sealed partial class CalculationCache : IDisposable
    {
        private void ProcessMorMams(MorMamComponent morMamComponent)
        {
            // When disabled, morMamList gets nothing from this pass, so the Select methods return
            // empty arrays for a matching status.
            if (!configuration.Enabled)
                return;

            foreach (var employeeId in employeeIds)
            {
                var filter = new BranchConfigFilter2();
                filter.ExpectedValue = employeeId;
                var dateInfo = GetDateInfo(filter.ExpectedValue);
                // First throws InvalidOperationException if no branch config matches the employee.
                var branchConfig = branchConfigs.First(filter.MatchesBranchConfig);

                var year = dateInfo.EndDateKhadamat.Year;
                var month = dateInfo.EndDateKhadamat.Month;
                // The window covers the whole Persian month of EndDateKhadamat; for month 7,
                // GetDaysInMonth returns 30, so it spans days 1 to 30.
                var startMonth = new PersianDateTime(year, month, 1);
                var endMonth = new PersianDateTime(year, month, new PersianCalendar().GetDaysInMonth(year, month));

                // The employee's matching branch entries become the keys passed to
                // GetMorMamsByCardNumbers.
                var branchEmployeeIds = employeeBranches.Where(filter.MatchesEntryBranch)
                    .Select(a => DelegateCache.Instance.GetBranchPairPriority(a)).ToList();

                // Maam uses the strict resolver because only it returns the Maam first-initial
                // value that the check below compares against.
                var maamStatus = ResolveMorMamStatusStrict(dateInfo, branchConfig.MaamCalculationEnabled);
                var morStatus = ResolveMorMamStatus(dateInfo, branchConfig.MorCalculationEnabled);

                // The two blocks are independent, so one employee can contribute both card
                // numbers' records in the same pass.
                if (maamStatus == MorMam1To30Status.FirstInitial_1To30MaarefiShodeh_Maam)
                {
                    var morMamPayCheques = morMamComponent.GetMorMamsByCardNumbers(branchEmployeeIds, startMonth, endMonth,
                        new List<CardNumberEnumeration> { CardNumberEnumeration.Maam1To30_NewHolidayStarted_765 }).ToList();
                    morMamList.AddRange(morMamPayCheques.Select(a => DelegateCache.Instance.CreateMorMamInfo(a)));
                }
                if (morStatus == MorMam1To30Status.FirstInitial_1To30MaarefiShodeh_Mor)
                {
                    var morMamPayChequess = morMamComponent.GetMorMamsByCardNumbers(branchEmployeeIds, startMonth, endMonth,
                        new List<CardNumberEnumeration> { CardNumberEnumeration.MaamMor1To30_NewHolidayStarted_765 }).ToList();
                    morMamList.AddRange(morMamPayChequess.Select(a => DelegateCache.Instance.BuildMorMamInfo(a)));
                }
            }
        }

        /// <summary>
        /// Returns null, not an empty array, unless the status is Calculated_Maarefi_Mor, so
        /// callers must null-check the result.
        /// </summary>
        private CalculationMorMamInfo[] SelectActiveMorMamInfos(int employeeId, MorMam1To30Status status)
        {
            var filter = new ActiveStatusFilter();
            filter.ExpectedGroup = employeeId;
            if (status != MorMam1To30Status.Calculated_Maarefi_Mor)
                return null;

            return morMamList.Where(filter.MatchesMorMam).ToArray();
        }

        /// <summary>
        /// As with the active selector, a status other than Calculated_Maarefi_Maam yields null
        /// rather than an empty array.
        /// </summary>
        private CalculationMorMamInfo[] SelectPendingMorMamInfos(int employeeId, MorMam1To30Status status)
        {
            var filter = new MorMamSecondaryFilter();
            filter.ExpectedGroup = employeeId;
            if (status != MorMam1To30Status.Calculated_Maarefi_Maam)
                return null;

            return morMamList.Where(filter.MatchesMorMamSecondary).ToArray();
        }

        /// <summary>
        /// Checks run in a fixed order: a disabled configuration wins, then a valid range starting
        /// on day 1 gives the first-initial status, then a disabled calculation gives
        /// DontCalculate, and otherwise Unknown. For example, day 1 with calculationEnabled false
        /// still returns FirstInitial, because that check comes first.
        /// </summary>
        private MorMam1To30Status ResolveMorMamStatus(CalculationDateInfo dateInfo, bool calculationEnabled)
        {
            var mam1To30Status = MorMam1To30Status.Unknown;

            if (!configuration.Enabled)
            {
                mam1To30Status = MorMam1To30Status.Disable;
                return mam1To30Status;
            }
            // Both date pairs must be non-reversed; equal start and end dates pass.
            if (dateInfo.StartDate_p <= dateInfo.EndDate_p &&
                dateInfo.StartDateKhadamat <= dateInfo.EndDateKhadamat)
            {
                var startDay = dateInfo.StartDate_p;
                if (startDay.Day == 1)
                {
                    mam1To30Status = MorMam1To30Status.FirstInitial_1To30MaarefiShodeh_Mor;
                    return mam1To30Status;
                }
            }
            if (!calculationEnabled)
            {
                mam1To30Status = MorMam1To30Status.DontCalculate_MaarefiShodan_Nadarad_Geshte;
                return mam1To30Status;
            }

            return mam1To30Status;
        }

        /// <summary>
        /// Follows the same order as ResolveMorMamStatus and differs only in returning the Maam
        /// first-initial value.
        /// </summary>
        private MorMam1To30Status ResolveMorMamStatusStrict(CalculationDateInfo dateInfo, bool calculationEnabled)
        {
            var mam1To30Status = MorMam1To30Status.Unknown;

            if (!configuration.Enabled)
            {
                mam1To30Status = MorMam1To30Status.Disable;
                return mam1To30Status;
            }
            if (dateInfo.StartDate_p <= dateInfo.EndDate_p &&
                dateInfo.StartDateKhadamat <= dateInfo.EndDateKhadamat)
            {
                var startDay = dateInfo.StartDate_p;
                if (startDay.Day == 1)
                {
                    mam1To30Status = MorMam1To30Status.FirstInitial_1To30MaarefiShodeh_Maam;
                    return mam1To30Status;
                }
            }
            if (!calculationEnabled)
            {
                mam1To30Status = MorMam1To30Status.DontCalculate_MaarefiShodan_Nadarad_Geshte;
                return mam1To30Status;
            }

            return mam1To30Status;
        }

        private void ProcessOvers(OversComponent oversComponent)
        {
            // With both checks off, overInfos stays unfilled and FindOverInfo falls back to the
            // holder's current value.
            if (!configuration.CheckDuplicateOver && !configuration.CheckCompensationOverCalculation)
                return;

            if (!employeeBranches2.Any())
                return;

            var overs = oversComponent.GetOversList(employeeBranches2.Select(a => DelegateCache.Instance.GetBranchInfoLevel(a)).ToList(), startDate, endDate).ToList();
            foreach (var over in overs)
            {
                var overInfo = new CalculationOverInfo
                {
                    OverSn = over.OverSn,
                    Nooe = over.Nooe,
                    Tarikh = over.Tarikh,
                    SaatVorud = over.SaatVorud,
                    SaatKhoroj = over.SaatKhoroj,
                    TedadMohasebeh = over.TedadMohasebeh
                };

                // The key must match the format FindOverInfo builds, employee number then the
                // short date integer. The first record for a key is kept, and each later one only
                // adds the employee number to DuplicateHandworkIds.
                var key = string.Format("{0},{1}", over.ShomarehKarkonan, overInfo.Tarikh.ToShortDateInt());
                if (!overInfos.ContainsKey(key))
                    overInfos.Add(key, overInfo);
                else
                    DuplicateHandworkIds.Add(over.ShomarehKarkonan);
            }
        }

        /// <summary>
        /// When either check is on, a missing key makes TryGetValue overwrite the holder value with
        /// the type's default, so the holder value is returned only when both checks are off.
        /// </summary>
        private CalculationOverInfo FindOverInfo(int employeeId, int date)
        {
            var overInfo = CalculationOverInfoHolder.CurrentCalculationOver;
            if (configuration.CheckDuplicateOver || configuration.CheckCompensationOverCalculation)
            {
                overInfos.TryGetValue(string.Format("{0},{1}", employeeId, date), out overInfo);
            }
            return overInfo;
        }
    }
}
