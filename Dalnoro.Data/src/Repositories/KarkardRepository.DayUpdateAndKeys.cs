/*
 * Builds SQL text that sets an employee month's per-day statuses, and looks up stored records
 * keyed by employee number, year and month. GetDayUpdateCommand only returns the command text and
 * does not run it. Both GetByKey overloads do the same work for different work-data types: each
 * turns its items into "employee%year%month" keys, sends them as one comma-separated parameter to
 * a single stored-procedure call, and returns the rows. Input that CollectionHelper reports as
 * null or empty gets an empty list with no database call.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.Data.Repositories
{
	public partial class KarkardRepository : KarkardBaseRepository, IKarkardRepository
	{
		#region Dapper

		#region Update
		public string GetDayUpdateCommand(List<NewKarkardDayStatusData> specificMonthDayDay, long employeeNumber, int year, int month)
		{
			// Each day's status goes to that day's column of the month's row (D1..D31); for example,
			// day 1 status 3 and day 2 status 2 become "[D1] = 3,[D2] = 2".
			var specificMonthDayDayStatus = string.Join(",", specificMonthDayDay.Select(s => "[D" + s.Day + "] = " + s.DayStatus).ToArray());
			// The CommandUpdateDayStatus slots are {0} for the day assignments, then employee
			// number, year and month.
			return string.Format(CommandUpdateDayStatus, specificMonthDayDayStatus, employeeNumber, year, month);
		}
		#endregion

		public List<NewKarkerdKey> GetByKey(List<NewCalculationHourlyEmployeeWorkData> allEmployeeWorkData)
		{
			var karkarKeys = new List<NewKarkerdKey>();

			if (CollectionHelper.IsCollectionNullOrEmpty(allEmployeeWorkData))
			{
				return karkarKeys;
			}

			var sb = new StringBuilder();
			foreach (var item in allEmployeeWorkData)
			{
				// Year and month come from the calculation month's start date, so employee 1024
				// with year 5 and month 3 appends ",1024%5%3".
				sb.AppendFormat(",{0}%{1}%{2}", item.EmployeeNumber, item.DateInfo.StartDateOfMonthForCalculationMonth.Year, item.DateInfo.StartDateOfMonthForCalculationMonth.Month);
			}
			if (sb.Length > 0)
			{
				// Drops the leading comma so the parameter starts with the first key.
				sb.Remove(0, 1);

				using (var connection = _connectionFactory.GetConnection())
				{
					// The connection is disposed when the using block ends.
					karkarKeys.AddRange(connection.Query<NewKarkerdKey>(
						CommandProcedureKarkardSelectByKey, new { Keys = sb.ToString() }, commandType: CommandType.StoredProcedure, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList());
				}
			}

			return karkarKeys;
		}

		public List<NewKarkerdKey> GetByKey(List<NewCalculationEmployeeWorkData> allEmployeeWorkData)
		{
			var karkarKeys = new List<NewKarkerdKey>();

			if (CollectionHelper.IsCollectionNullOrEmpty(allEmployeeWorkData))
			{
				return karkarKeys;
			}

			var sb = new StringBuilder();
			foreach (var item in allEmployeeWorkData)
			{
				sb.AppendFormat(",{0}%{1}%{2}", item.EmployeeNumber, item.DateInfo.StartDateOfMonthForCalculationMonth.Year, item.DateInfo.StartDateOfMonthForCalculationMonth.Month);
			}

			if (sb.Length > 0)
			{
				sb.Remove(0, 1);

				using (var connection = _connectionFactory.GetConnection())
				{
					karkarKeys.AddRange(connection.Query<NewKarkerdKey>(
						CommandProcedureKarkardSelectByKey, new { Keys = sb.ToString() }, commandType: CommandType.StoredProcedure, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList());
				}
			}

			return karkarKeys;
		}
		#endregion
	}
}
