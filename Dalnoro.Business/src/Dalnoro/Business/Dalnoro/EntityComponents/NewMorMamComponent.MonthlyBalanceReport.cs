/*
 * Turns each employee's calculated monthly value into text lines returned by the mor-mam and log
 * repositories, collected in one string for the caller. An employee with an existing record and a
 * zero value gets a delete line. A nonzero value gets an insert line when no record exists, or an
 * update line carrying the existing id when one does. When last-month processing is requested,
 * each nonzero value also adds a log line. Nothing is persisted here; the caller receives the
 * joined text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data.Repositories;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewMorMamComponent : NewBaseComponent
    {
        /// <summary>
        /// An empty list, or employees with zero values and no record, yield an empty string.
        /// </summary>
        internal string BuildMorMamReport(List<NewCalculationEmployeeWorkData> newCalculationEmployeeWorkDatas, bool calLastMonthMorMam)
        {
            var sb = new StringBuilder();
            // The calculation year comes from the current month's end, while each record's own
            // Year comes from the employee's PersianDate, so the two can differ.
            var persianDateEndOfMonth = DateHelper.GetNewGetNewLastDayOfMonth();
            var dateNow = DateHelper.Now;
            var year = persianDateEndOfMonth.Year;
            // The company name text is used as a format string, and each employee's month name
            // fills its placeholder.
            var desc = GetEmployeeBaseCompanyName();
            foreach (var employee in newCalculationEmployeeWorkDatas)
            {
                // A zero value with no existing record matches neither branch and adds nothing.
                if (employee.NewMorMam != null && employee.MorMamValue == 0)
                {
                    sb.AppendLine(morMamRepository.MapDelete(employee.NewMorMam.Id));
                    continue;
                }

                if (employee.MorMamValue != 0)
                {
                    // The yearly field gets the magnitude and the monthly field keeps the sign;
                    // for example, -5 stores 5 and -5.
                    var absoluteAmount = Math.Abs(employee.MorMamValue);
                    var amount = employee.MorMamValue;
                    var persianDate = PersianDateTime.Parse(employee.PersianDate);
                    NewMorMam newMorMam;
                    if (employee.NewMorMam == null)
                    {
                        // A new record fills every field, including the creator, with no lock and
                        // an empty cause.
                        newMorMam = new NewMorMam
                        {
                            EmployeeId = employee.EmployeeId,
                            Year = persianDate.Year,
                            MorMamDate = persianDate.ToDateTime(),
                            LockedUserId = null,
                            LockedDateTime = null,
                            AnnualValuesYearlyId = absoluteAmount,
                            AnnualValuesMonthlyId = amount,
                            Cause = string.Empty,
                            CalculationYear = year,
                            AnnualType = (short)AnnualTypeEnum.Earned,
                            Description = string.Format(desc, persianDate.MonthName),
                            AmountRemaining = 0,
                            CreatorUserId = UserDetailTypeInfo.UserId.Value,
                            CreatedDateTime = dateNow
                        };

                        sb.AppendLine(morMamRepository.Map(newMorMam));
                    }
                    else
                    {
                        // An update sets only the id, amounts, description, remaining amount,
                        // calculation year and creator fields, and passes true to the same Map
                        // method.
                        newMorMam = new NewMorMam
                        {
                            Id = employee.NewMorMam.Id,
                            AnnualValuesYearlyId = absoluteAmount,
                            AnnualValuesMonthlyId = amount,
                            Description = string.Format(desc, persianDate.MonthName),
                            AmountRemaining = 0,
                            CreatedDateTime = dateNow,
                            CalculationYear = year,
                            CreatorUserId = UserDetailTypeInfo.UserId.Value
                        };

                        sb.AppendLine(morMamRepository.Map(newMorMam, true));
                    }

                    // Log lines mirror the same amounts and description but add user, form and
                    // IP-type details, with LastValue set to 0.
                    if (calLastMonthMorMam)
                    {
                        var newLogMorMam = new NewLogMorMam();
                        newLogMorMam.UserId = UserDetailTypeInfo.UserId.Value;
                        newLogMorMam.UserIp = (short)UserDetailTypeInfo.UserDetailType.Value;
                        newLogMorMam.FormName = UserDetailTypeInfo.FormName.Trim();
                        newLogMorMam.MessageInfo = string.Empty;
                        newLogMorMam.CreatedDateTime = dateNow;
                        newLogMorMam.AnnualType = (short)AnnualTypeEnum.Earned;
                        newLogMorMam.EmployeeId = employee.EmployeeId;
                        newLogMorMam.Year = persianDate.Year;
                        newLogMorMam.MorMamDate = persianDate.ToDateTime();
                        newLogMorMam.LockedUserId = null;
                        newLogMorMam.LockedDateTime = null;
                        newLogMorMam.AmountEarned = absoluteAmount;
                        newLogMorMam.AmountMorMam = amount;
                        newLogMorMam.Cause = string.Empty;
                        newLogMorMam.CalculationYear = year;
                        newLogMorMam.LastValue = 0;
                        newLogMorMam.Description = string.Format(desc, persianDate.MonthName).Trim();
                        newLogMorMam.AmountRemaining = 0;
                        if (employee.NewMorMam != null)
                        {
                            newLogMorMam.NewMorMamId = employee.NewMorMam.Id;
                        }

                        var newLogMorMamStr = employee.NewMorMam == null
                            ? logMorMamRepository.Map(newLogMorMam)
                            : logMorMamRepository.MapWithMorMamId(newLogMorMam);
                        sb.AppendLine(newLogMorMamStr);
                    }

                }
            }

            // Each appended piece ends with a line break, so the result has one line per action.
            return sb.ToString();
        }
    }
}
