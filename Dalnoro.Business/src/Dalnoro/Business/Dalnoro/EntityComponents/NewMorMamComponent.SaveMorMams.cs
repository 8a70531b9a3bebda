/*
 * Saves a batch of new MorMam requests. It loads the employees, the active card numbers and, for
 * business-trip requests only, work data covering the batch's date span. Each request is then
 * normalized, validated and given its float time, and insert command text is built for the record
 * and for a log row; a bad request either throws or is added to the fail list, depending on
 * returnExceptionOnError. The loop shares one StringBuilder, timestamp and time code across all
 * requests, and the successful requests raise auto-calc events at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;
using System.Data;
using System.Data.SqlClient;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.Data.Shared;
using Dalnoro.Common;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using MD.PersianDateTime;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.ServiceModel;
using LinqKit;
using Newtonsoft.Json;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewMorMamComponent : NewBaseComponent
    {
        internal NewMorMamSaveResult SaveMorMams(List<NewMorMam> newMorMams, bool returnExceptionOnError)
        {
            NewMorMamSaveResult result = new NewMorMamSaveResult();
            // A null or empty batch returns an empty result, before any component is created or
            // any data is loaded.
            if (CollectionHelper.IsCollectionNullOrEmpty(newMorMams))
                return result;
            // This is computed once for the whole batch, so a single IsDalnoro request switches
            // every request to per-item execution.
            bool isDalnoro = newMorMams.Any(p => p.IsDalnoro);
            var employeeComponent = new NewDalnoroEmployeeComponent(NewUnitOfWork, ServiceContext, ApplicationPerson);
            var paramFileComponent = new NewParamFileComponent(NewUnitOfWork, ServiceContext, ApplicationPerson);
            var cardComponent = new NewCardComponent(NewUnitOfWork, ServiceContext, ApplicationPerson);
            var employeeIds = newMorMams.Select(p => p.EmployeeID).Distinct().ToList();
            // Employees are fetched once for all distinct IDs; the lookup inside the loop relies
            // on every request's employee being in this list.
            var employees = employeeComponent.GetEmployeeCache(employeeIds);
            var suspendedWorkInfos = new List<NewWorkDataEmployeeWorkInfo>();
            var existMorMams = newMorMams.Where(p => p.EmployeeMorMamID == (int)ConvertSect.BusinessTripMorMamType).ToList();
            if (existMorMams.Any())
            {
                var morMamEmployeeIds = existMorMams.Select(p => p.EmployeeID).Distinct().ToList();
                // The span uses every request in the batch, not only business trips, and reads the
                // raw dates before NormalizeMorMam and ApplyStandardDates run; a missing ToDate
                // falls back to FromDate.
                var morMamMinToDate = PersianDateTime.Parse(newMorMams.Min(p => p.FromDate));
                var morMamMaxToDate = PersianDateTime.Parse(newMorMams.Max(p => p.ToDate ?? p.FromDate));
                var suspendedWorkInfo = new NewDataOrganizer(morMamEmployeeIds, morMamMinToDate, morMamMaxToDate, ApplicationPerson,
                    true, NewUnitOfWork, ServiceContext);
                // GetWorkData fills EmployeeWorkInfos, so it has to run before that list is copied
                // on the next line.
                suspendedWorkInfo.GetWorkData();
                suspendedWorkInfos = suspendedWorkInfo.EmployeeWorkInfos.ToList();
            }
            var cardNumbers = cardComponent.GetActiveCardNumbers();
            // One timestamp and time code are taken for the whole batch, so every record and log
            // row gets the same ModifyDateTime, ChangeDate and time code.
            var cardTime = DateTimeHelper.Now;
            var cardTimePersian = PersianDateTime.Now;
            var timeCode = cardTimePersian.ToShortDateInt();
            var logBuilder = new StringBuilder();
            var commandRunnerRepository = ModuleBase.GetCommandRunnerRepository(NewUnitOfWork);

            foreach (var newMorMam in newMorMams)
            {
                // Both calls change the caller's object in place, and those changed objects are
                // what end up in the success and fail lists.
                NormalizeMorMam(newMorMam);
                ApplyStandardDates(newMorMam);
                // First throws if the cached employees lack this ID, which aborts the whole batch
                // whatever returnExceptionOnError says.
                var employee = employees.First(p => p.ID == newMorMam.EmployeeID);
                var validateResults = ValidateNewMorMam(newMorMam, employee.EmployeeTypeID, paramFileComponent, returnExceptionOnError);
                // When an exception is thrown in IsDalnoro mode, commands for earlier requests
                // have already run.
                if (validateResults.Any())
                {
                    if (returnExceptionOnError)
                        throw new DalnoroFaultException(JsonConvert.SerializeObject(validateResults));
                    result.GetFailItems().Add(newMorMam);
                    continue;
                }
                var canEdit = ValidateCardNumbers(newMorMam, cardNumbers, returnExceptionOnError);
                if (canEdit.Any())
                {
                    if (returnExceptionOnError)
                        throw new DalnoroFaultException(JsonConvert.SerializeObject(canEdit));
                    result.GetFailItems().Add(newMorMam);
                    continue;
                }
                else if (newMorMams.Any(p => p != newMorMam && p.EmployeeID == newMorMam.EmployeeID
                    && p.EmployeeMorMamID == newMorMam.EmployeeMorMamID && p.FromDate == newMorMam.FromDate))
                {
                    // Duplicates are checked against the whole input, including requests that
                    // already failed, so both members of a pair fail. For example, two requests
                    // for the same employee, type and FromDate each find the other and are both
                    // rejected.
                    if (returnExceptionOnError)
                        throw new InputParameterValidationException(OperationResultStatus.DuplicateMorMam);
                    result.GetFailItems().Add(newMorMam);
                    continue;
                }
                else
                {
                    if (newMorMam.EmployeeMorMamID == (int)ConvertSect.BusinessTripMorMamType)
                    {
                        var suspendedWorkInfo = suspendedWorkInfos.FirstOrDefault(p => p.EmployeeId == newMorMam.EmployeeID);
                        // A business trip needs work data for its employee, because the time
                        // calculation below uses it.
                        if (suspendedWorkInfo == null)
                        {
                            if (returnExceptionOnError)
                                throw new InputParameterValidationException(OperationResultStatus.EmployeeHasNoWorkData, String.Format(Resource.EmployeeHasNoWorkData, newMorMam.EmployeeID));
                            result.GetFailItems().Add(newMorMam);
                            continue;
                        }

                        if (suspendedWorkInfo.HasError)
                        {
                            if (returnExceptionOnError)
                                throw new DalnoroFaultException(suspendedWorkInfo.ErrorMessage);
                            result.GetFailItems().Add(newMorMam);
                            continue;
                        }

                        var morMamTypeForCalculateTime = MorMamTypeForCalculateTime.BusinessTrip;
                        // ToDateTime.Value throws if the request has no end time. The calculated
                        // total is multiplied by the TimeOfOneHourByMinute constant, and
                        // TotalFloatTime is then set to the same value.
                        newMorMam.FloatTime = CalculateMorMamTotalTime(morMamTypeForCalculateTime, newMorMam.FromDateTime, newMorMam.ToDateTime.Value, suspendedWorkInfo)
                            * (int)ConvertSect.TimeOfOneHourByMinute;
                        newMorMam.TotalFloatTime = newMorMam.FloatTime;
                    }
                    else
                    {
                        var fromDate = newMorMam.FromDateTime.Date;
                        var newToDateTime = newMorMam.ToDateTime.Value;
                        // For other types, both float fields hold the day count between the date
                        // parts of the start and end, and the status is cleared.
                        newMorMam.TotalFloatTime = PersianDateTimeHelper.GetDayCount(fromDate, newToDateTime.Date);
                        newMorMam.FloatTime = newMorMam.TotalFloatTime;

                        newMorMam.MorMamStatus = null;
                    }

                    // A fresh record is built from the request, so only the fields copied here
                    // reach the insert command.
                    NewMorMam morMamRecord = new NewMorMam();
                    morMamRecord.EmployeeID = newMorMam.EmployeeID;
                    morMamRecord.MorMamSourceID = newMorMam.MorMamSourceID;
                    morMamRecord.RegisterDateTime = newMorMam.RegisterDateTime;
                    morMamRecord.FromDate = newMorMam.FromDate;
                    morMamRecord.ToDate = newMorMam.ToDate;
                    morMamRecord.TotalFloatTime = newMorMam.TotalFloatTime;
                    morMamRecord.FloatTime = newMorMam.FloatTime;
                    morMamRecord.AccountingDescription = "";
                    morMamRecord.LastUpdateTimeCode = timeCode;
                    morMamRecord.EmployeeMorMamID = newMorMam.EmployeeMorMamID;
                    morMamRecord.IsDalnoro = newMorMam.IsDalnoro;
                    morMamRecord.MorMamStatus = newMorMam.MorMamStatus;
                    // A missing PersonID is stored as the default value rather than failing.
                    morMamRecord.ModifyPersonId = ApplicationPerson.PersonID.GetValueOrDefault();
                    morMamRecord.ModifyDateTime = cardTime;
                    // Only SQL text is appended here; nothing reaches the database until
                    // ExecuteCommand runs.
                    logBuilder.Append(morMamRepository.GetInsertCommandText(morMamRecord));

                    NewLogMorMam newLogMorMam = new NewLogMorMam();
                    newLogMorMam.LogUserNameID = ApplicationPerson.PersonID.GetValueOrDefault();
                    // ApplicationID.Value throws if it is null, and the value is narrowed to
                    // short.
                    newLogMorMam.ApplicationID = (short)ApplicationPerson.ApplicationID.Value;
                    newLogMorMam.LogUserName = Convert.ToString(ApplicationPerson.UserName);
                    newLogMorMam.CardNumber = String.Empty;
                    newLogMorMam.ChangeDate = cardTime;
                    // The log row is tagged with the EditMorMam action even though this path
                    // builds inserts.
                    newLogMorMam.DalnoroActionLogId = (short)DalnoroActionDefinition.EditMorMam;
                    newLogMorMam.EmployeeID = newMorMam.EmployeeID;
                    newLogMorMam.MorMamSourceId = newMorMam.MorMamSourceID;
                    newLogMorMam.RegisterDateTime = newMorMam.RegisterDateTime;
                    newLogMorMam.FromDate = newMorMam.FromDate;
                    newLogMorMam.ToDate = newMorMam.ToDate;
                    newLogMorMam.TotalFloatTime = newMorMam.TotalFloatTime;
                    newLogMorMam.FloatTime = newMorMam.FloatTime;
                    newLogMorMam.AccountingDescription = String.Empty;
                    newLogMorMam.TimeCode = timeCode;
                    newLogMorMam.MorMamTypeId = newMorMam.EmployeeMorMamID;
                    newLogMorMam.IsDalnoro = newMorMam.IsDalnoro;
                    newLogMorMam.MorMamStatus = newMorMam.MorMamStatus;
                    logBuilder.Append(logMorMamRepository.GetInsertCommandText(newLogMorMam));

                    // When any request in the batch is flagged IsDalnoro, each request's insert
                    // commands run as soon as it is built. Otherwise every command is gathered and
                    // sent in one batch after the loop, so a failure in that single call affects
                    // the whole batch.
                    if (isDalnoro)
                    {
                        string log = logBuilder.ToString();
                        if (CommonHelper.NotNullAndHasItem(log))
                        {
                            commandRunnerRepository.ExecuteCommand(log);
                        }
                        // Clearing stops the next request from running these commands again.
                        logBuilder.Clear();
                    }

                    // In batch mode a request is counted as a success before its commands have
                    // run.
                    result.GetSuccessItems().Add(newMorMam);
                }
            }
            // This single call carries every successful request's commands; in IsDalnoro mode the
            // builder is already empty here.
            if (!isDalnoro)
            {
                string log = logBuilder.ToString();
                if (CommonHelper.NotNullAndHasItem(log))
                {
                    commandRunnerRepository.ExecuteCommand(log);
                }
            }

            if (CollectionHelper.IsCollectionNotNullOrEmpty(result.GetSuccessItems()))
            {
                // Two event lists are submitted. The first has one entry for each success, with
                // only the employee set; the second covers only successes with positive FloatTime
                // and adds FromDate. An employee with several successes appears more than once.
                AutoCalcEventManager.Instance.SubmitEvents(result.GetSuccessItems().Select(p => new AutoCalcEventData()
                {
                    EmployeeID = p.EmployeeID,
                }).ToList());
                AutoCalcEventManager.Instance.SubmitEvents(result.GetSuccessItems().Where(p => p.FloatTime > 0).Select(p => new AutoCalcEventData()
                {
                    EmployeeID = p.EmployeeID,
                    FromDate = p.FromDate,
                }).ToList());
            }
            // The result holds the same request objects that were passed in, split into success
            // and fail lists.
            return result;
        }
    }
}
