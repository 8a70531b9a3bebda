/*
 * Supplies small one-argument callbacks for the calculation engine: predicates, key selectors,
 * integer projections and in-place flag setters over employee, data-file, attendance, error and
 * branch-card records. The methods in DelegateCache keep no state of their own beyond the
 * AllowedCardNumbers set and values read through EmbeddedDataReader. The private filter classes
 * hold dates, thresholds, card lists, hour limits or work data in public fields, and their
 * predicates read those fields, so the fields must be assigned before any predicate runs.
 * CountHolder and DataFileFilterScope likewise keep their shared values in fields that the callers
 * set.
 */
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.CustomRoutine;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Singletons;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Dalnoro.ExternalResouces.CustomResources;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent : BaseComponent
    {
        internal sealed partial class DelegateCache
        {
            /// <summary>
            /// Narrows the group id to short, so ids are expected to fit the short range. For
            /// example, a wider id of 40000 would not survive the cast in an unchecked context.
            /// </summary>
            internal short ToEmployeeGroupCode(EmployeeGroupsInIntervalResult item)
            {
                return (short)item.EmployeeGroupId;
            }
            /// <summary>
            /// Builds the same employee and date key from the same two fields as
            /// CreateDataFileKeyPair below.
            /// </summary>
            internal EmpDateKey<int, int> CreateDataFileRange(DataFile item)
            {
                return new EmpDateKey<int, int>(item.EmployeeId, item.DataFileDate);
            }
            internal bool HasLogFlag(ViewLogEmployee item)
            {
                // The status comparison becomes 1 or 0 and is then compared with a second embedded
                // value. If that value is 1, the result is true exactly when the status matches.
                // If it is 0, the result is true exactly when the status differs. Any other value
                // makes every call false.
                return (item.EmployeeWorkStatus == EmbeddedDataReader.ReadInt32(113204) ? 1 : 0) == EmbeddedDataReader.ReadInt32(113208);
            }
            internal int GetLogEmployeeId(ViewLogEmployee item)
            {
                return item.EmployeeId;
            }
            internal EmpDateKey<int, int> CreateDataFileKeyPair(DataFile item)
            {
                return new EmpDateKey<int, int>(item.EmployeeId, item.DataFileDate);
            }
            internal bool IsHozourValid(DtoEmployeeHozour item)
            {
                // True only when the hourly type is present and equal to zero. A null hourly type
                // always gives false.
                if (item.OuzLeaveHourlyType != null && item.OuzLeaveHourlyType.Value == 0)
                {
                    return true;
                }
                return false;
            }
            internal bool IsHozourEligible(DtoEmployeeHozour item)
            {
                // An hourly type of 0 decides the result alone. Otherwise the day type must be 0.
                // For example, a null hourly type with day type 0 gives true, and hourly type 2
                // with day type 1 gives false.
                if (item.OuzLeaveHourlyType == null || item.OuzLeaveHourlyType.Value != 0)
                {
                    return item.OuzLeaveDayType == 0;
                }
                return true;
            }
            internal bool IsHozourFlagged(DtoEmployeeHozour item)
            {
                // Mirrors IsHozourEligible but accepts day type 1. A record with hourly type 0
                // therefore passes both predicates.
                if (item.OuzLeaveHourlyType == null || item.OuzLeaveHourlyType.Value != 0)
                {
                    return item.OuzLeaveDayType == 1;
                }
                return true;
            }
            /// <summary>
            /// Returns the employee id itself, not a count. The other EmployeeCache int selectors
            /// below all return the same field.
            /// </summary>
            internal int GetCachedEmployeeCount(EmployeeCache item)
            {
                return item.EmployeeId;
            }
            /// <summary>
            /// Each Apply method only sets one schedulable flag to true on the passed object.
            /// Running them over a list switches flags on and never clears one.
            /// </summary>
            internal void ApplyIoControlInput(DtoIoControlResult item)
            {
                item.SchedulableForHourlyLeave = true;
            }
            internal void ApplyIoControlOutput(DtoIoControlResult item)
            {
                item.SchedulableForMealLeaveAllowed = true;
            }
            internal void ApplyIoControlReset(DtoIoControlResult item)
            {
                item.SchedulableForMealOperationAllowed = true;
            }
            internal void ApplyIoControlStart(DtoIoControlResult item)
            {
                item.SchedulableForTripWorkAllowed = true;
            }
            internal bool IsBelowLimit(int item)
            {
                // The comparison is strict, so an item equal to the embedded limit gives false.
                return item < EmbeddedDataReader.ReadInt32(113244);
            }
            internal int GetCachedEmployeeTotal(EmployeeCache item)
            {
                return item.EmployeeId;
            }
            internal bool IsPairMatchingKey(EmployeeTypeKey<int, int> item)
            {
                return item.Type == EmbeddedDataReader.ReadInt32(113248);
            }
            internal int GetPairFirstValue(EmployeeTypeKey<int, int> item)
            {
                return item.EmployeeId;
            }
            internal bool IsPairFlagged(EmployeeTypeKey<int, int> item)
            {
                // Uses the same 0/1 comparison pattern as HasLogFlag, with its own pair of
                // embedded values.
                return (item.Type == EmbeddedDataReader.ReadInt32(113252) ? 1 : 0) == EmbeddedDataReader.ReadInt32(113256);
            }
            internal int GetPairSecondValue(EmployeeTypeKey<int, int> item)
            {
                return item.EmployeeId;
            }
            internal bool HasEmployeeCacheEntries(EmployeeCache item)
            {
                // Returns the IsNulOrEmp result for the daily config list directly, not its
                // negation. IsEmployeeCacheEnabled below does the same.
                return item.WorkGroupDailyCnfgs.IsNulOrEmp();
            }
            internal int GetEmployeeCacheSize(EmployeeCache item)
            {
                return item.EmployeeId;
            }
            internal bool IsEmployeeCacheEnabled(EmployeeCache item)
            {
                return item.WorkGroupDailyCnfgs.IsNulOrEmp();
            }
            internal int GetEmployeeCacheLength(EmployeeCache item)
            {
                return item.EmployeeId;
            }
            internal bool IsEmployeeCacheReady(EmployeeCache item)
            {
                // A null or empty config list gives true. A non-empty list needs at least one
                // record whose IsActiveRecord equals true, so records with false or null do not
                // count.
                if (!item.WorkGroupDailyCnfgs.IsNulOrEmp())
                {
                    return item.WorkGroupDailyCnfgs.Any((WorkGroupDailyCnfg x) => x.IsActiveRecord == true);
                }
                return true;
            }
            internal int GetEmployeeCacheCapacity(EmployeeCache item)
            {
                return item.EmployeeId;
            }
            internal int GetEmployeeCacheTotalCount(EmployeeCache item)
            {
                return item.EmployeeId;
            }
            internal IEnumerable<OperationResultStatus> GetDayErrorStatuses(CalculationDayErrorInfo item)
            {
                // Hands back the record's ErrorCodes sequence unchanged.
                return item.ErrorCodes;
            }
            internal DtoCalculationDayErrorInfo ToDayErrorInfoDto(CalculationDayErrorInfo item)
            {
                // Identical in body to BuildDayErrorInfoDto: it copies the converted date and the
                // ErrorCodes value onto a new DTO.
                DtoCalculationDayErrorInfo result = new DtoCalculationDayErrorInfo();
                result.CurrentDate = item.CurrentDate.GetDate(true);
                result.ErrorCode = item.ErrorCodes;
                return result;
            }
            internal DtoCalculationDayErrorInfo BuildDayErrorInfoDto(CalculationDayErrorInfo item)
            {
                DtoCalculationDayErrorInfo result = new DtoCalculationDayErrorInfo();
                result.CurrentDate = item.CurrentDate.GetDate(true);
                result.ErrorCode = item.ErrorCodes;
                return result;
            }
            internal bool IsBranchCardActive(BranchCard item)
            {
                // Matches on BranchCardNumber, whereas IsCardNumberListed tests CardNumberType.
                return item.BranchCardNumber == EmbeddedDataReader.ReadInt32(113276);
            }
            /// <summary>
            /// Each To* method on CalculationProcessFlags returns the enum's numeric value.
            /// Combined flags keep all their bits in that number.
            /// </summary>
            internal int ToFlagValue(CalculationProcessFlags item)
            {
                return (int)item;
            }
            internal int GetWorkDataValue(CalculationEmployeeWorkData item)
            {
                return item.EmployeeId;
            }
            internal int ToFlagBits(CalculationProcessFlags item)
            {
                return (int)item;
            }
            internal int ToProcessFlagCode(CalculationProcessFlags item)
            {
                return (int)item;
            }
            internal int ToProcessFlagMask(CalculationProcessFlags item)
            {
                return (int)item;
            }
            internal bool IsCardNumberListed(BranchCard item)
            {
                // Membership is tested on CardNumberType against the AllowedCardNumbers set.
                return AllowedCardNumbers.Contains(item.CardNumberType);
            }
            internal int ToProcessFlagOrdinal(CalculationProcessFlags item)
            {
                return (int)item;
            }
        }
        /// <summary>
        /// Every date comparison in this class uses a strict greater-than on PersianDateTime, so
        /// boundary dates are excluded.
        /// </summary>
        private sealed class DataFileDateFilter
        {
            public int Threshold;
            public PersianDateTime StartDate;
            public PersianDateTime EndDate;
            public Func<CalculationDataFileInfo, bool> OnStartDateFilter;
            public Func<CalculationDataFileInfo, bool> OnEndDateFilter;
            public Func<CalculationDataFileInfo, bool> OnDateRangeFilter;
            public Func<CalculationDataFileInfo, bool> OnPeriodFilter;
            public Func<CalculationDataFileInfo, bool> OnActiveFilter;
            internal bool IsOutsideDateRange(CalculationDataFileInfo item)
            {
                // True when the file date is not after StartDate and the time exceeds Threshold.
                // For example, a file on StartDate with a time above Threshold gives true, while
                // any file after StartDate gives false.
                if (!(item.DataFileDate > StartDate) && item.DataFileTime > this.Threshold)
                {
                    return true;
                }
                return false;
            }
            internal bool IsBeforeStartDate(CalculationDataFileInfo item)
            {
                // True for dates strictly after StartDate; a file dated exactly StartDate gives
                // false. IsOnStartDate below has the same body.
                return item.DataFileDate > StartDate;
            }
            internal bool IsAfterEndDate(CalculationDataFileInfo item)
            {
                // True only for dates strictly after EndDate.
                return item.DataFileDate > EndDate;
            }
            internal bool IsOnStartDate(CalculationDataFileInfo item)
            {
                return item.DataFileDate > StartDate;
            }
            internal bool IsWithinDateRange(CalculationDataFileInfo item)
            {
                // Both ends are exclusive, so a file dated StartDate or EndDate gives false.
                if (EndDate > item.DataFileDate)
                {
                    return item.DataFileDate > StartDate;
                }
                return false;
            }
        }
        private sealed class EmployeeWorkFilter
        {
            /// <summary>
            /// Must be set before either predicate runs, since both read WorkData.EmployeeId.
            /// </summary>
            public CalculationEmployeeWorkData WorkData;
            internal bool MatchesWorkDataOwner(DayCalculationState item)
            {
                // The item's id is cast to int before the comparison with the work data's id.
                return (int)item.EmployeeId == WorkData.EmployeeId;
            }
            internal bool MatchesEmployeeSummary(DtoEmployeeSummaryInformation item)
            {
                return (int)item.EmployeeId == WorkData.EmployeeId;
            }
        }
        private sealed class FilterContext
        {
            public List<CardNumberEnumeration> CardNumbers;
            public int? MinimumHours;
            public int? MaximumHours;
            internal bool IsCardNumberAllowed(DtoCalculationHourlyList item)
            {
                // BranchCardNumber is cast to the card enum before the lookup, so CardNumbers must
                // be assigned first.
                return this.CardNumbers.Contains((CardNumberEnumeration)item.BranchCardNumber) == true;
            }
            internal bool IsHoursBelowMinimum(DtoCalculationHourlyList item)
            {
                // MinimumHours must have a value, because Nullable.Value throws
                // InvalidOperationException when it is null. The comparison is strict.
                return item.OuzFaniDaily < this.MinimumHours.Value;
            }
            internal bool IsHoursAboveMaximum(DtoCalculationHourlyList item)
            {
                // MaximumHours must have a value for the same reason. Hours equal to the maximum
                // give false.
                return item.OuzFaniDaily > this.MaximumHours.Value;
            }
        }
        private sealed class CountHolder
        {
            /// <summary>
            /// Because CountHolder is a class, every holder of one instance reads and writes the
            /// same Value.
            /// </summary>
            public int Value;
        }
        private sealed partial class DataFileFilterScope
        {
            public int LowerBound;
            public int Threshold;
            public List<int> Ids;
            public List<short> IncludedCodes;
            public List<short> ExcludedCodes;
            public List<short> ShortIdsTertiary;
            internal bool IsDataFileInSelection(DataFile item)
            {
                // At or above LowerBound, the result depends on the time exceeding Threshold.
                // Below LowerBound, the result is whether an embedded value is nonzero, which is
                // the same for every such item. For example, with LowerBound 100 and Threshold
                // 500, a time of 600 gives true and 300 gives false.
                if (item.DataFileTime >= LowerBound)
                {
                    return item.DataFileTime > Threshold;
                }
                return EmbeddedDataReader.ReadInt32(113296) != 0;
            }
        }
    }
}
