/*
 * Saves a batch of Over records that come from a named file and returns one OverSaveResult per row
 * that ends up in a result. Rows are first screened for duplicate employee/date keys and
 * validation errors, and rejected rows get their result at once. The remaining rows are matched
 * against existing rows fetched by those keys and turned into raw SQL text: an insert plus insert
 * log for new rows, or an update plus update log for existing ones. That text is run one group at
 * a time on a connection opened once for the whole loop. The employee/date pairs of successful
 * rows are then published to AutoCalcEventPublisher.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Text;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class OversComponent : BaseComponent
    {
        internal List<OverSaveResult> SaveOvers(List<Over> entity, bool updateOverCounts,
            string fileName)
        {
            // Rejected rows are added here during screening, so they come before all saved rows in
            // the returned list.
            var result = new List<OverSaveResult>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entity))
            {
                return result;
            }
            // The distinct employee ids of the batch are passed to GetEmployeeCache before any row
            // is validated, and the component is disposed right after.
            using (var employeeComponent = new EmployeeComponent(Database, SharedParameter))
            {
                employeeComponent.GetEmployeeCache(entity.Select(p => p.EmployeeId)
                    .Distinct()
                    .ToList<int>());
            }
            // Keyed by the formatted employee/date string, so at most one row per employee and
            // date goes on to be saved.
            var aggregatedResultsDictionary = new Dictionary<string, Over>();
            foreach (var originalEntity in entity)
            {
                var operationSucceeded = true;
                var status = OperationResultStatus.Success;

                var overNum = string.Format(PercentFormat, originalEntity.EmployeeId, originalEntity.Date);
                // The first row with a given key wins, and later rows with the same key are marked
                // Duplicate.
                if (aggregatedResultsDictionary.ContainsKey(overNum))
                {
                    operationSucceeded = false;
                    status = OperationResultStatus.Duplicate;
                }
                // Validation still runs for duplicates. If a duplicate row also fails validation,
                // its status becomes the first validation error rather than Duplicate.
                var validationErrors = ValidateOver(originalEntity);
                if (CollectionHelper.IsCollectionNotNullOrEmpty(validationErrors))
                {
                    operationSucceeded = false;
                    status = validationErrors.FirstOrDefault();
                }
                if (operationSucceeded)
                {
                    aggregatedResultsDictionary.Add(overNum, originalEntity);
                }
                else
                {
                    result.Add(BuildSaveResult(originalEntity, status));
                }
            }
            // All accepted keys are joined with commas into one lookup, so existing rows are
            // fetched in a single call instead of one call per row.
            var existingOvers = new OverRepository(Database, SharedParameter)
                .GetOversByKeys(string.Join(",", aggregatedResultsDictionary.Keys));

            var overToBeSaved = aggregatedResultsDictionary.Values.ToList();
            aggregatedResultsDictionary.Clear();
            var insertFileName = Path.GetFileName(fileName);
            var updateFileName = Path.GetFileName(fileName);
            // These timestamps are taken once, so every inserted row, update and log entry in this
            // call carries the same register and log times.
            var currentGeorgianDateTime = DateTime.Now;
            var currentPersianDateTime = PersianDateTime.Now;
            var currentPersianDate = DateTimeHelper.PersianDateTodayToInt(ref currentPersianDateTime);
            var auditSources = new List<Over[]>();
            // Grouping decides how much fails together. For example, accepted rows for employees
            // 5, 5 and 7 form two groups, [5,5] and [7], when updateOverCounts is true, and three
            // single-row groups otherwise.
            if (updateOverCounts)
            {
                var employeeIds = overToBeSaved.Select(p => p.EmployeeId)
                    .Distinct()
                    .ToList();
                auditSources.AddRange(employeeIds
                    .Select(id => overToBeSaved.Where(p => p.EmployeeId == id).ToArray()));
            }
            else
            {
                auditSources.AddRange(overToBeSaved.Select(p => new[] { p }));
            }

            var currentUserId = GetCurrentUserId();
            var auditInfo = new StringBuilder();
            // The connection is opened explicitly so that each group's ExecuteSqlCommand below
            // reuses it, and it is closed only after every group has run.
            DbContext.Database.Connection.Open();
            foreach (var overs in auditSources)
            {
                // The builder is shared across groups, so it must be cleared before each group's
                // SQL is collected.
                auditInfo.Clear();
                for (var index = 0; index < overs.Length; index++)
                {
                    var synOver = overs[index];
                    // Existing rows are matched by EmployeeId and Date with a linear search over
                    // the fetched list.
                    var originalOver = existingOvers.FirstOrDefault(p =>
                        p.EmployeeId == synOver.EmployeeId &&
                        p.Date == synOver.Date);
                    if (originalOver == null)
                    {
                        // A new row is inserted only when it has at least one minute. A row with
                        // zero or negative minutes and no existing match adds no SQL, yet it is
                        // still reported as Success below.
                        if (synOver.Minutes >= 1)
                        {
                            var newOver = new Over();
                            newOver.EmployeeId = synOver.EmployeeId;
                            newOver.Date = synOver.Date;
                            var georgianDate = DateTimeHelper.PersianIntToDateTime(synOver.Date);
                            newOver.GeorgianDate = georgianDate.Date;
                            newOver.ReasonId = null;
                            newOver.ConfirmerId = null;
                            newOver.SecondConfirmerId = null;
                            newOver.FinalConfirmerId = null;
                            newOver.RegisterPersianDate = currentPersianDate;
                            newOver.UserId = SharedParameter.UserSerial.GetValueOrDefault();
                            newOver.RegisterDateTime = currentGeorgianDateTime;
                            newOver.Minutes = synOver.Minutes;
                            newOver.RegistererId = currentUserId;
                            // The insert log below is appended after the row insert, so both run
                            // in the same batch as this group.
                            auditInfo.Append(SqlScriptHelper.GetInsertScript(newOver));

                            var insertLog = new LogOver();
                            insertLog.UserId = SharedParameter.UserSerial.GetValueOrDefault();
                            insertLog.ApplicationId = (int)SharedParameter.ApplicationType.GetValueOrDefault();
                            insertLog.ClientIp = Convert.ToString(SharedParameter.ClientIp);
                            // ActionType 1 marks an insert log entry, and ActionType 2 below marks
                            // an update.
                            insertLog.ActionType = (short)1;
                            insertLog.LogDateTime = currentGeorgianDateTime;
                            insertLog.FileName = insertFileName;
                            insertLog.OverId = synOver.Id;
                            insertLog.EmployeeId = synOver.EmployeeId;
                            insertLog.Date = synOver.Date;
                            georgianDate = DateTimeHelper.PersianIntToDateTime(synOver.Date);
                            insertLog.GeorgianDate = georgianDate.Date;
                            insertLog.ReasonId = null;
                            insertLog.ConfirmerId = null;
                            insertLog.SecondConfirmerId = null;
                            insertLog.FinalConfirmerId = null;
                            insertLog.RegisterPersianDate = currentPersianDate;
                            insertLog.Minutes = synOver.Minutes;
                            insertLog.RegistererId = currentUserId;
                            auditInfo.Append(SqlScriptHelper.GetInsertScript(insertLog));
                        }
                    }
                    else
                    {
                        // An existing row with no reason, no confirmers at any level and incoming
                        // zero minutes gets the text from FormatOver(originalOver, true) instead.
                        // For that row, both the update and the update log are skipped.
                        if (!originalOver.ConfirmerId.HasValue &&
                            !originalOver.SecondConfirmerId.HasValue &&
                            !originalOver.FinalConfirmerId.HasValue &&
                            !originalOver.ReasonId.HasValue &&
                            synOver.Minutes == 0)
                        {
                            auditInfo.Append(FormatOver(originalOver, true));
                            continue;
                        }

                        // Reason and all three confirmer ids are copied from the stored row, so
                        // this update changes only minutes, register time and user.
                        var updatedOver = new Over();
                        updatedOver.Id = originalOver.Id;
                        updatedOver.ReasonId = originalOver.ReasonId;
                        updatedOver.ConfirmerId = originalOver.ConfirmerId;
                        updatedOver.SecondConfirmerId = originalOver.SecondConfirmerId;
                        updatedOver.FinalConfirmerId = originalOver.FinalConfirmerId;
                        updatedOver.Minutes = synOver.Minutes;
                        updatedOver.RegisterDateTime = currentGeorgianDateTime;
                        updatedOver.UserId = SharedParameter.UserSerial.GetValueOrDefault();
                        auditInfo.Append(SqlScriptHelper.GetUpdateScript(updatedOver));

                        // The log keeps the stored row's id, date, confirmers and original
                        // RegisterPersianDate, but records the incoming minutes.
                        var updateLog = new LogOver();
                        updateLog.UserId = SharedParameter.UserSerial.GetValueOrDefault();
                        updateLog.ApplicationId = (int)SharedParameter.ApplicationType.GetValueOrDefault();
                        updateLog.ClientIp = Convert.ToString(SharedParameter.ClientIp);
                        updateLog.ActionType = (short)2;
                        updateLog.LogDateTime = currentGeorgianDateTime;
                        updateLog.FileName = updateFileName;
                        updateLog.OverId = originalOver.Id;
                        updateLog.EmployeeId = originalOver.EmployeeId;
                        updateLog.Date = originalOver.Date;
                        var originalGeorgianDate = DateTimeHelper.PersianIntToDateTime(originalOver.Date);
                        updateLog.GeorgianDate = originalGeorgianDate.Date;
                        updateLog.ReasonId = originalOver.ReasonId;
                        updateLog.ConfirmerId = originalOver.ConfirmerId;
                        updateLog.SecondConfirmerId = originalOver.SecondConfirmerId;
                        updateLog.FinalConfirmerId = originalOver.FinalConfirmerId;
                        updateLog.RegisterPersianDate = originalOver.RegisterPersianDate;
                        updateLog.Minutes = synOver.Minutes;
                        auditInfo.Append(SqlScriptHelper.GetUpdateLogScript(updateLog));
                    }
                }
                // Each group runs as one SQL batch. If it throws, every row in that group gets the
                // same error status and the loop moves on to the next group, so one failing
                // employee does not stop the others.
                try
                {
                    var sqlDataString = auditInfo.ToString();
                    // A group whose rows produced no SQL skips the database call but still reports
                    // Success.
                    if (!string.IsNullOrEmpty(sqlDataString))
                    {
                        DbContext.Database.ExecuteSqlCommand(sqlDataString, new object[0]);
                    }
                    // Success is reported per incoming row, including rows that changed nothing in
                    // the database.
                    result.AddRange(overs.Select(p => BuildSaveResult(p, OperationResultStatus.Success)));
                }
                catch (Exception ex)
                {
                    var errorStatus = ExceptionHelper.GetOperationResultStatus(ex);
                    result.AddRange(overs.Select(p => BuildSaveResult(p, errorStatus)));
                }
            }
            DbContext.Database.Connection.Close();
            // Only successful results are published, each as an employee id and date pair. This
            // includes rows that were no-ops, while rejected and failed rows are left out.
            AutoCalcEventPublisher.Instance.Publish(result
                .Where(p => p.IsSuccessful)
                .Select(p => new AutoCalcEventData { EmployeeId = p.EmployeeId, Date = p.Date })
                .ToList());
            return result;
        }
    }
}
