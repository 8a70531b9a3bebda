/*
 * Rewrites an employee's group assignments over a date interval, and deletes single group records.
 * ChangeEmpGrpInInterval walks every day of the interval three times. The first pass finds where
 * the stored group changes, the second finds where it would change once the requested per-day
 * groups are applied, and the third compares the two. The comparison yields existing record ids
 * passed to CalculateEmpGroup and new records passed to GetEmployeeGroups. It also keeps the day
 * after the interval on its former group and applies all writes inside one transaction scope.
 * DeleteEmpGrp removes, logs and saves one record in its own scope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.Data;
using Dalnoro.Business.Shared.Cache;
using System.Transactions;
using Dalnoro.Common;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

#pragma warning disable 1591

namespace  Dalnoro.Business.Dalnoro.EntityComponents
{

    public partial class EmployeeComponent
    {
        public void ChangeEmpGrpInInterval(int employeeNumber, List<EmpGrpChangeData> changedData)
        {
            // A null or empty change list is a no-op, so nothing is read or written.
            if (changedData.IsCollectionNullOrEmpty())
                return;
            // The employee must exist in the cache; otherwise a ServerError naming the employee
            // number is thrown before any work.
            var empCacheData = GetEmployeeCaches(row => row.Emp_No == employeeNumber).FirstOrDefault();
            if (empCacheData == null)
            {
                throw CreateCustomException(OperationResultStatus.ServerError, ExceptionMessages.EmployeeNumberNotFoundInCacheMessage + employeeNumber);
            }
            // Sorting by day matters because the later LastOrDefault lookup picks the last entry
            // for a day. With duplicate days, the one later in the input wins, since OrderBy keeps
            // input order for ties.
            changedData = changedData.OrderBy(a => a.PersianDate).ToList();
            var start = changedData.Min(a => a.PersianDate);
            var end = changedData.Max(a => a.PersianDate);
            var minDate = start.PersianDate();
            var maxDate = end.PersianDate();
            // Key of the day after the interval, used at the end so that days past the last change
            // keep their previous group.
            var nextDayKey = maxDate.AddDays(1).PersianDayOfYear;
            var empGroupsList = new List<int>();
            empGroupsList.Add(employeeNumber);
            var empGroups = GetEmployeeGroupsInInterval(empGroupsList, start, end).OrderBy(a => a.Date).ToList();
            // The walk starts one day before the first change because each loop adds a day before
            // using it. The days visited are therefore exactly first through last, inclusive.
            var minDatePersian = minDate.AddDays(-1);
            var maxDatePersian = maxDate;
            var previousEmpGrp = -1;

            var DateChanges = new List<GroupAssignment>();
            var currentDate = minDatePersian;
            // Pass one records a GroupAssignment at each day where the stored group differs from
            // the day before. previousEmpGrp starts at -1, so the first day always gets an entry.
            while (currentDate.LatinDate != maxDatePersian.LatinDate)
            {
                currentDate = currentDate.AddDays(1);
                var dateKey = currentDate.PersianDayOfYear;
                // The group in force on a day is the latest stored record dated on or before it.
                // If none exists, the day has no group and the method fails.
                var dayGroup = empGroups.LastOrDefault(a => a.Date <= dateKey);
                if (dayGroup == null)
                {
                    throw CreateCustomException(OperationResultStatus.ServerError);
                }
                if (dayGroup.Grp_Code != previousEmpGrp)
                {
                    GroupAssignment empGrpData = new GroupAssignment()
                    {
                        EmpGrpCode = dayGroup.Grp_Code,
                        Value = dateKey
                    };
                    // A stored id is kept only when the record actually starts on this day. A
                    // group inherited from an earlier record carries no id, so it is never marked
                    // for recalculation.
                    if (dayGroup.Id > 0)
                    {
                        if (dayGroup.Date == dateKey)
                        {
                            empGrpData.EmpGrpId = dayGroup.Id;
                        }
                    }
                    DateChanges.Add(empGrpData);
                    previousEmpGrp = dayGroup.Grp_Code;
                }
            }

            previousEmpGrp = -1;
            var DateChangeData = new List<GroupAssignment>();
            currentDate = minDatePersian;
            while (currentDate.LatinDate != maxDatePersian.LatinDate)
            {
                currentDate = currentDate.AddDays(1);
                var dateKey = currentDate.PersianDayOfYear;
                // Pass two uses the requested group for a day if one exists, otherwise the stored
                // one. Run starts are recorded the same way as in pass one.
                var changeData = changedData.LastOrDefault(a => a.PersianDate == dateKey);
                short dayGrp;
                if (changeData != null)
                {
                    dayGrp = changeData.NewGrp;
                }
                else
                {
                    var currentDateGrp = empGroups.LastOrDefault(a => a.Date <= dateKey);
                    if (currentDateGrp == null)
                    {
                        throw CreateCustomException(OperationResultStatus.ServerError);
                    }
                    dayGrp = currentDateGrp.Grp_Code;
                }
                if (dayGrp != previousEmpGrp)
                {
                    GroupAssignment empGrpData = new GroupAssignment()
                    {
                        EmpGrpCode = dayGrp,
                        Value = dateKey
                    };
                    DateChangeData.Add(empGrpData);
                    previousEmpGrp = dayGrp;
                }
            }
            // Pass three compares run starts day by day. Example: days 1–5, group A before day 3,
            // stored B starting day 3 (id 7), requests day 3→A and day 4→C. Stored starts are 1:A
            // and 3:B(7); desired starts are 1:A, 4:C and 5:B. The result is id 7 marked, plus new
            // records C on day 4 and B on day 5.
            var empGrpToFix = new List<int>();
            var newEmpGroups = new List<EmpGrp>();
            currentDate = minDatePersian;
            while (currentDate.LatinDate != maxDatePersian.LatinDate)
            {
                currentDate = currentDate.AddDays(1);
                var dateKey = currentDate.PersianDayOfYear;
                var dateChange = DateChanges.FirstOrDefault(_ => _.Value == dateKey);
                var dateChangeData = DateChangeData.FirstOrDefault(_ => _.Value == dateKey);
                if (dateChange != null)
                {
                    // A stored run start that no longer begins a run has its record id marked.
                    if (dateChangeData == null)
                    {
                        if (dateChange.EmpGrpId.HasValue)
                            empGrpToFix.Add(dateChange.EmpGrpId.Value);
                    }
                    else
                    {
                        // When both begin a run but with different groups, a new record is created
                        // and the old id is marked. The same group on both sides needs nothing.
                        if (dateChangeData.EmpGrpCode != dateChange.EmpGrpCode)
                        {
                            EmpGrp newEmpGroup = new EmpGrp();
                            newEmpGroup.Date = dateChangeData.Value;
                            newEmpGroup.Entry_Time = (new PersianDateTime(DateTime.Now)).ToPersianDateTimeInt();
                            newEmpGroup.Emp_No = employeeNumber;
                            newEmpGroup.Grp_Code = dateChangeData.EmpGrpCode;
                            newEmpGroups.Add(newEmpGroup);
                            if (dateChange.EmpGrpId.HasValue)
                                empGrpToFix.Add(dateChange.EmpGrpId.Value);
                        }
                    }
                }
                else if (dateChangeData != null)
                {
                    EmpGrp newEmpGroup = new EmpGrp();
                    newEmpGroup.Date = dateChangeData.Value;
                    newEmpGroup.Entry_Time = (new PersianDateTime(DateTime.Now)).ToPersianDateTimeInt();
                    newEmpGroup.Emp_No = employeeNumber;
                    newEmpGroup.Grp_Code = dateChangeData.EmpGrpCode;
                    newEmpGroups.Add(newEmpGroup);
                }
            }
            
            var empGrpInCurrentDay = new List<int>();
            empGrpInCurrentDay.Add(employeeNumber);
            // If the day after the interval only inherits its group from an earlier record, a
            // record is added on that day with that group. Otherwise the last changed group would
            // carry forward. In the example, day 6 gets B.
            var currentDayEmpGrps = GetEmployeeGroupsInInterval(empGrpInCurrentDay, nextDayKey, nextDayKey).FirstOrDefault();
            if (currentDayEmpGrps != null)
            {
                if (currentDayEmpGrps.Date != nextDayKey)
                {
                    EmpGrp newEmpGroup = new EmpGrp();
                    newEmpGroup.Date = nextDayKey;
                    newEmpGroup.Entry_Time = (new PersianDateTime(DateTime.Now)).ToPersianDateTimeInt();
                    newEmpGroup.Emp_No = employeeNumber;
                    newEmpGroup.Grp_Code = currentDayEmpGrps.Grp_Code;
                    newEmpGroups.Add(newEmpGroup);
                }
            }

            // Marked ids are processed before new records are added, and Complete is reached only
            // when every call succeeds.
            var transaction = this.CreateTransactionScope();
            try
            {
                foreach (var empGrp in empGrpToFix)
                {
                    CalculateEmpGroup(empGrp);
                }
                
                foreach(var newGroup in newEmpGroups)
                {
                     GetEmployeeGroups(newGroup);
                }
                transaction.Complete();
            }
            finally
            {
                // Disposing without Complete leaves the scope's work uncommitted.
                if (transaction != null) transaction.Dispose();          
            }
        }

        /// <summary>
        /// ثبت گروه کاربر
        /// </summary>
        public List<EmpGrp> AddEmpGrp(EmpGrp entity)
        {
            return this.GetEmployeeGroups(entity);
        }

        /// <summary>
        /// حذف گروه کاربر
        /// </summary>
        public void DeleteEmpGrp(int id)
        {
            // Only records returned by FindAccessibleEmpGrp can be deleted; anything else yields
            // NotFound.
            var empGrpCurrent = this.FindAccessibleEmpGrp(id);
            if (empGrpCurrent == null)
                throw CreateCustomException(OperationResultStatus.NotFound);
            var empGrp = empGrpCurrent;

            var empGrpRepository = SafeGetEmpGrpRepository();
            var logManager = this.CreateLogChangeDataBusinessObject(this.CreateLogContext());

            var transaction = this.CreateTransactionScope();
            try
            {
                // The delete and its log entry are both queued before SaveAllChanges, so they are
                // saved together inside the same scope.
                empGrpRepository.Delete(empGrp);

                // Write all logs for delete by EmpGrp Current
                logManager.AddNewLog(empGrp, ChangeTypesForLog.Delete);

                // save changes
                empGrpRepository.SaveAllChanges(SaveOptions.DetectChangesBeforeSave);
                transaction.Complete();
            }
            finally
            {
                if (transaction != null)
                    transaction.Dispose();
            }
        }
    }

}
