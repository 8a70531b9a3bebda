/*
 * Saves a batch of Mor_Mam records by validating each one, working out its time fields, and
 * writing an insert for it plus an insert for a matching LogMorMam row as raw SQL. Employee, card,
 * user and shift work data are loaded once before the loop and shared by every item. When
 * doInTransaction is true, the first failing check throws. Otherwise the failing record goes to
 * UnsavedMorMamList and the loop carries on. Saved records are then passed to
 * StaticComponent.SetDtmF01Mor_Mam to refresh the data for each employee and period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using MD.PersianDateTime;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class MorMamComponent : BaseComponent
    {
        /// <summary>
        /// Returns a result whose MorMamList holds saved records and UnsavedMorMamList holds
        /// rejected ones. Rejected records are only collected when doInTransaction is false.
        /// </summary>
        internal MorMamSaveResult SaveMorMams(List<Mor_Mam> morMamList, bool doInTransaction)
        {
            var result = new MorMamSaveResult();
            // A null or empty input returns an empty result without opening any component or
            // touching the database.
            if (morMamList.IsCollectionNullOrEmpty())
                return result;

            // If even one record has no OWPec3Id, the SQL for every record runs right after that
            // record is processed. Otherwise all inserts are batched and run once after the loop.
            var executePerItem = morMamList.Any(i => !i.OWPec3Id.HasValue);

            using (var ced = new EmployeeComponent(Database, SharedParameter))
            using (var cardComponent = new CardComponent(Database, SharedParameter))
            using (var paramFileComponent = new ParamFileComponent(Database, SharedParameter))
            using (var accountComponent = new AccountComponent(Database, SharedParameter))
            {
                var employeeCache = ced.GetEmployeeCache(
                    morMamList.Select(i => i.Emp_No).Distinct().ToList());

                var wdList = new List<WorkDataEmployeeWorkInfo>();
                var rtmMorMamList = morMamList.Where(i => i.MorMamReasonTypeId ==
                    (int)MorMamReasonTypeEnumeration.Shift).ToList();
                if (rtmMorMamList.IsCollectionNotNullOrEmpty())
                {
                    var rtmShiftEmployeeIds = rtmMorMamList.Select(i => i.EmployeeId).Distinct().
                        ToList();
                    // The date range covers every record in the list, not only the shift ones.
                    // EndDate.Value throws if any record has no EndDate.
                    var minShiftDate = new PersianDateTime(morMamList.Min(i => i.StartDate));
                    var maxShiftDate = new PersianDateTime(morMamList.Max(i => i.EndDate.Value));
                    var orgWorkData = new DataOrganizer(rtmShiftEmployeeIds, minShiftDate, maxShiftDate,
                        SharedParameter, FileParameterComponent.GetUseEmployeeProfileFlag(FileParameterState));
                    using (orgWorkData)
                    {
                        orgWorkData.LoadWorkData();
                        // The work data is copied into a list before the organizer is disposed, so
                        // the Modify branch can still use it after the using block ends.
                        wdList = orgWorkData.EmployeeWorkInfoList.ToList();
                    }
                }

                var activeCardNumbers = cardComponent.GetCurrentUserActiveCardNumbers();

                // Both timestamps are taken once, so every inserted row and log row in this call
                // shares the same login date.
                var currentDate = DateTime.Now;
                var currentPersianDate = PersianDateTime.Now.ToShortDateInt();

                var insertQueries = new StringBuilder();
                var userCache = accountComponent.GetUserCache();

                foreach (var morMam in morMamList)
                {
                    NormalizeEntity(morMam);
                    StampPersianDate(morMam);

                    // First throws if the employee cache has no entry for this Emp_No.
                    var employeeData = employeeCache.First(i => i.EmployeeId == morMam.Emp_No);

                    var statuses = ValidateMorMam(morMam, employeeData.ReferenceMonthId,
                        paramFileComponent, doInTransaction);
                    if (statuses.IsCollectionNotNullOrEmpty())
                    {
                        if (doInTransaction)
                            throw new OperationResultException(OperationResultStatusHelper.GetStringValue(statuses));
                        else
                            result.UnsavedMorMamList.Add(morMam);
                        continue;
                    }

                    var cardStatuses = ValidateMorMamCardNumbers(morMam, activeCardNumbers, doInTransaction);
                    if (cardStatuses.IsCollectionNotNullOrEmpty())
                    {
                        if (doInTransaction)
                            throw new OperationResultException(OperationResultStatusHelper.GetStringValue(cardStatuses));
                        else 
                            result.UnsavedMorMamList.Add(morMam);
                        continue;
                    }

                    // Both records in a clash are rejected, because each one finds the other. For
                    // example, two records for the same employee with the same StartDate both go
                    // to UnsavedMorMamList, or the first one reached throws.
                    if (morMamList.Any(i => i != morMam && i.Emp_No == morMam.Emp_No &&
                        i.StartDate == morMam.StartDate))
                    {
                        if (doInTransaction)
                            throw new InputParameterValidationException(OperationResultStatus.OverTimeOutDuty1);
                        else 
                            result.UnsavedMorMamList.Add(morMam);
                        continue;
                    }

                    // For Modify, the time is worked out from the employee's active work data.
                    // Other action types only use the span between the calendar dates.
                    if (morMam.ActionType == (int)ActionTypeEnumeration.Modify)
                    {
                        // wdList is only filled for shift-reason records, so a Modify record of
                        // another reason finds no entry and is rejected here.
                        var wd = wdList.FirstOrDefault(i => i.EmployeeId == morMam.Emp_No &&
                            i.CurrentProfile.EmployeeStatusTypeId == (int)EmployeeStatusEnumeration.Active);
                        if (wd == null)
                        {
                            if (doInTransaction)
                                throw new InputParameterValidationException(OperationResultStatus.NotFoundMorMamMinDate,
                                    "پرسنل " + morMam.Emp_No + " فاقد سابقه فعالیت می باشد.");
                            else 
                                result.UnsavedMorMamList.Add(morMam);
                            continue;
                        }

                        if (wd.HasWorkEvent)
                        {
                            if (doInTransaction)
                                throw new OperationResultException(wd.Messages);
                            else 
                                result.UnsavedMorMamList.Add(morMam);
                            continue;
                        }

                        // The result of CalculateTotalTime is scaled by EntityConstant.Minute to
                        // give DtmF01, and TotalTime is then derived from DtmF01.
                        morMam.DtmF01 = CalculateTotalTime(MorMamTypeForCalculateTime.ComputationalDayHour,
                            morMam.StartDateTime, morMam.EndDateTime.Value, wd) * EntityConstant.Minute;
                        morMam.TotalTime = TimeHelper.ToTotalTime(morMam.DtmF01);
                    }
                    else
                    {
                        // Only the .Date parts are passed, so the time of day is ignored here.
                        // DtmF01 is set to the same value and FromBbToMinute is cleared.
                        morMam.TotalTime = TimeHelper.GetTotalTime(morMam.StartDateTime.Date,
                            morMam.EndDateTime.Value.Date);
                        morMam.DtmF01 = morMam.TotalTime;
                        morMam.FromBbToMinute = null;
                    }

                    // The insert uses a fresh entity holding only the chosen fields plus audit
                    // values, not the incoming object itself. CreatorUserId throws if UserSerial
                    // has no value.
                    var tmpMorMam = new Mor_Mam
                    {
                        Emp_No = morMam.Emp_No,
                        MorMamReasonTypeId = morMam.MorMamReasonTypeId,
                        S_DateStandardDatePersian = morMam.S_DateStandardDatePersian,
                        Type = morMam.Type,
                        EventDay = morMam.EventDay,
                        TotalTime = morMam.TotalTime,
                        DtmF01 = morMam.DtmF01,
                        Description = string.Empty,
                        LogInPersianDate = currentPersianDate,
                        ActionType = morMam.ActionType,
                        Text = morMam.Text,
                        FromBbToMinute = morMam.FromBbToMinute,
                        CreatorUserId = SharedParameter.UserSerial.Value,
                        LogInDate = currentDate,
                        BranchId = userCache.BranchId
                    };
                    insertQueries.Append(tmpMorMam.GetInsertQuery());

                    // The log row mirrors the saved row, with Type stored as CardNumber.
                    // ApplicationId falls back to ApplicationEnum.Dalnoro when GetApplicationType
                    // returns null.
                    var logMorMam = new LogMorMam
                    {
                        CreatorUserId = SharedParameter.UserSerial.Value,
                        ApplicationId = (short)(StaticComponent.GetApplicationType(SharedParameter) ??
                            ApplicationEnum.Dalnoro),
                        LogicalKey = SharedParameter.UserLoggingInformation.LogicalKey,
                        HostName = string.Empty,
                        LogInDate = currentDate,
                        OperationTypeId = (short)OperationTypeEnumeration.Save,
                        EmployeeId = morMam.Emp_No,
                        MorMamReasonTypeId = morMam.MorMamReasonTypeId,
                        Date = morMam.S_DateStandardDatePersian,
                        CardNumber = morMam.Type,
                        EventDay = morMam.EventDay,
                        TotalTime = morMam.TotalTime,
                        DtmF01 = morMam.DtmF01,
                        Description = string.Empty,
                        LogInPersianDate = currentPersianDate,
                        ActionType = morMam.ActionType,
                        Text = morMam.Text,
                        BbToMinute = morMam.FromBbToMinute,
                        BranchId = tmpMorMam.BranchId
                    };
                    insertQueries.Append(logMorMam.GetInsertQuery());

                    // In per-item mode, records that were already executed stay written even if a
                    // later record throws.
                    if (executePerItem)
                    {
                        var query = insertQueries.ToString();
                        if (query.IsStringNotNullOrEmpty())
                            Database.Database.ExecuteSqlCommand(query);
                        // The builder is cleared after each run, so each command holds only the
                        // current record's two inserts.
                        insertQueries.Clear();
                    }

                    // The caller's own morMam object is returned, with its normalized and
                    // recalculated fields, not tmpMorMam.
                    result.MorMamList.Add(morMam);
                }

                // In batch mode, a single command carries every accepted record's inserts. If
                // every record was rejected, nothing is executed.
                if (!executePerItem)
                {
                    var query = insertQueries.ToString();
                    if (query.IsStringNotNullOrEmpty())
                        Database.Database.ExecuteSqlCommand(query);
                }

                // If nothing was saved, the result is returned here and SetDtmF01Mor_Mam is never
                // called.
                if (result.MorMamList.IsCollectionNullOrEmpty())
                    return result;

                // Records that have a BasDate use it as the period. The next call covers the rest
                // and uses their Date instead.
                StaticComponent.SetDtmF01Mor_Mam(result.MorMamList.Where(i => i.BasDate.HasValue).Select(i => new AutoCalcEventData
                {
                    EmloyeeId = i.EmployeeId,
                    Period = i.BasDate.Value
                }).ToList());
                StaticComponent.SetDtmF01Mor_Mam(result.MorMamList.Where(i => !i.BasDate.HasValue).Select(i => new AutoCalcEventData
                {
                    EmloyeeId = i.EmployeeId,
                    Period = i.Date
                }).ToList());

                return result;
            }
        }
    }
}
