/*
 * Produces one concatenated text for a batch of employee work data, in a monthly form
 * (BuildEmployeeKarkerdText) and a per-day form (BuildEmployeeDailyWorkText). Each method first
 * gathers a formatted key for every employee period, loads the matching stored rows in a single
 * SelectByIds call, and indexes them by the same key format. A second pass then chooses, per
 * entry, between two helpers depending on whether a stored row exists for that key, and appends
 * the results in input order. The default transaction type is read once, before that second pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class KarkerdComponent : BaseComponent
    {
        internal string BuildEmployeeKarkerdText(
            List<CalculationEmployeeWorkData> calculationEmployeeWorkDatas)
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder idsBuilder = new StringBuilder();

            var idsInfo = new Dictionary<string, KarkerdSelectByKeyResult>();
            foreach (var calculationEmployeeWorkData in calculationEmployeeWorkDatas)
            {
                // Every key gets a leading comma, so two employees give ",k1,k2"; the Remove below
                // strips the first comma to leave "k1,k2".
                idsBuilder.Append("," + string.Format(ContainsLikeFormat, calculationEmployeeWorkData.EmployeeId,
                    calculationEmployeeWorkData.Interval.StartDate.Year,
                    calculationEmployeeWorkData.Interval.StartDate.Month));
            }

            // With an empty input list nothing is appended, the database call is skipped and
            // idsInfo stays empty, so the later lookups all miss.
            if (idsBuilder.Length > 1)
            {
                idsBuilder.Remove(0, 1);
                var dataResult = Database.Karkerds.SelectByIds(idsBuilder.ToString());

                foreach (KarkerdSelectByKeyResult data in dataResult)
                {
                    // Rows are re-keyed with ContainsLikeFormat so the lookup in the second loop
                    // matches the keys sent to SelectByIds; Add throws if two returned rows share
                    // employee, year and month.
                    idsInfo.Add(
                        string.Format(ContainsLikeFormat, data.EmployeeId, data.Year, data.Month), data);
                }

                dataResult.Clear();
            }

            // Passed only to the insert-building helper, for employees whose month has no stored
            // row.
            int defaultTransactionType = ReadAccountValue();
            foreach (var calculationEmployeeWorkData in calculationEmployeeWorkDatas)
            {
                var presentationDatasInDailyList = new List<string>();

                // The employee's first piece of text depends only on whether a row exists for the
                // interval's start year and month; it always precedes that employee's monthly
                // update pieces.
                presentationDatasInDailyList.Add(idsInfo.ContainsKey(
                    string.Format(ContainsLikeFormat, calculationEmployeeWorkData.EmployeeId,
                        calculationEmployeeWorkData.Interval.StartDate.Year,
                        calculationEmployeeWorkData.Interval.StartDate.Month))
                    ? FormatMonthlyWorkReport(calculationEmployeeWorkData)
                    : BuildKarkerdInsertCommand(calculationEmployeeWorkData, defaultTransactionType));

                var dayEntries = new List<DayEntry>();

                var dateGivens = calculationEmployeeWorkData.Dates;
                // Each value in Dates is the lookup key into
                // CalculationDayRelatedDataInIntervalList, so the day entries follow the order of
                // Dates.
                foreach (var t in dateGivens)
                {
                    var calculationDayRelatedDataInInterval =
                        calculationEmployeeWorkData.CalculationDayRelatedDataInIntervalList[t];

                    dayEntries.Add(new DayEntry
                    {
                        Year = calculationDayRelatedDataInInterval.Date.Year,
                        Month = calculationDayRelatedDataInInterval.Date.Month,
                        Day = calculationDayRelatedDataInInterval.Date.Day,
                        Value = CalculationEngineComponent.GetDayWorkInfo(calculationDayRelatedDataInInterval)
                    });
                }

                PersianDateTime persianDate = calculationEmployeeWorkData.Interval.StartDate;
                // Walks every month from the start month to the end month inclusive, comparing
                // years first so a year boundary works: start 1402/11 and end 1403/02 visit 11,
                // 12, 1 and 2.
                while (persianDate.Year < calculationEmployeeWorkData.Interval.EndDate.Year ||
                       (persianDate.Year == calculationEmployeeWorkData.Interval.EndDate.Year &&
                        persianDate.Month <= calculationEmployeeWorkData.Interval.EndDate.Month))
                {
                    var monthEntries = dayEntries
                        .Where(x => x.Year == persianDate.Year && x.Month == persianDate.Month)
                        .ToList();
                    // Months without any day entries produce no update text.
                    if (monthEntries.Any())
                    {
                        presentationDatasInDailyList.Add(BuildUpdateStatement(monthEntries,
                            calculationEmployeeWorkData.EmployeeId, persianDate.Year, persianDate.Month));
                    }

                    persianDate = persianDate.AddMonths(1);
                }

                // Pieces are appended in list order: the start-month piece first, then one piece
                // per month that has days.
                foreach (string s in presentationDatasInDailyList)
                {
                    sb.Append(s);
                }
            }

            return sb.ToString();
        }

        internal string BuildEmployeeDailyWorkText(
            List<CalculationEmployeeWorkData> calculationEmployeeWorkDatas)
        {
            var idsInfo = new Dictionary<string, DailyWorkSelectByKeyResult>();

            var sbBuilder = new StringBuilder();
            var idsBuilder = new StringBuilder();

            foreach (var calculationEmployeeWorkData in calculationEmployeeWorkDatas)
            {
                var dates = calculationEmployeeWorkData.Dates;
                foreach (var d in dates)
                {
                    var calculationDayRelatedDataInInterval =
                        calculationEmployeeWorkData.CalculationDayRelatedDataInIntervalList[d];
                    // One key per day, built from the employee id and the day's ToShortDateInt, so
                    // an employee with 30 dates contributes 30 keys.
                    idsBuilder.Append("," + string.Format(KeyFormat, calculationEmployeeWorkData.EmployeeId,
                        calculationDayRelatedDataInInterval.Date.ToShortDateInt));
                }
            }

            if (idsBuilder.Length > 1)
            {
                idsBuilder.Remove(0, 1);

                var dataResult = Database.DailyWorks.SelectByIds(idsBuilder.ToString());

                foreach (DailyWorkSelectByKeyResult data in dataResult)
                {
                    // Re-keyed from EmployeeId and YearMonthDay to match the requested keys; a
                    // duplicate row for the same employee and day makes Add throw.
                    idsInfo.Add(
                        string.Format(KeyFormat, data.EmployeeId, data.YearMonthDay), data);
                }
            }

            int defaultTransactionType = ReadAccountValue();

            foreach (CalculationEmployeeWorkData calculationEmployeeWorkData in calculationEmployeeWorkDatas)
            {
                int[] dates = calculationEmployeeWorkData.Dates;
                foreach (var d in dates)
                {
                    CalculationDayRelatedDataInInterval calculationDayRelatedDataInInterval =
                        calculationEmployeeWorkData.CalculationDayRelatedDataInIntervalList[d];

                    // Days carrying the Realization flag are skipped and add no text.
                    if (!calculationDayRelatedDataInInterval.Flags.HasFlag(CalculationProcessFlags.Realization))
                    {
                        // A day with a stored row goes to FormatWorkDataLine; a day without one
                        // goes to ExecuteDailyWorkQuery, which also receives the default
                        // transaction type.
                        sbBuilder.Append(idsInfo.ContainsKey(
                                string.Format(KeyFormat,
                                    calculationEmployeeWorkData.EmployeeId,
                                    calculationDayRelatedDataInInterval.Date.ToShortDateInt))
                            ? FormatWorkDataLine(calculationEmployeeWorkData, d)
                            : ExecuteDailyWorkQuery(calculationEmployeeWorkData, d, defaultTransactionType));
                    }
                }
            }

            return sbBuilder.ToString();
        }
    }
}
