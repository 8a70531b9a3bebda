/*
 * Rewrites one employee's group assignments over a date range. ChangeEmpGrpInInterval steps
 * through the range day by day to build two timelines, one from the stored assignments and one
 * with the requested changes laid over them. It reduces each timeline to the days where the group
 * changes, then compares those boundaries to choose which stored rows to delete and which
 * open-ended rows to add. It also re-adds the group in force on the day after the range, then
 * applies all deletions before any additions inside one transaction. AddEmpGrp saves a single
 * assignment through the same save call.
 */
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        public void ChangeEmpGrpInInterval(long employeeNumber, List<NewEmpGrpChangeData> changedData)
        {
            // Null or empty input is a no-op, so nothing is read or written.
            if (changedData == null || changedData.Count() == 0)
                return;

            // This row is only checked for null, which confirms that the employee is visible
            // through the current user's cache.
            var employeeGroupsList = ListCurrentUserEmployeeCaches(row => row.Emp_No == employeeNumber).FirstOrDefault();

            if (employeeGroupsList == null)
                throw new InputParameterValidationException(OperationResultStatus.ValidationError, BusinessResource.ZeroEmployeeGroupsWithEmpNo + employeeNumber);

            // The sort matters later: where entries overlap, LastOrDefault picks the one that
            // starts latest.
            changedData = changedData.OrderBy(fa => fa.FromDate).ToList();
            int intervalMinimumDate = changedData.Min(fa => fa.FromDate);
            // An entry without a ToDate counts as its FromDate only. For entries starting on days
            // 10 and 12, the second ending on day 14, the range is 10 to 14 and
            // intervalMaximumDate is day 15.
            int intervalMaximumDateOrigin = changedData.Max(fa => fa.ToDate ?? fa.FromDate);
            var minimumDate = intervalMinimumDate.ToPersianDateTime();
            var maximumDate = intervalMaximumDateOrigin.ToPersianDateTime();
            var endDate = maximumDate.AddDays(1);
            var intervalMaximumDate = endDate.ToShortDateInt();

            List<long> empArray = new List<long>();
            empArray.Add(employeeNumber);
            var oldEmpGroupsList = GetEmployeeGroupsInInterval(empArray, intervalMinimumDate, intervalMaximumDateOrigin)
                .OrderBy(fa => fa.FromDate).ToList();

            List<long> changedEmpArray = new List<long>();
            changedEmpArray.Add(employeeNumber);
            // This is the stored row in force on the day just after the range; it keeps that day's
            // group unchanged once the new open-ended rows are written.
            var afterIntervalRow = GetEmployeeGroupsInInterval(changedEmpArray, intervalMaximumDate, intervalMaximumDate)
                .OrderBy(fa => fa.FromDate).LastOrDefault();

            int oldEmpGroupsValue = -1;
            var oldToDataList = new List<GroupChangeItem>();

            // Every day in the range must be covered by a stored row, or a validation exception is
            // thrown. The -1 start value makes the first day always open a segment, as long as no
            // group equals -1.
            for (var eachDate = minimumDate; eachDate <= maximumDate; eachDate = eachDate.AddDays(1))
            {
                var currentDate = eachDate.ToShortDateInt();

                var lastEmpGrpRow = oldEmpGroupsList
                    .LastOrDefault(fa => fa.FromDate <= currentDate && (fa.ToDate == null || fa.ToDate >= currentDate));

                if (lastEmpGrpRow == null)
                    throw new InputParameterValidationException(OperationResultStatus.ValidationError);

                if (lastEmpGrpRow.EmpGrp != oldEmpGroupsValue)
                {
                    var irLogData = new GroupChangeItem { EmpGrp = lastEmpGrpRow.EmpGrp, FromDate = currentDate };

                    // A segment only takes the Id of a stored row that begins on that very day. A
                    // boundary inside a row that started earlier has no record of its own to
                    // delete.
                    if (lastEmpGrpRow.Id > 0)
                    {
                        if (lastEmpGrpRow.FromDate == currentDate)
                        {
                            irLogData.Id = lastEmpGrpRow.Id;
                        }
                    }

                    oldToDataList.Add(irLogData);
                    oldEmpGroupsValue = lastEmpGrpRow.EmpGrp;
                }
            }

            oldEmpGroupsValue = -1;
            var newToDataList = new List<GroupChangeItem>();

            for (var eachDate = minimumDate; eachDate <= maximumDate; eachDate = eachDate.AddDays(1))
            {
                var currentDate = eachDate.ToShortDateInt();

                // A requested group overrides the stored one, and on days with no request the
                // stored group carries through.
                var lastReportData = changedData.LastOrDefault(fa => currentDate >= fa.FromDate && currentDate <= (fa.ToDate ?? fa.FromDate));

                short empGroupId;
                if (lastReportData == null)
                {
                    var lastEmpGrpRow = oldEmpGroupsList
                        .LastOrDefault(fa => fa.FromDate <= currentDate && (fa.ToDate == null || fa.ToDate >= currentDate));

                    if (lastEmpGrpRow == null)
                        throw new InputParameterValidationException(OperationResultStatus.ValidationError);

                    empGroupId = lastEmpGrpRow.EmpGrp;
                }
                else
                {
                    empGroupId = lastReportData.EmpGrp;
                }

                if (empGroupId != oldEmpGroupsValue)
                {
                    var irLogData = new GroupChangeItem { EmpGrp = empGroupId, FromDate = currentDate };
                    newToDataList.Add(irLogData);
                    oldEmpGroupsValue = empGroupId;
                }
            }

            var deletedEmpGrpIds = new List<int>();
            var addedEmpGrps = new List<NewEmpGrp>();

            // Boundaries are matched by date. If both timelines share a boundary with the same
            // group, nothing is written.
            for (var eachDate = minimumDate; eachDate <= maximumDate; eachDate = eachDate.AddDays(1))
            {
                var currentDate = eachDate.ToShortDateInt();

                var oldItem = oldToDataList.FirstOrDefault(fa => fa.FromDate == currentDate);
                var newItem = newToDataList.FirstOrDefault(fa => fa.FromDate == currentDate);

                if (oldItem != null)
                {
                    // The old boundary is gone from the new timeline, so its record is replaced by one
                    // carrying the group of the previous segment through these days.
                    if (newItem == null)
                    {
                        if (oldItem.Id.HasValue)
                        {
                            deletedEmpGrpIds.Add(oldItem.Id.Value);
                            // The first day opens a segment in both lists, so an earlier new
                            // segment always exists for Last here.
                            addedEmpGrps.Add(new NewEmpGrp
                            {
                                FromDate = currentDate,
                                ToDate = BusinessDatesValues.NullEndDate,
                                Emp_No = employeeNumber,
                                EmpGrp = newToDataList.Last(fa => fa.FromDate < currentDate).EmpGrp
                            });
                        }
                    }
                    else if (newItem.EmpGrp != oldItem.EmpGrp)
                    {
                        // The boundary is kept but its group changes, so the new row is added and
                        // any stored row starting that day is removed.
                        addedEmpGrps.Add(new NewEmpGrp
                        {
                            FromDate = newItem.FromDate,
                            ToDate = BusinessDatesValues.NullEndDate,
                            Emp_No = employeeNumber,
                            EmpGrp = newItem.EmpGrp
                        });

                        if (oldItem.Id.HasValue)
                            deletedEmpGrpIds.Add(oldItem.Id.Value);
                    }
                }
                else if (newItem != null)
                {
                    // A boundary that appears only in the new timeline, and so only needs an added
                    // row.
                    addedEmpGrps.Add(new NewEmpGrp
                    {
                        FromDate = newItem.FromDate,
                        ToDate = BusinessDatesValues.NullEndDate,
                        Emp_No = employeeNumber,
                        EmpGrp = newItem.EmpGrp
                    });
                }
            }

            if (afterIntervalRow != null)
            {
                // Example: an employee has been in group 5 since before the range, and days 10 to
                // 14 are set to group 8. Only a group-8 row from day 10 is added, so this adds a
                // group-5 row from day 15. No row is added when a stored row already starts on day
                // 15.
                if (afterIntervalRow.FromDate != intervalMaximumDate)
                {
                    addedEmpGrps.Add(new NewEmpGrp
                    {
                        FromDate = intervalMaximumDate,
                        ToDate = BusinessDatesValues.NullEndDate,
                        Emp_No = employeeNumber,
                        EmpGrp = afterIntervalRow.EmpGrp
                    });
                }
            }

            // The whole batch is applied in one TransactionScope, which completes only after every
            // delete and save has run. If an exception is thrown first, the enlisted work is
            // rolled back.
            using (var transaction = new TransactionScope())
            {
                foreach (var deletedEmpGrpId in deletedEmpGrpIds)
                {
                    DeleteEmpGrp(deletedEmpGrpId);
                }

                foreach (var eachEmpGrp in addedEmpGrps)
                {
                    SaveEmployeeGroupAssignments(eachEmpGrp, false, false);
                }

                transaction.Complete();
            }
        }

        /// <summary>
        /// This passes the entity straight to the save call with both flags false and returns the
        /// list that the call gives back.
        /// </summary>
        public List<NewEmpGrp> AddEmpGrp(NewEmpGrp entity)
        {
            return SaveEmployeeGroupAssignments(entity, false, false);
        }
    }
}
