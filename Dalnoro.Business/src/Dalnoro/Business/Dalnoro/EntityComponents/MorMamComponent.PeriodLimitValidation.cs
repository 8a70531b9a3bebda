/*
 * Checks whether a Mor_Mam record would push one employee's total days for its type past the
 * yearly and monthly limits, which come from the nearest parameter file cache for the given param.
 * In each list of records fetched through GetMorMamByPeriod, the candidate replaces any stored
 * record with the same RefNumber, and CalculateMorMamDays totals each window. A record within one
 * month is checked against its year and its month, then the method returns at once. Longer records
 * get yearly checks for their start year, or for both years when they cross a year boundary, and
 * then a check for every month they touch. The first failing check decides the returned status.
 */
using System.Collections.Generic;
using System.Linq;
using MD.PersianDateTime;
using LinqKit;
using System.Data.Common;
using Dalnoro.Data;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts;
using System.Data.Entity;
using Dalnoro.Common;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class MorMamComponent : BaseComponent
    {
        /// <summary>
        /// Returns NoConflict only when every check passes. Both E_DateStandardDatePersian and
        /// MamPerTypeID must have values, since .Value throws InvalidOperationException on null.
        /// The using block disposes the ParamFileComponent on every return path.
        /// </summary>
        private DalnoroDefinitions.OperationResultStatus ValidateMorMam(Mor_Mam mam, int param)
        {
            using (var workingProgramComponent = new ParamFileComponent(CurrentFinancialYear, SharedParameter))
            {
                // The yearly window always comes from the start date's year; the end date's year
                // is used only in the cross-year branch.
                PersianDateTime start = GetYearStartDate(mam.S_DateStandardDatePersian.Year);
                PersianDateTime end = GetYearEndDate(mam.S_DateStandardDatePersian.Year);

                // One-month case: start and end share year and month, so one yearly and one
                // monthly total cover the whole record. The method returns from this block without
                // reaching the per-month loop.
                if (mam.S_DateStandardDatePersian.Year == mam.E_DateStandardDatePersian.Value.Year && mam.S_DateStandardDatePersian.Month == mam.E_DateStandardDatePersian.Value.Month)
                {
                    PersianDateTime monthStart = new PersianDateTime(mam.S_DateStandardDatePersian.Year, mam.S_DateStandardDatePersian.Month, 1);
                    PersianDateTime monthEnd = new PersianDateTime(mam.S_DateStandardDatePersian.Year, mam.S_DateStandardDatePersian.Month, GetMonthDayCount(mam.S_DateStandardDatePersian.Year, mam.S_DateStandardDatePersian.Month));

                    List<int> ids = new List<int>();
                    ids.Add(mam.Emp_No);

                    List<int> types = new List<int>();
                    types.Add(mam.MamPerTypeID.Value);
                    // Fetches this employee's records of the same type for the whole start year;
                    // the month's subset is derived from this list rather than fetched again.
                    List<Mor_Mam> oldMams = GetMorMamByPeriod(ids, types, start, end);

                    // Only records whose start date falls inside the month count toward the month
                    // total here.
                    List<Mor_Mam> monthMams = oldMams.Where(a => a.S_DateStandardDatePersian >= monthStart && a.S_DateStandardDatePersian <= monthEnd).ToList();
                    // Removing by RefNumber before adding mam keeps a stored copy of the same
                    // record from being counted twice, and a record that matches nothing is simply
                    // appended. Both lists need the removal, because monthMams was built from
                    // oldMams before it.
                    monthMams.RemoveAll(a => a.RefNumber == mam.RefNumber);
                    oldMams.RemoveAll(a => a.RefNumber == mam.RefNumber);
                    monthMams.Add(mam);
                    oldMams.Add(mam);

                    int old_hour = CalculateMorMamDays(oldMams, start, end, null);
                    int old_hour_month = CalculateMorMamDays(monthMams, monthStart, monthEnd, null);

                    List<int> param_2 = new List<int>();
                    param_2.Add(param);

                    // Only the first cache returned is used; if there is none, validation ends
                    // with YearlyRowNotHaveRecords.
                    ParamFileYearlyCache cmps = workingProgramComponent
                            .LoadNearestParamFileCachesByYear(param_2, mam.S_DateStandardDatePersian.Year).FirstOrDefault();

                    if (cmps == null)
                    {
                        return DalnoroDefinitions.OperationResultStatus.MorMam_HasLeaveCapacityByParam_YearlyRowNotHaveRecords;
                        //result: محاسبات مامور رسمی بدلیل عدم وجود پرونده پارامتری بازگشت داده نشده است
                    }

                    // Totals are compared with strict greater-than, so a total equal to the limit
                    // passes. With YearlyMaxDays 12, a total of 12 passes and 13 returns
                    // YearlyHourExceeded.
                    if (old_hour > cmps.YearlyMaxDays)
                    {
                        return DalnoroDefinitions.OperationResultStatus.MorMam_HasLeaveCapacityByParam_YearlyMahamoriatRasmi_YearlyHourExceeded;
                        //result: ظرفیت مصرف شده امسال بیشتر از حد مجاز تعیین شده می باشد
                    }

                    // The yearly limit is checked first, so a record that breaks both limits
                    // reports the yearly status.
                    if (old_hour_month > cmps.MonthlyMaxDays)
                    {
                        return DalnoroDefinitions.OperationResultStatus.MorMam_HasLeaveCapacityByParam_YearlyMahamoriatRasmi_MothlyHourExceeded;
                        //result: ظرفیت مصرف شده ماه جاری بیشتر از حد مجاز تعیین شده می باشد
                    }

                    return DalnoroDefinitions.OperationResultStatus.MorMam_HasLeaveCapacityByParam_NoConflict;
                }

                // A record spanning months of one year is checked against that year's limit
                // before the per-month checks below.
                if (mam.S_DateStandardDatePersian.Year == mam.E_DateStandardDatePersian.Value.Year)
                {
                    // The same start-year list is rebuilt with mam replacing its stored copy. A
                    // pass here falls through to the per-month loop rather than returning.
                    List<Mor_Mam> sameYearMams = GetMorMamByPeriod(new List<int> { mam.Emp_No }, new List<int> { mam.MamPerTypeID.Value }, start, end);
                    sameYearMams.RemoveAll(a => a.RefNumber == mam.RefNumber);
                    sameYearMams.Add(mam);
                    ParamFileYearlyCache cmpsy = workingProgramComponent
                            .LoadNearestParamFileCachesByYear(new List<int> { param }, mam.S_DateStandardDatePersian.Year).FirstOrDefault();
                    if (cmpsy == null)
                    {
                        return DalnoroDefinitions.OperationResultStatus.MorMam_HasLeaveCapacityByParam_YearlyRowNotHaveRecords;
                    }
                    if (CalculateMorMamDays(sameYearMams, start, end, null) > cmpsy.YearlyMaxDays)
                    {
                        return DalnoroDefinitions.OperationResultStatus.MorMam_HasLeaveCapacityByParam_YearlyMahamoriatRasmi_YearlyHourExceeded;
                    }
                }

                // Cross-year case: the record's days are checked against the start year's limit
                // and the end year's limit separately, each with the records fetched for that
                // year.
                if (mam.S_DateStandardDatePersian.Year != mam.E_DateStandardDatePersian.Value.Year)
                {
                    if (mam.S_DateStandardDatePersian.Year - mam.E_DateStandardDatePersian.Value.Year > 1)
                    {
                        return DalnoroDefinitions.OperationResultStatus.MorMam_HasLeaveCapacityByParam_YearRangeExceeded;
                    }

                    // The second yearly window comes from the end date's year.
                    PersianDateTime nextStart = GetYearStartDate(mam.E_DateStandardDatePersian.Value.Year);
                    PersianDateTime nextEnd = GetYearEndDate(mam.E_DateStandardDatePersian.Value.Year);

                    List<int> ids_3 = new List<int>();
                    ids_3.Add(mam.Emp_No);

                    List<int> types_3 = new List<int>();
                    types_3.Add(mam.MamPerTypeID.Value);
                    List<Mor_Mam> nextYearMams = GetMorMamByPeriod(ids_3, types_3, nextStart, nextEnd);

                    List<int> ids_4 = new List<int>();
                    ids_4.Add(mam.Emp_No);

                    List<int> types_4 = new List<int>();
                    types_4.Add(mam.MamPerTypeID.Value);
                    List<Mor_Mam> yearMams = GetMorMamByPeriod(ids_4, types_4, start, end);

                    List<int> param_3 = new List<int>();
                    param_3.Add(param);

                    // The start-year limit is looked up by end.Year, the year of the window from
                    // GetYearEndDate, and the end-year limit by the end date's year, so each year
                    // may use a different cache.
                    ParamFileYearlyCache cmpy = workingProgramComponent
                                .LoadNearestParamFileCachesByYear(param_3, end.Year).FirstOrDefault();

                    if (cmpy == null)
                    {
                        return DalnoroDefinitions.OperationResultStatus.MorMam_HasLeaveCapacityByParam_YearlyRowNotHaveRecords;
                        //result: محاسبات مامور رسمی بدلیل عدم وجود پرونده پارامتری بازگشت داده نشده است
                    }

                    List<int> param_4 = new List<int>();
                    param_4.Add(param);

                    ParamFileYearlyCache cmpn = workingProgramComponent
                                .LoadNearestParamFileCachesByYear(param_4, mam.E_DateStandardDatePersian.Value.Year).FirstOrDefault();
                    if (cmpn == null)
                    {
                        return DalnoroDefinitions.OperationResultStatus.MorMam_HasLeaveCapacityByParam_YearlyRowNotHaveRecords;
                        //result: محاسبات مامور رسمی بدلیل عدم وجود پرونده پارامتری بازگشت داده نشده است
                    }

                    // mam is added to both year lists so that each year's total includes it when
                    // measured over that year's window.
                    nextYearMams.RemoveAll(a => a.RefNumber == mam.RefNumber);
                    yearMams.RemoveAll(a => a.RefNumber == mam.RefNumber);
                    yearMams.Add(mam);
                    nextYearMams.Add(mam);

                    int old_hour_year = CalculateMorMamDays(yearMams, start, end, null);
                    int old_hour_next_year = CalculateMorMamDays(nextYearMams, nextStart, nextEnd, null);

                    // Either year going over its own limit returns the yearly status; this branch
                    // never returns the monthly status.
                    if (old_hour_year > cmpy.YearlyMaxDays || old_hour_next_year > cmpn.YearlyMaxDays)
                    {
                        return DalnoroDefinitions.OperationResultStatus.MorMam_HasLeaveCapacityByParam_YearlyMahamoriatRasmi_YearlyHourExceeded;
                        //result: ظرفیت مصرف شده امسال بیشتر از حد مجاز تعیین شده می باشد
                    }

                    yearMams.Remove(mam);
                    nextYearMams.Remove(mam);
                }

                // The window runs from the first day of the start month to the last day of the end
                // month, so the fetched records cover whole months even when mam starts or ends
                // mid-month.
                PersianDateTime firstMonthStart = new PersianDateTime(mam.S_DateStandardDatePersian.Year, mam.S_DateStandardDatePersian.Month, 1);
                PersianDateTime lastMonthEnd = new PersianDateTime(mam.E_DateStandardDatePersian.Value.Year, mam.E_DateStandardDatePersian.Value.Month,
                    GetMonthDayCount(mam.E_DateStandardDatePersian.Value.Year, mam.E_DateStandardDatePersian.Value.Month));

                List<int> ids_5 = new List<int>();
                ids_5.Add(mam.Emp_No);

                List<int> types_5 = new List<int>();
                types_5.Add(mam.MamPerTypeID.Value);
                List<Mor_Mam> periodMams = GetMorMamByPeriod(ids_5, types_5, firstMonthStart, lastMonthEnd);

                // Same RefNumber replacement as before, now over the whole multi-month window.
                periodMams.RemoveAll(a => a.RefNumber == mam.RefNumber);
                periodMams.Add(mam);

                // The loop variable keeps mam's start day and steps one month at a time until it
                // passes lastMonthEnd. A start of 1402/11/20 and an end of 1403/01/05 give
                // 1402/11/20, 1402/12/20 and 1403/01/20. The last of these is still before the end
                // of month 1, so three months are checked.
                for (PersianDateTime month = new PersianDateTime(mam.S_DateStandardDatePersian.Year, mam.S_DateStandardDatePersian.Month, mam.S_DateStandardDatePersian.Day); month <= lastMonthEnd; month = month.AddMonths(1))
                {
                    PersianDateTime monthStart = new PersianDateTime(month.Year, month.Month, 1);
                    PersianDateTime monthEnd = new PersianDateTime(month.Year, month.Month, GetMonthDayCount(month.Year, month.Month));

                    // Each month's total is taken from the full window list, restricted to that
                    // month's first and last days.
                    int old_hour_month = CalculateMorMamDays(periodMams, monthStart, monthEnd, null);

                    List<int> param_5 = new List<int>();
                    param_5.Add(param);

                    // The limit is loaded in each iteration by that month's year, so months in
                    // different years can use different monthly limits.
                    ParamFileYearlyCache cmpm = workingProgramComponent
                                .LoadNearestParamFileCachesByYear(param_5, month.Year).FirstOrDefault();
                    if (cmpm == null)
                    {
                        return DalnoroDefinitions.OperationResultStatus.MorMam_HasLeaveCapacityByParam_YearlyRowNotHaveRecords;
                        //result: محاسبات مامور رسمی بدلیل عدم وجود پرونده پارامتری بازگشت داده نشده است
                    }

                    if (old_hour_month > cmpm.MonthlyMaxDays)
                    {
                        return DalnoroDefinitions.OperationResultStatus.MorMam_HasLeaveCapacityByParam_YearlyMahamoriatRasmi_MothlyHourExceeded;
                        //result: ظرفیت مصرف شده ماه جاری بیشتر از حد مجاز تعیین شده می باشد
                    }
                }

                // Reached only when no earlier yearly or monthly check returned.
                return DalnoroDefinitions.OperationResultStatus.MorMam_HasLeaveCapacityByParam_NoConflict;
                //result: در پایان محاسبات داده مندفری فاقد مغایرات می باشد
            }
        }
    }
}
