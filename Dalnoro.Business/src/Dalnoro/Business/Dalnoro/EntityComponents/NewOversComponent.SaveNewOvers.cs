/*
 * Saves a batch of overtime durations for employees. Each entry is validated and de-duplicated by
 * employee and date-time, then matched against stored records to choose an insert, a delete or an
 * update. For each choice the code appends that SQL and matching log-table SQL to one string, and
 * runs the string once per group. With syncalc true, a group holds all entries of one employee;
 * otherwise each entry is its own group. Entries that fail validation or execution get a result
 * carrying a status, and entries whose group was written are queued for background recalculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data.Repositories;
using System.Data.Entity.Core.Objects;
using System.Transactions;
using System.Data.Entity;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ExternalResouces;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// کلاسی برای مدیریت اضافه کار
    /// </summary>
    public partial class NewOversComponent : NewBaseComponent
    {
        #region Dalnoro
        /// <summary>
        /// The returned list holds results only for entries that were rejected or whose group
        /// failed to execute. Written entries produce no result, and an input the helper reports as
        /// null or empty returns an empty list at once.
        /// </summary>
        internal List<NewOverSaveResult> SaveNewOvers(List<NewOver> NewOversList, bool syncalc, string RootPlusNodePath)
        {
            List<NewOverSaveResult> result = new List<NewOverSaveResult>();
            if (CollectionHelper.IsCollectionNullOrEmpty(NewOversList))
                return result;


            var EmployeeCacheHash = new EmployeeCacheRepository(_service_user_token, _context, _client).get(
                   NewOversList.Select(emp => emp.EmployeeId).Distinct().ToList());

            // Keyed by employee id and over date-time through percentFormat, this holds the first
            // valid entry for each key. A later entry with the same key is rejected as
            // DuplicateRecord and never reaches the database.
            var dicDuplicatedOvers = new Dictionary<string, NewOver>();

            foreach (var o in NewOversList)
            {
                bool isValid = true;
                DalnoroDefinitions.OperationResultStatus durationSaveStatus = DalnoroDefinitions.OperationResultStatus.ZeroError;

                // For example, two entries for employee 5 at the same date-time give the same key:
                // the first is stored and the second is reported as a duplicate.
                string key = string.Format(percentFormat, o.EmployeeId, o.OverDateTime);

                if (dicDuplicatedOvers.ContainsKey(key))
                {
                    isValid = false;
                    durationSaveStatus = DalnoroDefinitions.OperationResultStatus.DuplicateRecord;
                }

                // Validation runs even for duplicates, so when both checks fail the first
                // validation status replaces DuplicateRecord in the result.
                var durationStatus = ValidateNewOver(o);
                if (durationStatus.Any())
                {
                    isValid = false;
                    durationSaveStatus = durationStatus.FirstOrDefault();
                }
                if (isValid)
                    dicDuplicatedOvers.Add(key, o);

                else
                    result.Add(BuildSaveResult(o, durationSaveStatus));
            }

            // Stored records for the accepted entries; each incoming entry is matched to one of
            // them by PersonnelNoLogId.
            var duplicatedOversList = oversRepository.GetExistingOvers(dicDuplicatedOvers.Values.ToList());

            // The accepted entries are copied out before the dictionary is cleared, and this copy
            // drives all the grouping below.
            var deleteOverets = dicDuplicatedOvers.Values.ToList();
            dicDuplicatedOvers.Clear();

            string rootMonthCenterSyncCalc = GeneralMethods.GetRootPath(RootPlusNodePath);
            string rootUserGroupSyncCalc = GeneralMethods.GetRootPath(RootPlusNodePath);

            // One timestamp and one Shamsi date integer are taken for the whole call, so every row
            // and log written here carries the same change time and creation date.
            var lockingDateTime = DateTimeHelper.GetCurrentDateTime();

            var pCurrentDate = DateTimeHelper.GetCurrentShamsiDate();
            int lockCurrentDate = pCurrentDate.ToShortDateInt;
            var ovs = new List<NewOver[]>();

            // Example: entries A1 and A2 for employee 1 and B1 for employee 2 give groups [A1, A2]
            // and [B1] when syncalc is true, and [A1], [A2], [B1] when it is false.
            if (syncalc == true)
            {
                foreach (long employeeId in deleteOverets.Select(ov => ov.EmployeeId).Distinct().ToList())
                {
                    ovs.Add(deleteOverets.Where(ov => ov.EmployeeId == employeeId).ToArray());
                }
            }
            else
            {
                foreach (NewOver o in deleteOverets)
                    ovs.Add(new NewOver[] { o });
            }

            var logs = new StringBuilder();
            var savedOvers = new List<NewOver>();

            foreach (NewOver[] myovs in ovs)
            {
                // The builder is cleared per group, so each execution holds only that group's
                // statements and a failure affects only that group.
                logs.Clear();

                for (int x = 0; x < myovs.Length; x++)
                {
                    NewOver myOver = duplicatedOversList.FirstOrDefault(ov => ov.PersonnelNoLogId == myovs[x].PersonnelNoLogId);


                    // With no stored record, a row and an Insert log are built only for a positive
                    // duration; a zero or negative duration adds no SQL.
                    if (myOver == null)
                    {
                        if (myovs[x].Duration > 0)
                        {
                            NewOver tOver = new NewOver();
                            tOver.EmployeeId = myovs[x].EmployeeId;
                            tOver.OverDateTime = myovs[x].OverDateTime;
                            tOver.OverDate = Convert.ToDateTime(myovs[x].OverDateTime).Date;
                            tOver.SHour = null;
                            tOver.SMinute = null;
                            tOver.EHour = null;
                            tOver.EMinute = null;
                            tOver.CreationDate = lockCurrentDate;
                            tOver.CreatorUserId = _client.UserId.GetValueOrDefault();
                            tOver.ChangeDateTime = lockingDateTime;
                            tOver.Duration = myovs[x].Duration;

                            // The new row takes its date from the date part of OverDateTime and
                            // leaves all hour and minute fields null.
                            logs.Append(oversRepository.BuidNewOverForLog(new List<NewOver>() { tOver }));

                            NewLogOver log = new NewLogOver();

                            log.CreatorUserId = _client.UserId.GetValueOrDefault();
                            log.AgentKind = (int)_client.Application.GetValueOrDefault();
                            log.AgentName = Convert.ToString(_client.UserName);


                            log.ChangeTypeCode = (short)DalnoroDefinitions.ChangeTypesForLog.Insert;
                            log.LogDateTime = lockingDateTime;
                            log.NodePath = rootMonthCenterSyncCalc;


                            log.PersonnelNoLogId = myovs[x].PersonnelNoLogId;
                            log.EmployeeId = myovs[x].EmployeeId;
                            log.OverDateTime = myovs[x].OverDateTime;
                            log.OverDate = Convert.ToDateTime(myovs[x].OverDateTime).Date;
                            log.SHour = null;
                            log.SMinute = null;
                            log.EHour = null;
                            log.EMinute = null;
                            log.CreationDate = lockCurrentDate;
                            log.Duration = myovs[x].Duration;
                            logs.Append(logOversRepository.BuildInsertLogQuery(log));
                        }
                    }

                    else if (!myOver.SMinute.HasValue && !myOver.EHour.HasValue && !myOver.EMinute.HasValue && !myOver.SHour.HasValue
                             && myovs[x].Duration == 0)
                    {
                        logs.Append(oversRepository.BuildDeleteQuery(new List<int>() { myOver.PersonnelNoLogId }));
                        logs.Append(logOversRepository.GetDeleteQueryFromDto(myOver, _client, DalnoroDefinitions.ChangeTypesForLog.Delete));
                    }

                    else
                    {
                        // The update keeps the stored start and end times and replaces only the
                        // duration, change time and user.
                        NewOver editOver = new NewOver();
                        editOver.PersonnelNoLogId = myOver.PersonnelNoLogId;
                        editOver.SHour = myOver.SHour;
                        editOver.SMinute = myOver.SMinute;
                        editOver.EHour = myOver.EHour;
                        editOver.EMinute = myOver.EMinute;
                        editOver.Duration = myovs[x].Duration;
                        editOver.ChangeDateTime = lockingDateTime;
                        editOver.CreatorUserId = _client.UserId.GetValueOrDefault();
                        logs.Append(oversRepository.BuildUpdateQuery(new List<NewOver>() { editOver }));

                        // The Update log copies the stored record's identity, times and creation
                        // date, but records the new duration.
                        NewLogOver editLog = new NewLogOver();

                        editLog.CreatorUserId = _client.UserId.GetValueOrDefault();
                        editLog.AgentKind = (int)_client.Application.GetValueOrDefault();
                        editLog.AgentName = Convert.ToString(_client.UserName);

                        editLog.ChangeTypeCode = (short)DalnoroDefinitions.ChangeTypesForLog.Update;
                        editLog.LogDateTime = lockingDateTime;
                        editLog.NodePath = rootUserGroupSyncCalc;

                        editLog.PersonnelNoLogId = myOver.PersonnelNoLogId;
                        editLog.EmployeeId = myOver.EmployeeId;
                        editLog.OverDateTime = myOver.OverDateTime;
                        editLog.OverDate = Convert.ToDateTime(myOver.OverDateTime).Date;
                        editLog.SHour = myOver.SHour;
                        editLog.SMinute = myOver.SMinute;
                        editLog.EHour = myOver.EHour;
                        editLog.EMinute = myOver.EMinute;
                        editLog.CreationDate = myOver.CreationDate;
                        editLog.Duration = myovs[x].Duration;
                        logs.Append(logOversRepository.BuildUpdateLogQuery(editLog));
                    }


                }

                try
                {
                    // An empty string means the group produced no SQL. Such entries are neither
                    // executed nor added to savedOvers, so they are not recalculated.
                    string yyy = logs.ToString();
                    if (!string.IsNullOrEmpty(yyy))
                    {
                        // All statements of the group run as one command, and on success every
                        // entry of the group counts as saved.
                        _context.OversRepository.ExecuteSqlCommand(yyy);
                        savedOvers.AddRange(myovs);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is mapped to a single status, and each entry of the failed
                    // group is reported with that same status.
                    DalnoroDefinitions.OperationResultStatus _Status = GetStatusFromException(ex);

                    foreach (NewOver o in myovs)
                        result.Add(BuildSaveResult(o, _Status));
                }
            }


            // Only entries whose group was written successfully are queued for recalculation. The organization
            // comes from the current user's properties.
            new BackgroundContinuousTask().execAutoCalcEventsAsync(savedOvers.Select(g => new AutoCalcEventData() { EmployeeId = g.EmployeeId, OverDateTime = g.OverDateTime, CreatorOrganization = (int)this.GetUserProperty(Properties.Organization) })
            .ToList());
            // Entries that were skipped, such as new entries with a zero duration, appear neither
            // here nor in the recalculation queue.
            return result;
        }
       
        #endregion
    }
}
