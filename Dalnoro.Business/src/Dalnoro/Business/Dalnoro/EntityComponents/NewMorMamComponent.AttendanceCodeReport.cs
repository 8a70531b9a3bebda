/*
 * Turns each employee's calculated work data into MorMam records and returns the text that the
 * repositories report back. BuildMorMamReport3 walks the list once. Entries whose
 * DailyAttendanceCode is above 227 get a NewMorMam saved through morMamRepository, and a
 * NewLogMorMam through logMorMamRepository when log is true. Codes 228 to 231 and codes above 231
 * are built in two separate branches. Other entries fall through to a shift-hour update. Each
 * repository call's returned text is appended to one StringBuilder, which becomes the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.Data.Repositories;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewMorMamComponent : Shared.Components.NewBaseComponent
    {
        /// <summary>
        /// The log flag only decides whether a NewLogMorMam row is added next to each saved MorMam.
        /// It does not affect the MorMam writes or the shift-hour updates.
        /// </summary>
        internal string BuildMorMamReport3(List<NewCalculationEmployeeWorkData> calcData, bool log)
        {
            var message = new StringBuilder();
            // The current Persian date and the clock are read once before the loop. Every record
            // of one call therefore shares the same CalculateDate and YearMonthCreate, even if the
            // loop runs past midnight.
            var desDate = PersianDateTime.Now;
            var now = DateTime.Now;
            var desYearMonth = desDate.ToShortDateInt();
            foreach (var empWorkData in calcData)
            {
                if (empWorkData.DailyAttendanceCode != null)
                {
                    // Codes of 227 and below, like a null code, skip this block and go on to the
                    // shift-hour step.
                    if (empWorkData.DailyAttendanceCode > 227)
                    {
                        // The attendance code is scaled by 3600. For example, code 230 gives
                        // 828000 and code 240 gives 864000.
                        var shevMohasebe = (Convert.ToInt32(empWorkData.DailyAttendanceCode.Value)) *
                                           3600;
                        // Converting the already-integer product changes nothing, so Value and
                        // Shev end up holding the same number.
                        var morMamMohasebe = Convert.ToInt32(shevMohasebe);
                        // Codes above 231 get their own record. The fall-through path below
                        // handles only 228 to 231.
                        if (empWorkData.DailyAttendanceCode > 231)
                        {
                            // Like the entry built for codes 228 to 231, this entry sets the
                            // employee code, from-date and status.
                            var morMam = new NewMorMam
                            {
                                CodeEmployee = empWorkData.CodeEmployee,
                                FromDate = new PersianDateTime(empWorkData.WorkDate).ToShortDateInt(),
                                Status = 1,
                                DailyAttendanceCode = empWorkData.DailyAttendanceCode.Value,
                                BenefitTypeId = 11,
                                CalculateDate = now,
                                YearMonthCreate = desYearMonth,
                                Value = morMamMohasebe,
                                Shev = shevMohasebe,
                                BranchId = CurrentContext.BranchId.Value,
                                Description = string.Format(ProcessMessageHelper.MorMamGhatInsertMessageIncompleteInsert, new PersianDateTime(empWorkData.WorkDate)),
                            };
                            // This branch calls AddOrUpdateFirmanFaaliat with false as a second
                            // argument, while the 228 to 231 branch uses the one-argument call.
                            message.Append(morMamRepository.AddOrUpdateFirmanFaaliat(morMam, false));
                            if (log)
                            {
                                var logMorMam = new NewLogMorMam();
                                logMorMam.BranchId = CurrentContext.BranchId.Value;
                                logMorMam.ProcessType = (short)ProcessEnum.InsertMorMam;
                                logMorMam.CalculateType = (short)CurrentContext.ProcessType;
                                logMorMam.CalculateDate = now;
                                logMorMam.CalculateUser = CurrentContext.FullUserName;
                                logMorMam.CalculateGeyer = string.Empty;
                                logMorMam.PersianDate = new PersianDateTime(empWorkData.WorkDate).ToShortDateInt();
                                logMorMam.BenefitId = 11;
                                logMorMam.BenefitName = string.Format(ProcessMessageHelper.MorMamGhatInsertMessageIncompleteInsert, new PersianDateTime(empWorkData.WorkDate)); 
                                logMorMam.EmployeeCode = empWorkData.CodeEmployee;
                                // Here the log keeps the entry's own attendance code as Shev.
                                logMorMam.Shev = (short)empWorkData.DailyAttendanceCode;
                                logMorMam.MorMamHourPrice = null;
                                logMorMam.ValueMorMam = morMamMohasebe;
                                logMorMam.ValueMorMamTime = shevMohasebe;
                                logMorMam.CalculationMessageDetail = string.Empty;
                                message.Append(logMorMamRepository.Add(logMorMam));

                            }
                            // Skipping ahead keeps this entry out of the 228 to 231 branch and out
                            // of the shift-hour update.
                            continue;
                        }
                        // Only codes 228 to 231 reach this point. This record also sets
                        // DesYearMonth from the work date but leaves DailyAttendanceCode unset.
                        var morMam1 = new NewMorMam();
                        morMam1.CodeEmployee = empWorkData.CodeEmployee;
                        morMam1.FromDate = new PersianDateTime(empWorkData.WorkDate).ToShortDateInt();
                        morMam1.DesYearMonth = new PersianDateTime(empWorkData.WorkDate).ToDateTime();
                        morMam1.CalculateDate = now;
                        morMam1.YearMonthCreate = desYearMonth;
                        morMam1.Value = morMamMohasebe;
                        morMam1.Shev = shevMohasebe;
                        morMam1.BranchId = CurrentContext.BranchId.Value;
                        morMam1.Status = 1;
                        morMam1.Description =
                            string.Format(ProcessMessageHelper.MorMamGhatInsertMessageIncompleteInsert,
                            new PersianDateTime(empWorkData.WorkDate));
                        morMam1.BenefitTypeId = 11;
                        // This call uses the one-argument overload, unlike the branch for codes
                        // above 231.
                        message.Append(morMamRepository.AddOrUpdateFirmanFaaliat(morMam1));
                        if (log)
                        {
                            var logProcessNonWorkDay = new NewLogMorMam();
                            logProcessNonWorkDay.BranchId = CurrentContext.BranchId.Value;
                            logProcessNonWorkDay.ProcessType = (short)ProcessEnum.InsertMorMam;
                            logProcessNonWorkDay.CalculateType = (short)CurrentContext.ProcessType;
                            logProcessNonWorkDay.CalculateDate = now;
                            logProcessNonWorkDay.CalculateUser = CurrentContext.FullUserName;
                            logProcessNonWorkDay.CalculateGeyer = String.Empty;
                            logProcessNonWorkDay.BenefitId = 11;
                            logProcessNonWorkDay.PersianDate = new PersianDateTime(empWorkData.WorkDate).ToShortDateInt();
                            logProcessNonWorkDay.BenefitName = String.Format(ProcessMessageHelper.MorMamGhatInsertMessageIncompleteInsert, new PersianDateTime(empWorkData.WorkDate));
                            logProcessNonWorkDay.EmployeeCode = empWorkData.CodeEmployee;
                            // For every code from 228 to 231, the log stores 227 as Shev rather
                            // than the entry's own code.
                            logProcessNonWorkDay.Shev = (short)227;
                            logProcessNonWorkDay.MorMamHourPrice = null;
                            logProcessNonWorkDay.ValueMorMam = morMamMohasebe;
                            logProcessNonWorkDay.ValueMorMamTime = shevMohasebe;
                            logProcessNonWorkDay.CalculationMessageDetail = String.Empty;
                            message.Append(logMorMamRepository.Add(logProcessNonWorkDay));
                        }
                        // Skipping ahead means an entry with a code above 227 never triggers the
                        // shift-hour update, whatever its ShiftMorHour holds.
                        continue;
                    }

                }
                // Reached only when the attendance code is null or at most 227.
                if (empWorkData.ShiftMorHour != null)
                {
                    // Only hours above ZeroHour trigger an update. The call receives just the hour
                    // value, with no employee code or date.
                    if (empWorkData.ShiftMorHour > (decimal)ShiftMorHourConstants.ZeroHour)
                    {
                        message.Append(
                            morMamRepository.UpdateMorMamByShift(empWorkData.ShiftMorHour.Value));
                    }
                }
            }
            // Messages appear in input order. An empty list, or one where no entry hits any
            // branch, returns an empty string.
            return message.ToString();
        }
    }
}
