/*
 * Builds one text of daily work rows for hourly employees, choosing for each day between a row for
 * an already stored daily record and a newly built payroll record. A first pass collects a key for
 * each employee day, a single database lookup fetches the stored days matching those keys, and a
 * second pass emits the rows. The other two methods pass their arguments straight to repository
 * queries.
 */
using Dalnoro.Data;
using Dalnoro.ServiceShared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Convert = System.Convert;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class KarkerdComponent : BaseComponent
    {
        /// <summary>
        /// Both passes walk the same employees and intervals, so their keys line up. Leave days
        /// still add a key to the query but produce no row. With no intervals at all, no query runs
        /// and the result is empty.
        /// </summary>
        internal string BuildEmployeeDailyWorkText(
            List<CalculationHourlyEmployeeWorkData> employeeWorks)
        {
            var outputData = new StringBuilder();


            //fill data from employees data
            foreach (var employeeWork in employeeWorks)
            {
                var workingInterval = employeeWork.GetAvailableWorkIntervals();

                foreach (var item in workingInterval)
                {
                    var outDayData = employeeWork.GetDayWorkingData(item);

                    outputData.Append(",");
                    outputData.AppendFormat(KeyFormat, employeeWork.WorkerRecordId, outDayData.DayStartDate.ToShortDateInt);
                }
            }


            //fill data from former data

            var holder = new Dictionary<string, DailyWorkSelectByKeyResult>();

            if (outputData.Length > 0)
            {
                // Drops the comma written before the first key, so "a,b" rather than ",a,b" is
                // sent to the procedure.
                outputData.Remove(0, 1);
                var queryString = outputData.ToString();


                var queryData = Database.Procedures.DailyWorkSelectByKey(queryString);

                foreach (var item in queryData)
                {
                    // Rebuilt with the same KeyFormat as the query text so the lookups below
                    // match; if the same key is returned twice, the later record is kept.
                    holder[string.Format(KeyFormat, item.WorkerRecordId, item.DayStartDate)] = item;
                }

                queryData.Clear();
            }


            // Read once and shared by every row built from scratch below.
            var rowDay = ReadAccountValue();
            var result = new StringBuilder();
            foreach (var employeeWork in employeeWorks)
            {
                var workingInterval = employeeWork.GetAvailableWorkIntervals();

                foreach (var item in workingInterval)
                {
                    var outDayData = employeeWork.GetDayWorkingData(item);

                    if (outDayData.IsFlagSet(CalculationProcessFlags.IsCurrentIntervalAnyLeave))
                    {
                        continue;
                    }

                    // Rows are appended with no separator between them, in employee then interval
                    // order.
                    result.Append(holder.ContainsKey(string.Format(KeyFormat, employeeWork.WorkerRecordId,
                        outDayData.DayStartDate.ToShortDateInt))
                        ? FormatWorkDataRow(employeeWork, item)
                        : BuildHourlyPayrollRecord(employeeWork, item, rowDay));
                }
            }

            return result.ToString();
        }

        internal PaymentNamadResult GetPaymentResult(long workerRecordId, int fromYearPeriodStartDate, int toYearPeriodEndDate)
        {
            return Database.KarkerdRepository.GetNamadData(workerRecordId, fromYearPeriodStartDate, toYearPeriodEndDate);
        }

        internal System.Data.DataTable LoadDataTable(string year)
        {
            return Database.KarkerdRepository.CalculateSalaryMeasuringBase(year);
        }
    }
}
