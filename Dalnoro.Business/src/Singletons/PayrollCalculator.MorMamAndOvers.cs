/*
 * Loads per-employee MorMam records for the current Persian month and over records for a date
 * range into in-memory collections that later lookups read. BuildMorMamInfos uses the two status
 * resolvers to decide, per employee, whether Sat or Mon_Thri_Fri card records are pulled from the
 * component into MorMamInfoList. The two GetMorMamInfosByStatus methods then filter that list by
 * card number. ApplyOverInfos fills OverInfosByKey under a "card,date" key that GetOverInfo
 * rebuilds for lookups, so each builder must run before its getters can find anything.
 */
namespace Singletons
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Dalnoro.Business.Dalnoro.EntityComponents;
    using MD.PersianDateTime;
    using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    internal sealed partial class PayrollCalculator
    {

        #region MorMam Provider

        /// <summary>
        /// Does nothing outside memory mode. Records are appended to MorMamInfoList, and entries
        /// already in it are kept.
        /// </summary>
        private void BuildMorMamInfos(NewMorMamComponent component)
        {
            if (!Configuration.MemoryMode)
                return;

            foreach (var employeeId in employeeIds)
            {
                var currentCalculationDate = GetDateInfo(employeeId);

                // First throws if an employee has no matching branch config.
                var branchConfig = BranchConfigs.First(x => x.EmployeeId == employeeId);

                // The range spans the whole Persian month of the calculation date, from day 1 to
                // the calendar's last day. Esfand, for example, ends on day 29 in a common year
                // and day 30 in a leap year.
                var fromDateTime = new PersianDateTime(currentCalculationDate.Year, currentCalculationDate.Month, 1);
                var toDateTime = new PersianDateTime(currentCalculationDate.Year, currentCalculationDate.Month,
                    new PersianCalendar().GetDaysInMonth(currentCalculationDate.Year, currentCalculationDate.Month));

                var branchIds = BranchesByEmployeeId.Where(x => x.Value.EmployeeId == employeeId).Select(x => x.Value.BranchId).ToList();
                // The Sat status comes from the Thursday-based resolver and the Mon_Thri_Fri
                // status from the Saturday-based one. Each status that resolves to FromMemory
                // triggers its own component query.
                var sat = ResolveMorMamStatusAlt(currentCalculationDate, branchConfig.IsSat);
                var monFri = ResolveMorMamStatus(currentCalculationDate, branchConfig.IsMonFri);

                if (sat == MorMam1To30Status.FromMemory)
                {
                    var allMor = component.GetMorMamsByFilter(branchIds, fromDateTime, toDateTime,
                        new List<CardNumberEnumeration>() { CardNumberEnumeration.Sat }).ToList();
                    MorMamInfoList.AddRange(allMor.Select(x => x.CopyTo()));
                }
                if (monFri == MorMam1To30Status.FromMemory)
                {
                    var allMor = component.GetMorMamsByFilter(branchIds, fromDateTime, toDateTime,
                        new List<CardNumberEnumeration>() { CardNumberEnumeration.Mon_Thri_Fri }).ToList();
                    MorMamInfoList.AddRange(allMor.Select(x => x.CopyTo()));
                }
            }
        }
        /// <summary>
        /// Returns only the card's entries whose Day is 1. When the status is not FromMemory it
        /// returns null rather than an empty array, so callers must check for null.
        /// </summary>
        private NewCalculationMorMamInfo[] GetMorMamInfosByStatus(long cardNumber, MorMam1To30Status status)
        {
            if (status == MorMam1To30Status.FromMemory)
            {
                var list = MorMamInfoList.Where(x => x.CardNumberId == cardNumber && x.Day == 1);
                return list.ToArray();
            }

            return null;
        }
        /// <summary>
        /// Same as GetMorMamInfosByStatus but keeps entries for every day of the card, and also
        /// returns null when the status is not FromMemory.
        /// </summary>
        private NewCalculationMorMamInfo[] GetMorMamInfosByStatusAlt(long cardNumber, MorMam1To30Status status)
        {
            if (status == MorMam1To30Status.FromMemory)
            {
                var list = MorMamInfoList.Where(x => x.CardNumberId == cardNumber);
                return list.ToArray();
            }
            return null;
        }
        /// <summary>
        /// FromMemory depends only on the date, never on the flag: the day must be 26 to 30 and
        /// fall on a Saturday. A Saturday on day 27 gives FromMemory, while day 25 or 31 falls
        /// through. After that, a false flag gives ShiftAreNotChoseThisDay and a true flag gives
        /// NotFromMemory. MemoryAreOff means memory mode is off.
        /// </summary>
        private MorMam1To30Status ResolveMorMamStatus(NewCalculationDateInfo currentDate, bool thisDayIsMonFri)
        {
            var status = MorMam1To30Status.NotFromMemory;

            if (!Configuration.MemoryMode)
            {
                status = MorMam1To30Status.MemoryAreOff;
            }
            else
            {
                if (currentDate.Day >= 26 && currentDate.Day <= 30)
                {
                    var currentDt = currentDate.CopyTo();
                    var dayOfWeek = currentDt.DayOfWeek;
                    if (dayOfWeek == PersianDayOfWeek.Saturday)
                    {
                        return MorMam1To30Status.FromMemory;
                    }
                }

                if (!thisDayIsMonFri)
                {
                    status = MorMam1To30Status.ShiftAreNotChoseThisDay;
                }
            }

            return status;
        }
        /// <summary>
        /// Same rule as ResolveMorMamStatus, except that a Thursday within days 26 to 30 gives
        /// FromMemory.
        /// </summary>
        private MorMam1To30Status ResolveMorMamStatusAlt(NewCalculationDateInfo currentDate, bool thisDayIsSat)
        {
            var status = MorMam1To30Status.NotFromMemory;

            if (!Configuration.MemoryMode)
            {
                status = MorMam1To30Status.MemoryAreOff;
            }
            else
            {
                if (currentDate.Day >= 26 && currentDate.Day <= 30)
                {
                    var currentDt = currentDate.CopyTo();
                    var dayOfWeek = currentDt.DayOfWeek;
                    if (dayOfWeek == PersianDayOfWeek.Thursday)
                    {
                        return MorMam1To30Status.FromMemory;
                    }
                }

                if (!thisDayIsSat)
                {
                    status = MorMam1To30Status.ShiftAreNotChoseThisDay;
                }
            }

            return status;
        }

        #endregion

        #region Over Provider

        /// <summary>
        /// Skips the query when EmployeeBranches is empty. If two overs share a card number and
        /// date, the later one overwrites the earlier entry.
        /// </summary>
        private void ApplyOverInfos(NewOversComponent component)
        {
            if (Configuration.MemoryMode || Configuration.MemoryWithRfidIntegrationMode)
            {
                if (EmployeeBranches.Any())
                {
                    foreach (var over in component.GetOversByDateRange(EmployeeBranches.Select(x => x.EmployeeId).ToList(), StartDate, EndDate).ToList())
                    {
                        var overInfo = new NewCalculationOverInfo();
                        overInfo.ShowOnFile = over.ShowOnFile;
                        overInfo.MonFriTemplateRegion = over.MonFriTemplateRegion;
                        overInfo.SatTemplateRegion = over.SatTemplateRegion;
                        overInfo.CalculationTemplateRegion = over.CalculationTemplateRegion;
                        overInfo.ExtraordinaryTemplateRegion = over.ExtraordinaryTemplateRegion;
                        overInfo.Date = over.Date;
                        // The key format must match the one GetOverInfo builds, or lookups will
                        // miss.
                        OverInfosByKey[string.Format("{0},{1}", over.CardNumberId, overInfo.Date.ToShortDateInt())] =
                            overInfo;
                    }
                }
            }
        }
        /// <summary>
        /// The date must be in the ToShortDateInt form used when the key was stored. Returns the
        /// default value when both modes are off or no entry matches.
        /// </summary>
        private NewCalculationOverInfo GetOverInfo(long cardNumber, int date)
        {
            var result = default(NewCalculationOverInfo);

            if (Configuration.MemoryMode || Configuration.MemoryWithRfidIntegrationMode)
            {
                OverInfosByKey.TryGetValue(string.Format("{0},{1}", cardNumber, date), out result);
            }

            return result;
        }
        #endregion

    }
}
