/*
 * Saves a batch of NewOver entries keyed by employee and date. SaveOvers first rejects entries
 * with a repeated key or a failed ValidateNewOver check. It then looks up stored rows for the
 * accepted entries and builds insert, update or delete SQL, each paired with a log-row insert.
 * Accepted entries are batched either by Id_NewTrn or one per batch, and each batch's script runs
 * through UnitOfWork.Context.ExecuteScript. Each batch adds NewOverSaveResult entries to a shared
 * list, and successful results are published as AutoCalcEventData at the end.
 */
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Text;
using LinqKit;
using Dalnoro.ExternalResouces.Services.Common;
using Dalnoro.ExternalResouces.Services.CustomRoutine;
using Dalnoro.ExternalResouces.Services.Location;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewOversComponent : NewBaseComponent
    {
        /// <summary>
        /// Returns one result per rejected entry and one per written entry; if a batch throws,
        /// every entry of that batch gets a result instead. Null or empty input returns an empty
        /// list before any event is published.
        /// </summary>
        internal List<NewOverSaveResult> SaveOvers(List<NewOver> overs, bool isByNumber, string telBillId)
        {
            var retVal = new List<NewOverSaveResult>();
            if (CollectionHelper.IsCollectionNullOrEmpty(overs))
                return retVal;
            var cacheEmployees =
                new EmployeesCacheProvider(FilterProvider, UnitOfWork, SecureUserContext)
                    .GetLocalCache(overs.Select(c => (long)c.Id_Employee).Distinct().ToList());
            // Holds the entries accepted so far, keyed by employee and date; a later entry with
            // the same key is rejected rather than replacing the first.
            var missedEmployees = new Dictionary<string, NewOver>();
            foreach (var @new in overs)
            {
                var isValid = true;
                var status = OperationResultStatus.Success;
                // The key combines Id_Employee and OverDate, so two entries for the same employee
                // on the same date collide whatever their values.
                var key = string.Format(percentFormat, @new.Id_Employee, @new.OverDate);
                // The first occurrence wins: a later duplicate gets an Error result and is never
                // validated.
                if (missedEmployees.ContainsKey(key))
                {
                    isValid = false;
                    status = OperationResultStatus.Error;
                }
                else
                {
                    var requestErrors = ValidateNewOver(@new);
                    if (requestErrors.Any())
                    {
                        isValid = false;
                        // Only the first validation status is reported, even when several checks
                        // fail.
                        status = requestErrors.FirstOrDefault();
                    }
                }
                if (isValid)
                    missedEmployees[key] = @new;
                else
                    retVal.Add(BuildSaveResult(@new, status));
            }
            // Stored rows are fetched once for all accepted entries, before any writes, so
            // matching below happens in memory.
            var existingOvers = oversRepository.GetExistingOvers(missedEmployees.Values.ToList());
            var all = missedEmployees.Values.ToList();
            // The dictionary is emptied once its values are copied to all; later code reads only
            // all.
            missedEmployees.Clear();
            // Both notes come from telBillId with null turned into a non-null string; insert logs
            // use tranNote and update logs use updateNote.
            var tranNote = telBillId.ToNoNullString();
            var updateNote = telBillId.ToNoNullString();
            // One timestamp is shared by every row and log written in this call.
            var serverDownload = DateTime.Now;
            var persianNow = PersianDateTime.Now;
            // CreateDate for new rows and their insert logs is the current Persian-calendar date
            // as an integer.
            var adjustNumber = persianNow.ToShortDateInt();
            var items = new List<NewOver[]>();
            if (isByNumber)
            {
                // Entries sharing an Id_NewTrn form one batch, in order of first appearance; for
                // example, Id_NewTrn values 7, 9, 7 give the batches [first, third] and [second].
                foreach (var byNumberId in all.Select(c => (long)c.Id_NewTrn).Distinct().ToList())
                {
                    items.Add(all.Where(c => c.Id_NewTrn == byNumberId).ToArray());
                }
            }
            else
            {
                // Otherwise each entry is its own batch, so a failure affects only that entry.
                foreach (var over in all)
                    items.Add(new[] { over });
            }

            var stringBuilder = new StringBuilder();
            foreach (var grouping in items)
            {
                // The builder is reused across batches and cleared, so a batch never resends the
                // statements of the previous one.
                stringBuilder.Clear();
                var saved = new List<NewOver>();
                foreach (var over in grouping)
                {
                    // The stored row is matched on employee and date, the same pair used for the
                    // duplicate key.
                    var existing = existingOvers.FirstOrDefault(c =>
                        c.Id_Employee == over.Id_Employee && c.OverDate == over.OverDate);
                    if (existing == null)
                    {
                        // With no stored row and all four values null there is nothing to insert;
                        // the entry is skipped and gets no result unless its batch later fails.
                        if (!over.Over1.HasValue && !over.Over2.HasValue && !over.Over3.HasValue &&
                            !over.Over4.HasValue)
                            continue;

                        var item = new NewOver();
                        item.Id_Employee = over.Id_Employee;
                        item.OverDate = over.OverDate;
                        item.WeekDay = over.OverDate.ToMiladiDate().DayOfWeek;
                        item.Over1 = over.Over1;
                        item.Over2 = over.Over2;
                        item.Over3 = over.Over3;
                        item.Over4 = over.Over4;
                        item.CreateDate = adjustNumber;
                        item.UserId = SecureUserContext.UserId.GetValueOrDefault();
                        item.ModifiedDate = serverDownload;
                        item.Status = 0;
                        // The insert text is appended, not executed, so the row and its log are
                        // sent together with the rest of the batch.
                        stringBuilder.Append(oversRepository.GetInsertScript(new List<NewOver> { item }));

                        var log = new NewLogOver();
                        log.UserId = SecureUserContext.UserId.GetValueOrDefault();
                        log.ApplicationId = (int)SecureUserContext.Application.GetValueOrDefault();
                        log.UserName = SecureUserContext.UserName.ToNoNullString();
                        log.ChangeType = (short)ChangeTypesForLog.Insert;
                        log.LogDate = serverDownload;
                        log.Description = tranNote;
                        log.OverId = over.Id;
                        log.Id_Employee = over.Id_Employee;
                        log.OverDate = over.OverDate;
                        log.WeekDay = over.OverDate.ToMiladiDate().DayOfWeek;
                        log.Over1 = over.Over1;
                        log.Over2 = over.Over2;
                        log.Over3 = over.Over3;
                        log.Over4 = over.Over4;
                        log.CreateDate = adjustNumber;
                        log.Status = 0;
                        stringBuilder.Append(logOversRepository.GetInsertScript(log));
                        saved.Add(over);
                    }
                    else
                    {
                        // Clearing all four values deletes the stored row only when its Status is
                        // 0; a row with any other status falls through to the update below and
                        // keeps its row with null values.
                        if (!over.Over2.HasValue && !over.Over3.HasValue && !over.Over4.HasValue &&
                            !over.Over1.HasValue && existing.Status == 0)
                        {
                            stringBuilder.Append(oversRepository.GetDeleteScript(new List<int> { existing.Id }));
                            // The delete log is built from the stored row by GetLogScript, not
                            // from the incoming entry.
                            stringBuilder.Append(logOversRepository.GetLogScript(existing, SecureUserContext,
                                ChangeTypesForLog.Delete));
                            saved.Add(over);
                            continue;
                        }

                        // The update carries only Id, the four values, status, time and user;
                        // Status is copied from the stored row, so an update never changes it.
                        var item = new NewOver();
                        item.Id = existing.Id;
                        item.Over1 = over.Over1;
                        item.Over2 = over.Over2;
                        item.Over3 = over.Over3;
                        item.Over4 = over.Over4;
                        item.Status = existing.Status;
                        item.ModifiedDate = serverDownload;
                        item.UserId = SecureUserContext.UserId.GetValueOrDefault();
                        stringBuilder.Append(oversRepository.GetUpdateScript(new List<NewOver> { item }));

                        var log = new NewLogOver();
                        log.UserId = SecureUserContext.UserId.GetValueOrDefault();
                        log.ApplicationId = (int)SecureUserContext.Application.GetValueOrDefault();
                        log.UserName = SecureUserContext.UserName.ToNoNullString();
                        log.ChangeType = (short)ChangeTypesForLog.Update;
                        log.LogDate = serverDownload;
                        log.Description = updateNote;
                        log.OverId = existing.Id;
                        log.Id_Employee = existing.Id_Employee;
                        log.OverDate = existing.OverDate;
                        log.WeekDay = existing.OverDate.ToMiladiDate().DayOfWeek;
                        log.Over1 = over.Over1;
                        log.Over2 = over.Over2;
                        log.Over3 = over.Over3;
                        log.Over4 = over.Over4;
                        // The update log keeps the stored row's CreateDate and Status but records
                        // the new values.
                        log.CreateDate = existing.CreateDate;
                        log.Status = existing.Status;
                        stringBuilder.Append(logOversRepository.GetInsertScript(log));
                        saved.Add(over);
                    }
                }
                try
                {
                    var strListOfEnties = stringBuilder.ToString();
                    // A batch whose entries were all skipped yields an empty script, so nothing is
                    // executed for it.
                    if (strListOfEnties.IsNotNullOrEmpty())
                        UnitOfWork.Context.ExecuteScript(strListOfEnties);
                    // Success results are added only after the script runs without throwing.
                    foreach (var c in saved)
                        retVal.Add(BuildSaveResult(c, OperationResultStatus.Success));
                }
                catch (Exception ex)
                {
                    // On any exception, every entry of the batch, including skipped ones, gets the
                    // same code from ParseToExceptionCode, and processing continues with the next
                    // batch.
                    var errorCode = ex.ParseToExceptionCode();
                    foreach (var c in grouping)
                        retVal.Add(BuildSaveResult(c, errorCode));
                }
            }
            // Recalculation is raised only for results marked successful; skipped entries add no
            // result here.
            SharedGlobals.Events
                .Publish(retVal.Where(c => c.Successed).Select(c => new AutoCalcEventData(c.NewId, OversCalculateType.StartOver,false)).ToList());
            // Rejected entries come first in the list, followed by the results of each batch in
            // batch order.
            return retVal;
        }
    }
}
