/*
 * Turns flat per-day shift entries into monthly group shift rows and saves them, and rolls each
 * group's shift schedule into the next Persian year. AddGrpShift checks the entries and their
 * overlaps first, then builds one GrpShift per group, year and month in memory, and saves them all
 * with change-log entries inside one transaction. PublicSearchForCurrentUserGrpShift keeps only
 * the requested groups that the current user can see before it reads their shifts. The two
 * year-rollover methods load the next year's branch calendar and pass each group to
 * GenerateGroupShifts; the branch version also moves the branch's working year forward.
 */
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using LinqKit;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class GroupComponent : BaseComponent
    {
        public void AddGrpShift(List<GrpShiftStandardFormat> allGrpShiftEntries)
        {
            ThrowIfPropertiesAreNotValid(allGrpShiftEntries);
            ValidateShiftOverlaps(allGrpShiftEntries);
            var allFoundGrpShiftInDb = new List<GrpShift>();

            // Only properties whose accessors are not virtual are eligible targets, so an entry's
            // ProjectNumberName can never set a virtual property.
            var plainPropertiesOfGrpShift = typeof(GrpShift).GetProperties().Where(prop => !prop.GetAccessors().Any(pa => pa.IsVirtual)).ToArray();
            foreach (var singleGrpShiftEntry in allGrpShiftEntries)
            {
                // Grouping happens only in memory: the list starts empty and gains one GrpShift
                // the first time each (GroupCode, Year, Month) combination is seen. For example,
                // two entries for group 5 in month 3 of 1402 share one row.
                var found = allFoundGrpShiftInDb.FirstOrDefault(grpShift => grpShift.GroupCode == singleGrpShiftEntry.GroupCode &&
                                                                            grpShift.GroupCodeBusinessYear == singleGrpShiftEntry.ShiftDate.Year &&
                                                                            grpShift.Month == singleGrpShiftEntry.ShiftDate.Month);
                if (found == null)
                {
                    var newGrpShift = new GrpShift()
                    {
                        GroupCodeBusinessYear = singleGrpShiftEntry.ShiftDate.Year,
                        Month = singleGrpShiftEntry.ShiftDate.Month,
                        GroupCode = singleGrpShiftEntry.GroupCode,
                        Order = PersianDateHelper.GetMonthOrder(singleGrpShiftEntry.ShiftDate.Month, singleGrpShiftEntry.ShiftDate.Year)
                    };
                    allFoundGrpShiftInDb.Add(newGrpShift);
                    found = newGrpShift;
                }
                // ProjectNumberName picks which column of the monthly row gets this entry's
                // ProjectNumber. If no eligible property has that name, the entry is skipped
                // without an error. A later entry with the same name overwrites an earlier one.
                var correspondenceProperty = plainPropertiesOfGrpShift.FirstOrDefault(pro => pro.Name == singleGrpShiftEntry.ProjectNumberName);
                if (correspondenceProperty == null) continue;
                correspondenceProperty.SetValue(found, singleGrpShiftEntry.ProjectNumber);
            }

            // Every row is inserted and logged before one SaveChanges call. If anything throws
            // before Complete, the scope is disposed uncompleted and nothing is committed.
            using (var transactionScope = new TransactionScope(DefaultTransactionScopeOption))
            {
                var logChangeBusinessObject = new LogChangeDataBusinessObject(Database, SharedParameter);
                var grpShiftBusinessObject = new GrpShiftBusinessObject(Database);
                foreach (var grpshift in allFoundGrpShiftInDb)
                {
                    grpShiftBusinessObject.InsertOrAttachNeededNavigationalProperties(grpshift);
                    logChangeBusinessObject.AddNewLog<GrpShift>(grpshift, ChangeTypesForLog.Insert);
                }
                var affectedRows = Database.SaveChanges();
                transactionScope.Complete();
            }
        }
        public List<GrpShiftStandardFormat> PublicSearchForCurrentUserGrpShift(List<short> groupNumbers, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            // A null or empty request returns an empty list instead of an error.
            if (CollectionHelper.IsCollectionNullOrEmpty(groupNumbers))
            {
                return new List<GrpShiftStandardFormat>();
            }


            var allPublicGroupNumbers = SearchCurrentUserGroups(row => true)
                                                                 .Select(g => g.GroupCode).ToList();
            // This intersects the request with the user's groups. For example, a request for [3,
            // 7] from a user who has groups [7, 9] becomes [7].
            var groupNumbersForThisQuestion = groupNumbers.Where(x => allPublicGroupNumbers.Contains(x)).ToList();

            if (CollectionHelper.IsCollectionNotNullOrEmpty(groupNumbersForThisQuestion))
            {
                return GetStandardShiftsByCodes(groupNumbersForThisQuestion, startDatePersian, endDatePersian);
            }
            // This is reached only when none of the requested groups belongs to the current user.
            throw ErrorHelper.CreateNewApplicationErrorFromDefinedErrors(OperationResultStatus.Fail, ResourceFinderHelperInProject.GetStringResource("There_Is_No_Public_Group_With_These_GroupCodes"), groupNumbersForThisQuestion);

        }

        public OperationResultStatus ContinueGrpShiftInNewYear(int groupNumber, int persianBaseYear)
        {
            var result = FindCurrentUserGroupByNumber(groupNumber);
            if (result == null)
            {
                throw ErrorHelper.CreateNewApplicationErrorFromDefinedErrors(OperationResultStatus.RecordNotFound, ResourceFinderHelperInProject.GetStringResource("", groupNumber));
            }

            var sampleGroup = result;

            // The calendar is loaded for the year after the base year, for example 1403 when
            // persianBaseYear is 1402.
            var nextPersianYear = persianBaseYear + 1;
            var allNeedUpdatedGroupCode = new List<int>();
            // The list is filled with the group's BranchCode, so the calendar lookup is done per
            // branch.
            allNeedUpdatedGroupCode.Add(sampleGroup.BranchCode);
            using (var calendarComponent = new CalendarComponent(Database, SharedParameter))
            {
                var allFoundCalendar = calendarComponent.GetStandardFormatForDayCode(allNeedUpdatedGroupCode, nextPersianYear);

                // Without a calendar for the next year, no shifts are generated and the caller
                // gets RecordNotFound.
                if (CollectionHelper.IsCollectionNullOrEmpty(allFoundCalendar))
                {
                    return OperationResultStatus.RecordNotFound;
                }

                return GenerateGroupShifts(sampleGroup, persianBaseYear, allFoundCalendar);
            }
        }
        public List<short> ContinueGrpShiftInNewYearForBranch(int branchCode, int persianBaseYear)
        {
            var nextPersianYear = persianBaseYear + 1;
            var standardFailedGroupCodes = new List<short>();
            var branchCodePar = branchCode;
            using (var paramFileComponent = new ParamFileComponent(Database, SharedParameter))
            {
                using (var calendarComponent = new CalendarComponent(Database, SharedParameter))
                {
                    var branchConfig = paramFileComponent.GetBranchConfigs(row => row.BranchCode == branchCodePar, new List<string>()).FirstOrDefault();
                    if (branchConfig == null)
                    {
                        throw ErrorHelper.CreateNewApplicationErrorFromDefinedErrors(OperationResultStatus.BranchConfigNotFoundInParameterFiles);
                    }

                    // If the branch is already on the next year, nothing is generated and the
                    // empty list is returned.
                    if (branchConfig.CurrentWorkingYear == nextPersianYear)
                    {
                        return standardFailedGroupCodes;
                    }

                    var nextPersianYearCalendarFor = calendarComponent.GetStandardFormatForDayCode(new List<int> { branchCodePar }, nextPersianYear);

                    // A missing next-year calendar also returns the empty list, and the working
                    // year is left unchanged.
                    if (CollectionHelper.IsCollectionNullOrEmpty(nextPersianYearCalendarFor))
                    {
                        return standardFailedGroupCodes;
                    }
                    var allGroupsFromSqlServer = GetFilteredGroups(row => row.BranchCode == branchCodePar)
                                                                                .ToList();
                    // One calendar is loaded for the branch and reused for every group. A group
                    // whose generation does not return Succeeded is recorded by code, and the loop
                    // goes on with the other groups.
                    foreach (var group in allGroupsFromSqlServer)
                    {
                        var grpShiftInNewYear = GenerateGroupShifts(group, persianBaseYear, nextPersianYearCalendarFor);
                        if (grpShiftInNewYear != OperationResultStatus.Succeeded)
                        {
                            standardFailedGroupCodes.Add(group.GroupCode);
                        }
                    }

                    // The working year moves forward after the loop even if some groups failed, so
                    // a later call for the same base year returns early at the check above.
                    branchConfig.CurrentWorkingYear = persianBaseYear + 1;
                    var newBranchConfig = paramFileComponent.UpdateBranchConfig(branchConfig);
                }
            }

            return standardFailedGroupCodes;
        }
    }
}
