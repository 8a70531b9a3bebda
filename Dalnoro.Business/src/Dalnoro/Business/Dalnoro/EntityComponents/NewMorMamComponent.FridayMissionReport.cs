/*
 * Turns a batch of per-employee attendance calculations into mission (MorMam) records and, when
 * asked, matching log records, and returns the joined outputs of the repository calls. Each item
 * is routed by whether it has a check-in, whether that check-in falls on a Friday, and where its
 * official mission start and end times lie relative to 12:30. Items without a check-in only get a
 * NightShiftWork record, and only when their end time is after 20:00. Every record built from an
 * item with a check-in uses the FridayWork type. The current date, calendar id and company id are
 * read once before the loop and shared by every record it writes.
 */
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data;
using Dalnoro.Data.Repositories;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewMorMamComponent : NewBaseComponent
    {
        /// <summary>
        /// Walks the list in order and writes at most one MorMam record per item through
        /// morMamRepository.AddAndUpdateMorMam. When isLog is true, items with a check-in also get
        /// one log record through logMorMamRepository.AddAndUpdateLogMorMam. The return value is
        /// every repository result appended in call order with no separator, so an empty list
        /// yields an empty string; a null list throws when the foreach starts.
        /// </summary>
        internal string BuildMorMamReport2(List<NewCalculationEmployeeWorkData> employeeCalculation, bool isLog)
        {
            var sb = new StringBuilder();
            var today = CurrentDateTime;
            // appDateTime is taken before today is passed by ref to GetDefaultYear. Log records
            // therefore get their DateMorOnly from the value before that call, while DateModify
            // uses today after any change the call makes.
            var appDateTime = today.ToDateTime();
            var calendarId = ApplicationManager.GetDefaultYear(ref today);
            // Fetched once and stamped on every record and log entry written below.
            var companyId = ApplicationManager.GetCompanyId();
            foreach (var item in employeeCalculation)
            {
                // Every path inside this block ends in continue, so the night-shift check at the
                // bottom only sees items without a check-in.
                if (item.CheckInTime != null)
                {
                    // جمعه
                    if (item.CheckInTime.Value.DayOfWeek == DayOfWeek.Friday)
                    {
                        // باید به عنوان مأموریت در نظر گرفته شوند
                        if (item.StartOfficialMissionTime.Value.TimeOfDay > new TimeSpan(12, 30, 0))
                        {
                            // Reached for a Friday check-in whose start is strictly after 12:30.
                            // For example, 14:00 qualifies, while exactly 12:30 falls through to
                            // the record built further down. Both StartOfficialMissionTime and
                            // EndOfficialMissionTime must have values here, because .Value throws
                            // InvalidOperationException on an empty nullable. The end time is
                            // converted before the branch is chosen, even though the result is
                            // used only by the first branch's log.
                            var endOfficialMissionTime =
                                ApplicationManager.ConvertHmToInt(item.EndOfficialMissionTime.Value.TimeOfDay);
                            // End also after 12:30, e.g. start 14:00 and end 17:00. The record
                            // keeps the start time of day, stores a zero end, repeats the start as
                            // text, and carries the person's vehicle plate.
                            if (item.EndOfficialMissionTime.Value.TimeOfDay > new TimeSpan(12, 30, 0))
                            {
                                var morMamDto = new NewMorMam();
                                morMamDto.StartOfficialMissionTime = item.StartOfficialMissionTime.Value.TimeOfDay;
                                morMamDto.EndOfficialMissionTime = TimeSpan.Zero;
                                morMamDto.StrOfficialMissionTime = item.StartOfficialMissionTime.Value.ToStringTime();
                                morMamDto.TypeMor = (short)TypeMor.FridayWork;
                                // The record's date is the calendar day of the check-in, converted
                                // to a Persian date, not the processing date.
                                morMamDto.DateMorOnly = (PersianDateTime)item.CheckInTime.Value.ToPersianDateTime();
                                morMamDto.Pelak = morMamRepository.GetVehicleByPeopleId(companyId, item.PeopleId);
                                morMamDto.PeopleId = item.PeopleId;
                                morMamDto.CompanyId = companyId;
                                morMamDto.FkDataBaseId = _blPeopleDataService.FkDataBaseId();
                                // The record is saved before the log entry is built, and the
                                // repository result joins the returned text.
                                sb.Append(morMamRepository.AddAndUpdateMorMam(morMamDto));
                                if (isLog)
                                {
                                    // The log entry shares calendarId, companyId and appDateTime
                                    // with the other branches. The personnel code is narrowed to
                                    // short, and TypeRecord is NotExsist here and in the next
                                    // branch, but Exsist in the two later log entries.
                                    var newLogMorMams = new NewLogMorMam();
                                    newLogMorMams.FkDataBaseId = _blPeopleDataService.FkDataBaseId();
                                    var fkPersonnelCode = _blPeopleDataService.FkPersonnelCode();
                                    newLogMorMams.FkPersonnelCode = (short) fkPersonnelCode;
                                    newLogMorMams.FkUserId = _blPeopleDataService.FkUserId();
                                    newLogMorMams.CalendarId = calendarId;
                                    newLogMorMams.CompanyId = companyId;
                                    newLogMorMams.DescriptionMor = morMamDto.DescriptionMor;
                                    newLogMorMams.DateMorOnly = appDateTime;
                                    newLogMorMams.TransactionCode = (short) TransactionCode.FridayWork;
                                    newLogMorMams.PeopleId = item.PeopleId;
                                    newLogMorMams.StartOfficialMissionTime = item.EndOfficialMissionTime.Value.ToStringTime();
                                    newLogMorMams.EndOfficialMissionTime = endOfficialMissionTime;
                                    // TimeSpan.Zero with the hh\:mm custom format gives "00:00".
                                    newLogMorMams.StrOfficialMissionTime = TimeSpan.Zero.ToString(@"hh\:mm");
                                    newLogMorMams.DescriptionMor = string.Empty;
                                    newLogMorMams.DateModify = today;
                                    newLogMorMams.ModifyTransactionCode = (short)TransactionCode.FridayWork;
                                    newLogMorMams.IsAutomatic = true;
                                    newLogMorMams.TypeRecord = (int)StateInMaster.NotExsist;
                                    newLogMorMams.FkDataBaseId = _blPeopleDataService.FkDataBaseId();
                                    newLogMorMams.FkPersonnelCode = (short)fkPersonnelCode;
                                    newLogMorMams.FkUserId = _blPeopleDataService.FkUserId();
                                    sb.Append(logMorMamRepository.AddAndUpdateLogMorMam(newLogMorMams));
                                }
                            }
                            else
                            {
                                // Start after 12:30 but end at or before 12:30, e.g. start 13:00
                                // and end 12:00. This record zeroes the start, leaves the plate
                                // empty, and is the only one in the method that sets CalendarId.
                                var morMamDto = new NewMorMam();
                                morMamDto.CalendarId = calendarId;
                                morMamDto.DescriptionMor = item.DescriptionMor;
                                morMamDto.DescriptionMor = item.StartOfficialMissionTime.Value.ToStringTime();
                                morMamDto.DateMorOnly = (PersianDateTime)item.CheckInTime.Value.ToPersianDateTime();
                                morMamDto.StartOfficialMissionTime = TimeSpan.Zero;
                                morMamDto.TypeMor = (short)TypeMor.FridayWork;
                                morMamDto.Pelak = string.Empty;
                                morMamDto.CompanyId = companyId;
                                morMamDto.PeopleId = item.PeopleId;
                                // The last assignment wins, so the saved description is the item's
                                // own DescriptionMor.
                                morMamDto.DescriptionMor = item.DescriptionMor;
                                morMamDto.FkDataBaseId = _blPeopleDataService.FkDataBaseId();
                                sb.Append(morMamRepository.AddAndUpdateMorMam(morMamDto));
                                if (isLog)
                                {
                                    var newLogMorMams = new NewLogMorMam();
                                    newLogMorMams.FkDataBaseId = _blPeopleDataService.FkDataBaseId();
                                    var fkPersonnelCode = _blPeopleDataService.FkPersonnelCode();
                                    newLogMorMams.FkPersonnelCode = (short)fkPersonnelCode;
                                    newLogMorMams.FkUserId = _blPeopleDataService.FkUserId();
                                    newLogMorMams.CalendarId = calendarId;
                                    newLogMorMams.CompanyId = companyId;
                                    newLogMorMams.DescriptionMor = item.DescriptionMor;
                                    newLogMorMams.DateMorOnly = appDateTime;
                                    newLogMorMams.TransactionCode = (short)TransactionCode.FridayWork;
                                    newLogMorMams.PeopleId = item.PeopleId;
                                    newLogMorMams.StartOfficialMissionTime = item.StartOfficialMissionTime.Value.ToStringTime();
                                    // This log entry stores a zero end instead of the converted
                                    // end time used in the branch above.
                                    newLogMorMams.EndOfficialMissionTime = 0;
                                    newLogMorMams.StrOfficialMissionTime = TimeSpan.Zero.ToString(@"hh\:mm");
                                    newLogMorMams.DescriptionMor = string.Empty;
                                    newLogMorMams.DateModify = today;
                                    newLogMorMams.ModifyTransactionCode = (short)TransactionCode.FridayWork;
                                    newLogMorMams.IsAutomatic = true;
                                    newLogMorMams.TypeRecord = (int)StateInMaster.NotExsist;
                                    newLogMorMams.FkDataBaseId = _blPeopleDataService.FkDataBaseId();
                                    newLogMorMams.FkPersonnelCode = (short)fkPersonnelCode;
                                    newLogMorMams.FkUserId = _blPeopleDataService.FkUserId();
                                    sb.Append(logMorMamRepository.AddAndUpdateLogMorMam(newLogMorMams));
                                }
                            }
                            // Prevents the Friday record below from also being written for the
                            // same item.
                            continue;
                        }
                        // Friday with start at or before 12:30, e.g. 09:00. The record keeps the
                        // start time and vehicle plate, stores a zero end and an empty
                        // description, and sets DateModify, which the two branches above leave
                        // unset.
                        var morMamDtos = new NewMorMam();
                        morMamDtos.Pelak = morMamRepository.GetVehicleByPeopleId(companyId, item.PeopleId);
                        morMamDtos.PeopleId = item.PeopleId;
                        morMamDtos.DateMorOnly = (PersianDateTime)item.CheckInTime.Value.ToPersianDateTime();
                        morMamDtos.StartOfficialMissionTime =
                            item.StartOfficialMissionTime.Value.TimeOfDay;
                        morMamDtos.EndOfficialMissionTime = TimeSpan.Zero;
                        morMamDtos.DescriptionMor = string.Empty;
                        morMamDtos.DateModify = today;
                        morMamDtos.FkDataBaseId = _blPeopleDataService.FkDataBaseId();
                        morMamDtos.TypeMor = (short)TypeMor.FridayWork;
                        morMamDtos.CompanyId = companyId;
                        morMamDtos.FkDataBaseId = _blPeopleDataService.FkDataBaseId();
                        // The repository result is appended before logging so the returned text
                        // follows the write order.
                        sb.Append(morMamRepository.AddAndUpdateMorMam(morMamDtos));
                        if (isLog)
                        {
                            var logMorMam = new NewLogMorMam();
                            logMorMam.FkDataBaseId = _blPeopleDataService.FkDataBaseId();
                            var fkPersonnelCode = _blPeopleDataService.FkPersonnelCode();
                            logMorMam.FkPersonnelCode = (short) fkPersonnelCode;
                            logMorMam.FkUserId = _blPeopleDataService.FkUserId();
                            logMorMam.CalendarId = calendarId;
                            logMorMam.CompanyId = companyId;
                            logMorMam.DescriptionMor = item.DescriptionMor;
                            logMorMam.DateMorOnly = appDateTime;
                            logMorMam.TransactionCode =
                                (short) TransactionCode.FridayWork;
                            logMorMam.PeopleId = item.PeopleId;
                            logMorMam.StartOfficialMissionTime = item.StartOfficialMissionTime.Value.ToStringTime();
                            logMorMam.EndOfficialMissionTime = 0;
                            // A fixed date literal followed by "00:00". The doubled backslash
                            // escapes the colon inside the custom TimeSpan format within a regular
                            // interpolated string.
                            logMorMam.StrOfficialMissionTime = $"1397/01/01 {TimeSpan.Zero:hh\\:mm}" ;
                            logMorMam.DescriptionMor = string.Empty;
                            logMorMam.DateModify = today;
                             logMorMam.ModifyTransactionCode =
                                (short)TransactionCode.FridayWork;
                            logMorMam.IsAutomatic = true;
                            // Marked Exsist, unlike the two log entries of the after-12:30
                            // branches.
                            logMorMam.TypeRecord = (int)StateInMaster.Exsist;
                            sb.Append(logMorMamRepository.AddAndUpdateLogMorMam(logMorMam));
                        }
                        // Skips the non-Friday record below.
                        continue;
                    }

                    // A check-in on any other day still gets a FridayWork record, with both times
                    // zero and an empty description.
                    var morMamDto2 = new NewMorMam();
                    morMamDto2.DescriptionMor = morMamRepository.GetDescriptionMission(companyId, item.PeopleId);
                    morMamDto2.PeopleId = item.PeopleId;
                    morMamDto2.DateMorOnly = (PersianDateTime)item.CheckInTime.Value.ToPersianDateTime();
                    morMamDto2.DateModify = today;
                    morMamDto2.StartOfficialMissionTime = TimeSpan.Zero;
                    morMamDto2.EndOfficialMissionTime = TimeSpan.Zero;
                    morMamDto2.DescriptionMor = string.Empty;
                    morMamDto2.TypeMor = (short)TypeMor.FridayWork;
                    morMamDto2.CompanyId = companyId;
                    morMamDto2.FkDataBaseId = _blPeopleDataService.FkDataBaseId();
                    var resultDto2 = morMamDto2;
                    sb.Append(morMamRepository.AddAndUpdateMorMam(resultDto2));
                    // Without logging, the item is finished once its record is saved.
                    if (!isLog) continue;
                    var logMorMams1 = new NewLogMorMam();
                    logMorMams1.FkDataBaseId = _blPeopleDataService.FkDataBaseId();
                    var fkPersonnelCode1 = _blPeopleDataService.FkPersonnelCode();
                    logMorMams1.FkPersonnelCode = (short) fkPersonnelCode1;
                    logMorMams1.FkUserId = _blPeopleDataService.FkUserId();
                    logMorMams1.CalendarId = calendarId;
                    logMorMams1.CompanyId = companyId;
                    logMorMams1.DescriptionMor = item.DescriptionMor;
                    logMorMams1.DateMorOnly = appDateTime;
                    logMorMams1.TransactionCode =
                        (short) TransactionCode.FridayWork;
                    logMorMams1.PeopleId = item.PeopleId;
                    logMorMams1.StartOfficialMissionTime = item.StartOfficialMissionTime.Value.ToStringTime();
                    logMorMams1.EndOfficialMissionTime = 0;
                    logMorMams1.StrOfficialMissionTime = $"1397/01/01 {TimeSpan.Zero:hh\\:mm}";
                    logMorMams1.DescriptionMor = string.Empty;
                    logMorMams1.DateModify = today;
                    logMorMams1.ModifyTransactionCode =
                        (short) TransactionCode.FridayWork;
                    logMorMams1.IsAutomatic = true;
                    logMorMams1.TypeRecord = (int)StateInMaster.Exsist;
                    // The log mirrors the Friday-morning log: zero end, the fixed date-and-time
                    // text, and TypeRecord Exsist.
                    sb.Append(logMorMamRepository.AddAndUpdateLogMorMam(logMorMams1));
                    continue;
                }

                // Without a check-in, an item can only produce a record through its end time, so
                // items lacking one are skipped.
                if (item.EndOfficialMissionTime == null) continue;
                // The end must be strictly after 20:00. For example, 20:00 is skipped, while 21:15
                // is recorded.
                if (item.EndOfficialMissionTime.Value.TimeOfDay <= new TimeSpan(20, 0, 0)) continue;
                // A NightShiftWork record is dated from the end time, with zero start and end. No
                // log entry is written here, whatever isLog is.
                sb.Append(morMamRepository.AddAndUpdateMorMam(new NewMorMam
                {
                    DescriptionMor = morMamRepository.GetDescriptionMission(companyId, item.PeopleId),
                    PeopleId = item.PeopleId,
                    DateMorOnly = (PersianDateTime)item.EndOfficialMissionTime.Value.ToPersianDateTime(),
                    DateModify = today,
                    StartOfficialMissionTime = TimeSpan.Zero,
                    EndOfficialMissionTime = TimeSpan.Zero,
                    TypeMor = (short)TypeMor.NightShiftWork,
                    CompanyId = companyId,
                    FkDataBaseId = _blPeopleDataService.FkDataBaseId()
                }));
            }
            // Returns the joined repository outputs; it is empty when no item produced a record.
            return sb.ToString();
        }

    }
}
