/*
 * Recomputes the daily over records for a list of object IDs so that each row keeps only one kind
 * of deficit, either the general deficit or the shift-based deficit fields. SaveOvers fetches the
 * matching rows and raises one online-calculation event per row. It then builds SQL text for
 * updates, deletes and optional log inserts through the repositories into a single StringBuilder.
 * That combined script runs once at the end inside a transaction scope, so the per-row loop itself
 * writes nothing to the database.
 */
using System;
using System.Linq;
using System.Transactions;
using System.Collections.Generic;
using System.Text;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data.Repositories;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Business.Shared.Cache;
using System.Data.SqlClient;
using System.Data;
using Globals = Dalnoro.ServiceShared.Constants.Globals;
using Dalnoro.Business.Dalnoro.HelperAndUtilities;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewOversComponent : NewBaseComponent
    {
        #region Internal Methods

        //متد محاسبه خودکار و اصلاح اضافه کسر کاری و موجودی های روزانه
        internal int SaveOvers(List<int> objectIdList, OverDataTypeEnumeration overDataType, bool DoLog, bool IsFullLoad)
        {
            // A null or empty list returns 0 before any fetch, event or SQL work happens.
            if (CollectionHelper.IsCollectionNullOrEmpty(objectIdList))
                return 0;

            // The paging wrapper carries only an ObjectIDList filter, so the fetch returns the
            // over rows for exactly these IDs, with no further narrowing.
            var overFilterInfo = new PagingData<OverFilter, OverSortEnumeration>();
            var overFilterInfoWork = overFilterInfo;
            var overFilter = new OverFilter();
            overFilter.ObjectIDList = objectIdList;
            var overFilterWork = overFilter;
            overFilterInfo.AddFilter(overFilterWork);

            // The result is materialized once because it is enumerated twice, first for the events
            // and then for the SQL loop.
            var allOvers = this.FetchOvers(overFilterInfo).ToList();

            List<long> allEmployeeIdList = null;
            if (IsFullLoad)
            {
                allEmployeeIdList = allOvers.Select(s => s.EmployeeID).ToList();
                var employeeCacheList = EmployeeCache.GetCache(this.FiscalYear, this.DB, this.CurrentUser).GetCacheByEmployeeIDs(allEmployeeIdList);
            }

            // Every fetched row produces one event carrying its ID, employee and date, and these
            // are raised before any change is written.
            var events = allOvers.Select(s => new AutoCalcEventData() { OverId = s.ID, EmpId = s.EmployeeID, OverDate = s.OverDate }).ToList();
            OnlineCalculationService.Instance.OnOnlineCalculationEvent(events);

            // The timestamp is captured once, so every updated row and log entry in this call
            // carries the same modification time.
            var currentDate = DateTime.Now;
            // The StringBuilder collects the SQL text returned by the repository calls; it is
            // executed only after the loop.
            var sb = new StringBuilder();

            foreach (var overInfo in allOvers)
            {
                // A row whose data type matches neither case adds nothing to the script.
                switch (overDataType)
                {
                    case OverDataTypeEnumeration.GeneralDeficit:
                        {
                            // In general-deficit mode, a zero deficit means the row carries
                            // nothing to keep, so the row is deleted instead of updated.
                            if (overInfo.Deficit == 0)
                            {
                                sb.Append(oversRepository.Delete(new List<int>() { (int)overInfo.ID }));

                                if (DoLog == false)
                                    continue;

                                // When DoLog is set, the fetched row is logged with the Delete
                                // change type before moving on.
                                sb.Append(logOversRepository.Insert(overInfo, this.CurrentUser, ChangeTypesForLog.Delete));

                                continue;
                            }

                            // General mode keeps the row's Deficit and clears all four shift
                            // fields. This is the mirror of the shift case, which keeps the shift
                            // fields and zeroes Deficit.
                            NewOver newOverInfo = new NewOver();

                            newOverInfo.EmployeeID = overInfo.EmployeeID;
                            newOverInfo.ShiftDailyAbsence = null;
                            newOverInfo.ShiftTotalDeficit = null;
                            newOverInfo.ShiftEarlyLeave = null;
                            newOverInfo.ShiftHourlyAbsence = null;
                            newOverInfo.Deficit = overInfo.Deficit;
                            newOverInfo.ModifiedDateTime = currentDate;

                            NewOver updatedNewOverInfo = newOverInfo;
                            // UserId.Value throws InvalidOperationException if the current user
                            // has no ID, and that would abort the whole batch before any SQL runs.
                            updatedNewOverInfo.ModifierUserID = this.CurrentUser.UserId.Value;
                            sb.Append(oversRepository.Update(new List<NewOver>() { updatedNewOverInfo }));

                            if (DoLog == false)
                                continue;

                            // The log entry records the values written to the row, so its shift
                            // fields are null and it copies the deficit that was kept.
                            var newUpdatedLogInfo = new NewLogOver();
                            newUpdatedLogInfo.CreatorUserId = this.CurrentUser.UserId.Value;
                            newUpdatedLogInfo.ActionBuild = (int)this.CurrentUser.ApplicationKind.Value;
                            newUpdatedLogInfo.PersonID = this.CurrentUser.Person.PersonID;
                            newUpdatedLogInfo.ChangeType = (short)ChangeTypesForLog.Update;
                            newUpdatedLogInfo.CreatedDateTime = currentDate;
                            newUpdatedLogInfo.RunningIP = string.Empty;
                            newUpdatedLogInfo.OvmrEmployeeID = overInfo.EmployeeID;
                            newUpdatedLogInfo.ObjectID = overInfo.ID;
                            newUpdatedLogInfo.OvmrDay = overInfo.OverDate;
                            // YearC is the calendar year of OverDate after Convert.ToDateTime, for
                            // example 2023 for a date in March 2023.
                            newUpdatedLogInfo.YearC = Convert.ToDateTime(overInfo.OverDate).Year;
                            newUpdatedLogInfo.OvmrShiftDailyAbsence = null;
                            newUpdatedLogInfo.OvmrShiftTotalDeficit = null;
                            newUpdatedLogInfo.OvmrShiftEarlyLeave = null;
                            newUpdatedLogInfo.OvmrShiftHourlyAbsence = null;
                            newUpdatedLogInfo.IsModifiedByDeficitSystem = overInfo.ModifiedByDeficitSystem;
                            newUpdatedLogInfo.OvmrDeficit = overInfo.Deficit;

                            sb.Append(logOversRepository.Insert(newUpdatedLogInfo));

                            break;
                        }

                    case OverDataTypeEnumeration.ShiftDeficit:
                        {
                            // The first non-null shift value is taken in this order: total
                            // deficit, early leave, hourly absence, daily absence. For example,
                            // total null and early leave 30 gives 30. Only its nullness is used
                            // below.
                            int? shiftDeficit = overInfo.ShiftTotalDeficit;
                            if (shiftDeficit == null)
                                shiftDeficit = overInfo.ShiftEarlyLeave;
                            if (shiftDeficit == null)
                                shiftDeficit = overInfo.ShiftHourlyAbsence;
                            if (shiftDeficit == null)
                                shiftDeficit = overInfo.ShiftDailyAbsence;

                            // When all four shift fields are null, there is no shift deficit to
                            // keep, so the row is deleted.
                            if (shiftDeficit == null)
                            {
                                sb.Append(oversRepository.Delete(new List<int>() { (int)overInfo.ID }));

                                if (DoLog == false)
                                    continue;

                                sb.Append(logOversRepository.Insert(overInfo, this.CurrentUser, ChangeTypesForLog.Update));

                                continue;
                            }

                            // The four shift fields are copied unchanged and Deficit is forced to
                            // 0.
                            NewOver newOverInfo = new NewOver();

                            newOverInfo.EmployeeID = overInfo.EmployeeID;
                            newOverInfo.ShiftDailyAbsence = overInfo.ShiftDailyAbsence;
                            newOverInfo.ShiftTotalDeficit = overInfo.ShiftTotalDeficit;
                            newOverInfo.ShiftEarlyLeave = overInfo.ShiftEarlyLeave;
                            newOverInfo.ShiftHourlyAbsence = overInfo.ShiftHourlyAbsence;
                            newOverInfo.Deficit = 0;
                            newOverInfo.ModifiedDateTime = currentDate;

                            NewOver updatedNewOverInfo = newOverInfo;
                            updatedNewOverInfo.ModifierUserID = this.CurrentUser.UserId.Value;
                            sb.Append(oversRepository.Update(new List<NewOver>() { updatedNewOverInfo }));

                            if (DoLog == false)
                                continue;

                            // This log mirrors the written row: the original shift values with
                            // OvmrDeficit set to 0.
                            var newUpdatedLogInfo = new NewLogOver();
                            newUpdatedLogInfo.CreatorUserId = this.CurrentUser.UserId.Value;
                            newUpdatedLogInfo.ActionBuild = (int)this.CurrentUser.ApplicationKind.Value;
                            newUpdatedLogInfo.PersonID = this.CurrentUser.Person.PersonID;
                            newUpdatedLogInfo.ChangeType = (short)ChangeTypesForLog.Update;
                            newUpdatedLogInfo.CreatedDateTime = currentDate;
                            newUpdatedLogInfo.RunningIP = string.Empty;
                            newUpdatedLogInfo.OvmrEmployeeID = overInfo.EmployeeID;
                            newUpdatedLogInfo.ObjectID = overInfo.ID;
                            newUpdatedLogInfo.OvmrDay = overInfo.OverDate;
                            newUpdatedLogInfo.YearC = Convert.ToDateTime(overInfo.OverDate).Year;
                            newUpdatedLogInfo.OvmrShiftDailyAbsence = overInfo.ShiftDailyAbsence;
                            newUpdatedLogInfo.OvmrShiftTotalDeficit = overInfo.ShiftTotalDeficit;
                            newUpdatedLogInfo.OvmrShiftEarlyLeave = overInfo.ShiftEarlyLeave;
                            newUpdatedLogInfo.OvmrShiftHourlyAbsence = overInfo.ShiftHourlyAbsence;
                            newUpdatedLogInfo.IsModifiedByDeficitSystem = overInfo.ModifiedByDeficitSystem;
                            newUpdatedLogInfo.OvmrDeficit = 0;

                            sb.Append(logOversRepository.Insert(newUpdatedLogInfo));
                            break;
                        }
                }
            }

            // When every row fell through the switch or the list fetched nothing, the script is
            // empty and no connection is opened.
            string logContent = sb.ToString();
            if (CustomFunctions.HasData(logContent))
            {
                // A Required scope joins any ambient transaction or starts a new one. If
                // ExecuteSQL throws, Complete is skipped and disposal rolls back every statement
                // in the batch together.
                using (var transactionScope = new TransactionScope(TransactionScopeOption.Required))
                {
                    Globals.ExecuteSQL(DB.GetConnectionString(), logContent);
                    transactionScope.Complete();
                }
            }

            // The count is the number of IDs passed in, not the number of rows found or changed.
            // For example, 5 IDs that match 3 rows still return 5.
            return objectIdList.Count();
        }

        #endregion
    }
}
