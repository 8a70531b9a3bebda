/*
 * Reads group cycle programs through the group repository, either by branch codes or by a
 * caller-built paging filter, and validates a group's cycle program. Validation first checks that
 * the branch exists in the cached branch list and that the length, start date and cycle id are
 * set. It then rejects a start date in the past and a cycle id that is not a defined PTatType.
 * Next it reads the per-day shift values through the properties named Sh1 upward and requires
 * every day to have a value. Holiday codes are dropped, and the remaining distinct codes are
 * looked up through the shift component; any code not found fails the check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MD.PersianDateTime;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Data.Repositories;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts;
using Dalnoro.ServiceShared;
using System.Linq.Expressions;
using System.Data.SqlClient;
using Dalnoro.CustomRoutine;
using Dalnoro.Business.Shared;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewGroupComponent : NewBaseComponent
    { 
        internal List<NewGroupCycleProgram> GetGroupCycles(List<short> branchCodes)
        {
            // A null or empty branch list returns an empty list without calling the repository, so
            // there is no unfiltered query.
            if (branchCodes.IsCollectionNullOrEmpty())
                return new List<NewGroupCycleProgram>();
            var filter = new PagingData<GroupFilter, GroupSortEnumeration>();
            var inner = new GroupFilter();
            inner.BranchCodes = branchCodes;
            filter.Filter = inner;
            return groupRepository.GetGroups(filter);
        }
        /// <summary>
        /// Passes the caller's filter, paging and sorting to the repository unchanged.
        /// </summary>
        internal List<NewGroupCycleProgram> GetGroupCycles(PagingData<GroupFilter, GroupSortEnumeration> pagingData)
        { 
            return groupRepository.GetGroups(pagingData);
        }


        /// <summary>
        /// Returns normally only if every check passes; each failure throws
        /// InputParameterValidationException at the first failing check.
        /// </summary>
        private void ApplyCycleProgram(NewGroupCycleProgram Group)
        {
            if (Group == null)
                throw new InputParameterValidationException(OperationResultStatus.GeneralObjectIsNull); 

            NewBranchComponent newcomponent = new NewBranchComponent(this.CurrentUser, this.CurrentCompany);
            var branch = newcomponent.FindCachedBranches(row => row.BranchCode == Group.BranchCode).FirstOrDefault();

            if (branch == null)
                throw new InputParameterValidationException(OperationResultStatus.ShiftPlanHasBeenRegistered, Messages.InvalidBranchCode + Group.BranchCode);

            // The length must be checked here because the loop below reads one property per day up
            // to this length.
            if (Group.CycleProgramLength == null || Group.CycleProgramLength <= 0)
                throw new InputParameterValidationException(OperationResultStatus.GroupStatusP_DaysIsNotValid);

            if (Group.StartDate == null)
                throw new InputParameterValidationException(OperationResultStatus.GroupStatusP_SDateIsNotValid);

            if (Group.CycleID == null)
                throw new InputParameterValidationException(OperationResultStatus.GroupStatusP_TatIsNotValid);

            PersianDateTime pdt = PersianDateTime.Parse(Group.StartDate.Value);
            // Dates are compared as whole-day integers, so a start date of today passes and only
            // earlier days fail.
            if (pdt.ToShortDateInt() < PersianDateTime.Now.ToShortDateInt())
                throw new InputParameterValidationException(OperationResultStatus.WrongCycleStartDate);

            if (!Enum.IsDefined(typeof(PTatType), Group.CycleID.Value))
                throw new InputParameterValidationException(OperationResultStatus.GroupStatusP_TatIsNotValid);

            List<short?> shifts = new List<short?>();

            // For example, a length of 3 reads Sh1, Sh2 and Sh3; a property that does not exist
            // adds null, so the next check rejects it like an unset day.
            for (int i = 1; i <= (Group.CycleProgramLength ?? 0); i++)
            {
                PropertyInfo shiftProperty = typeof(NewGroupCycleProgram).GetProperty("Sh" + i);
                shifts.Add((short?)(shiftProperty == null ? null : shiftProperty.GetValue(Group)));
            }
             
            if (shifts.Any(row => row == null))
                throw new InputParameterValidationException(OperationResultStatus.GroupStatusCycleProgramAllDaysInCycleProgramMustHaveValue);

            List<short> validShiftIds = new List<short>();
            validShiftIds.AddRange(Enum.GetValues(typeof(HolidayStatusCycleEnum)).Cast<short>());

            // Holiday codes need no shift lookup and are removed. The null check above guarantees
            // that Value is safe here.
            shifts.RemoveAll(row => validShiftIds.Contains(row.Value));

            // Duplicates are removed so each code is queried and reported once; for example, [5,
            // 5, 7] becomes [5, 7].
            shifts = shifts.Distinct().ToList();
            NewShiftComponent component = new NewShiftComponent(CurrentUser, CurrentCompany);
            PagingData<ShiftFilter, ShiftSortEnumeration> pagingData = new PagingData<ShiftFilter, ShiftSortEnumeration>();
            ShiftFilter filter = new ShiftFilter();
            filter.ShiftCodes = (shifts.Where(row => row != null).Select(s => s.GetValueOrDefault()).ToList());
            pagingData.Filter = filter;

            List<NewShiftStandardFormat> tlist = component.GetShiftList(pagingData);
            
            List<short> tlistCodes = new List<short>();
            
            foreach (var t in tlist)
                tlistCodes.Add(t.ShiftCode);

            List<short> invalidShifts = new List<short>();

            // Collects every code the shift lookup did not return, so the exception can list them
            // all, comma-separated.
            foreach (short? shift in shifts)
                if (tlistCodes.All(code => code != shift))
                    invalidShifts.Add(shift.Value);
 
            if (invalidShifts.Count > 0)
                throw new InputParameterValidationException(OperationResultStatus.ShiftPlanHasBeenRegistered, Messages.InvalidBranchCode + string.Join(",", invalidShifts));

        }
    }
}
