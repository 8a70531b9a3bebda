/*
 * Saves a list of overtime/undertime records for employees, inserting new rows or updating
 * existing ones, and writes a matching log row for each change. Input records are first screened
 * for duplicates and validation failures, and those get a result right away. The rest are matched
 * against stored rows by employee and date, turned into SQL insert or update scripts, and run in
 * batches. Each batch runs as one store command. Every record ends up with a result, and employees
 * whose results carry no errors are queued as auto-calculation events.
 */
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;
    using System.Linq;
    using System.Text;
    using Framework;
    using global::Dalnoro.Business.Dalnoro.Dto;
    using global::Dalnoro.Business.Shared.Cache;
    using global::Dalnoro.Common;
    using global::Dalnoro.Data;
    using Common;
    using DalnoroDefinitions;
    using MD.PersianDateTime;
    using Newtonsoft.Json;
    using ServiceShared.Dto.Dalnoro;

    public partial class OversComponent : BaseComponent
    {
        /// <summary>
        /// Returns one result per input record. Skipped or failed records get a non-success status
        /// instead of being left out. Null or empty input returns an empty list without touching
        /// the database.
        /// </summary>
        internal List<OverSaveResult> SaveOvers2(List<Over> overs, bool reEvaluatePeriod, string logKey)
        {
            var result = new List<OverSaveResult>();
            if (overs.IsCollectionNullOrEmpty())
            {
                return result;
            }

            // Maps the employee/date key to the first record seen with it, so later copies of the
            // same key can be caught. After the screening loop, its values are the records to be
            // saved.
            var overLogInfo = new Dictionary<string, Over>();
            List<EmployeeCache> allEmployees;
            using (var employeeComponent =
                new EmployeeComponent(Database.Context, OperationInfo))
            {
                allEmployees =
                    employeeComponent.GetEmployeeCache(
                        overs.Select(item => item.EmployeeId).Distinct().ToList());
            }

            foreach (var over in overs)
            {
                var dataToSave = true;
                var resultStatus = DalnoroDefinitions.OperationResultStatus.Success;
                // The key is built from EmployeeId and DateVal, so two records for the same
                // employee and date collide here. The same joined keys are used below to fetch the
                // stored rows.
                var currentOverLogKey = string.Format(PercentFormat, over.EmployeeId, over.DateVal);
                // Only the first record with a key is kept. A repeated key gets a Warning result
                // and is not saved.
                if (overLogInfo.ContainsKey(currentOverLogKey))
                {
                    dataToSave = false;
                    resultStatus = DalnoroDefinitions.OperationResultStatus.Warning;
                }
                else
                {
                    // ValidateOver returns a collection of statuses. Any entry means the record is
                    // rejected, and only the first status is reported for it.
                    var resultStatuss = (ValidateOver(over));
                    if (resultStatuss.IsCollectionNotNullOrEmpty())
                    {
                        dataToSave = false;
                        resultStatus = resultStatuss.FirstOrDefault();
                    }
                }

                if (dataToSave)
                {
                    overLogInfo.Add(currentOverLogKey, over);
                }
                else
                {
                    result.Add(BuildSaveResult(over, resultStatus));
                }
            }

            // Fetches the stored rows for all surviving keys in one call, passing them as a
            // comma-separated string. The per-record match below is still done in memory on
            // EmployeeId and DateVal.
            var existingOvers = new OverDataService(Database, OperationInfo)
                .GetOversByKeys(string.Join(",", overLogInfo.Keys));

            var bulkSaveOvers = overLogInfo.Values.ToList();
            // The values were copied into bulkSaveOvers above, so the dictionary is not needed
            // after this.
            overLogInfo.Clear();

            var insertLogKey = logKey;
            var updateLogKey = logKey;
            // One timestamp, user and weekday are taken once and stamped on every row and log row
            // in this call. The weekday comes from the current Persian date, not from each
            // record's DateVal.
            DateTime now = DateTime.Now;
            var currentUser = this.OperationInfo;
            PersianDateTime currentPersianDateTime = DateTimeHelper.CurrentPersianDateTime;
            int dayOfWeek = (int)currentPersianDateTime.DayOfWeek;
            var overs2DArray = new List<Over[]>();
            // Sets how records are grouped into batches, and each batch is executed and succeeds
            // or fails as a whole. For example, with records for employee 5 on two dates and
            // employee 7 on one date, true gives [5a,5b] and [7a], while false gives three
            // single-record batches.
            if (reEvaluatePeriod)
            {
                var employeeIds = bulkSaveOvers.Select(item => item.EmployeeId).Distinct().ToList();
                overs2DArray.AddRange(employeeIds.Select(employeeId =>
                    bulkSaveOvers.Where(item => item.EmployeeId == employeeId).ToArray()));
            }
            else
            {
                overs2DArray.AddRange(bulkSaveOvers.Select(item => new[] { item }));
            }

            var currentUserId = GetCurrentUserId();
            var sbLog = new StringBuilder();
            // The connection is opened once and shared by every batch's ExecuteStoreCommand, then
            // closed after the loop.
            Database.Context.Connection.Open();
            foreach (var overs2D in overs2DArray)
            {
                // The builder is reused, so it is cleared to keep the SQL of one batch from
                // leaking into the next.
                sbLog.Clear();
                for (int i = 0; i < overs2D.Length; i++)
                {
                    var over = overs2D[i];
                    var overData = existingOvers.FirstOrDefault(item =>
                        item.EmployeeId == over.EmployeeId && item.DateVal == over.DateVal);
                    if (overData == null)
                    {
                        // A new record whose four values are all null produces no SQL. It still
                        // receives a Success result below, because results are added for the whole
                        // batch.
                        if (over.Overtime == null && over.RequiredTime == null &&
                            over.ReqPerDayCount == null && over.Undertime == null)
                        {
                            continue;
                        }

                        var newOverData = new Over();
                        newOverData.EmployeeId = over.EmployeeId;
                        newOverData.DateVal = over.DateVal;
                        newOverData.Date = Convert.ToDateTime(over.DateVal).Date;
                        newOverData.Overtime = over.Overtime;
                        newOverData.RequiredTime = over.RequiredTime;
                        newOverData.ReqPerDayCount = over.ReqPerDayCount;
                        newOverData.Undertime = over.Undertime;
                        newOverData.DayOfWeek = dayOfWeek;
                        newOverData.ModUserId = currentUser.UserId.GetValueOrDefault();
                        newOverData.ModDate = now;
                        newOverData.State = 1;
                        newOverData.CreateUserId = currentUserId;
                        // Each insert is followed by a log row with action Add. The log row takes
                        // its values from the incoming record and uses the over's own Id.
                        sbLog.AppendLine(newOverData.ToInsertScript());
                        var newLogOverData = new LogOver();
                        newLogOverData.ModUserId = currentUser.UserId.GetValueOrDefault();
                        newLogOverData.ApplicationId = (int)currentUser.Application.GetValueOrDefault();
                        newLogOverData.IpAddress = Convert.ToString(currentUser.IpAddress);
                        newLogOverData.ActionType = (short)LogModificationType.Add;
                        newLogOverData.ModDate = now;
                        newLogOverData.LogKey = insertLogKey;
                        newLogOverData.OverId = over.Id;
                        newLogOverData.EmployeeId = over.EmployeeId;
                        newLogOverData.DateVal = over.DateVal;
                        newLogOverData.Date = Convert.ToDateTime(over.DateVal).Date;
                        newLogOverData.Overtime = over.Overtime;
                        newLogOverData.RequiredTime = over.RequiredTime;
                        newLogOverData.ReqPerDayCount = over.ReqPerDayCount;
                        newLogOverData.Undertime = over.Undertime;
                        newLogOverData.DayOfWeek = dayOfWeek;
                        newLogOverData.State = 1;
                        newLogOverData.CreateUserId = currentUserId;
                        sbLog.AppendLine(newLogOverData.ToInsertScript());
                    }
                    else
                    {
                        // When every incoming value is null and the stored row has State 0,
                        // FormatOver's output for the stored row is written instead of an update.
                        if (over.RequiredTime == null && over.ReqPerDayCount == null &&
                            over.Undertime == null && over.Overtime == null && overData.State == 0)
                        {
                            sbLog.AppendLine(FormatOver(overData, true));
                            continue;
                        }

                        // The update object carries only Id, the four values, State and
                        // modification info. State and, in the log, DayOfWeek come from the stored
                        // row, while the values come from the incoming record.
                        var newOverData = new Over();
                        newOverData.Id = overData.Id;
                        newOverData.Overtime = over.Overtime;
                        newOverData.RequiredTime = over.RequiredTime;
                        newOverData.ReqPerDayCount = over.ReqPerDayCount;
                        newOverData.Undertime = over.Undertime;
                        newOverData.State = overData.State;
                        newOverData.ModDate = now;
                        newOverData.ModUserId = currentUser.UserId.GetValueOrDefault();
                        sbLog.AppendLine(newOverData.ToUpdateScript());
                        var newLogOverData = new LogOver();
                        newLogOverData.ModUserId = currentUser.UserId.GetValueOrDefault();
                        newLogOverData.ApplicationId = (int)currentUser.Application.GetValueOrDefault();
                        newLogOverData.IpAddress = Convert.ToString(currentUser.IpAddress);
                        newLogOverData.ActionType = (short)LogModificationType.Update;
                        newLogOverData.ModDate = now;
                        newLogOverData.LogKey = updateLogKey;
                        newLogOverData.OverId = overData.Id;
                        newLogOverData.EmployeeId = overData.EmployeeId;
                        newLogOverData.DateVal = overData.DateVal;
                        newLogOverData.Date = Convert.ToDateTime(overData.DateVal).Date;
                        newLogOverData.Overtime = over.Overtime;
                        newLogOverData.RequiredTime = over.RequiredTime;
                        newLogOverData.ReqPerDayCount = over.ReqPerDayCount;
                        newLogOverData.Undertime = over.Undertime;
                        newLogOverData.DayOfWeek = overData.DayOfWeek;
                        newLogOverData.State = overData.State;
                        sbLog.AppendLine(newLogOverData.ToUpdateScript());
                    }
                }

                try
                {
                    var sql = sbLog.ToString();
                    // A batch made entirely of skipped inserts yields an empty script, so no
                    // command is sent, yet its records are still marked Success.
                    if (sql.IsNotNullOrEmpty())
                    {
                        var resultCount = Database.Context.ExecuteStoreCommand(sql, new object[0]);
                    }
                    result.AddRange(overs2D.Select(item => BuildSaveResult(item, DalnoroDefinitions.OperationResultStatus.Success)));
                }
                catch (Exception execp)
                {
                    var errorStatus = execp.ToOperationResultStatus();
                    result.AddRange(overs2D.Select(item => BuildSaveResult(item, errorStatus)));
                }
            }

            Database.Context.Connection.Close();
            // One event is built per result with no errors, with no de-duplication. An employee
            // with several saved dates therefore appears several times in the uploaded list.
            var events = result.Where(item => item.ErrorList.IsCollectionNullOrEmpty())
                .Select(@overSaveResult => (new AutoCalcEventData() { EmployeeId = @overSaveResult.EmployeeId })).ToList();

            AttendanceServerEventQueue.Instance.UploadEventToAttendanceServer(events);

            return result;
        }
    }
}
