/*
 * Reads per-employee monthly Calen rows, each carrying a year, a month and one property per day
 * named D plus the day number, and expands them into one CalendarStandardFormat entry per row and
 * day. The public and internal entry points take branch lists with Persian or Gregorian dates,
 * year and month pairs or a day code. Most of them turn these into a Persian start and end date,
 * check their order, and go through GetStandardFormatByPersianRange into the shared
 * GetCalendarStandardFormat expander. Current-user variants first narrow the branches the user can
 * reach, by intersecting with cached branches or by a LinqKit predicate. ChangeStatusOfSpecificDay
 * hands one day's status to the employee and group components inside a single transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Dalnoro.Data;
using LinqKit;
using System.Text.RegularExpressions;
using Dalnoro.Common;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Data.CustomValidation;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Linq.Expressions;
using System.Linq;
using ServiceShared;
using System.Text;
using System.Linq.Expressions;
using System.Reflection;
using MD.PersianDateTime;
using ServiceShared.ServiceLayerShared;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
	public partial class CalendarComponent : BaseComponent
	{
		/// <summary>
		/// Set on the first Dispose call so that later calls return without disposing the base
		/// again.
		/// </summary>
		private bool _disposed;

		#region Constructor

		public CalendarComponent(DalnoroEntities database, SharedParameters sharedParameter)
			:
			base(database, sharedParameter)
		{

		}

		#endregion

		#region Methods

		#region Temp Methods

		/// <summary>
		/// A null list returns an empty result. Requested codes the current user has no cached
		/// branch for are dropped silently, so a list of only foreign codes yields an empty branch
		/// list and not an error.
		/// </summary>
		public List<CalendarStandardFormat> GetCalendarStandardFormatForCurrentUser(List<int> branchCodes, PersianDateTime startDate, PersianDateTime endDate)
		{
			if (branchCodes == null) { return new List<CalendarStandardFormat>(); }

			using (var branchComponent = new BranchComponent(Database, SharedParameter))
			{
				var accessibleBranchCodes = branchComponent.SearchCurrentUserCachedBranches(row => true).Select(row => row.BranchCode).Intersect(branchCodes).ToList();

				return GetStandardFormatByPersianRange(accessibleBranchCodes, startDate, endDate);
			}
		}

		public List<CalendarStandardFormat> ZaltaVelGetCalendarStandardFormat(PersianDateTime startDate, PersianDateTime endDate)
		{
			// Equal start and end are allowed. Only a start after the end is rejected, and the
			// comparison is on the full DateTime value.
			if (startDate.ToDateTime() > endDate.ToDateTime())
				throw new InputParameterValidationException(OperationResultStatus.StartedEndedAtMustDiffers);

			return GetCalendarStandardFormat(Database.ZaltaVelCalendarSet.GetCalendarByDateRange(startDate, endDate), startDate, endDate);
		}

		public List<Calen> GetCalendarForCurrentUser(List<int> branchCodes, PersianDateTime startDate, PersianDateTime endDate)
		{
			if (branchCodes == null) { return new List<Calen>(); }

			using (var branchComponent = new BranchComponent(Database, SharedParameter))
			{
				// Same narrowing as GetCalendarStandardFormatForCurrentUser: only requested codes
				// that also appear among the user's cached branches reach GetCalendar.
				var accessibleBranchCodes = branchComponent.SearchCurrentUserCachedBranches(row => true).Select(row => row.BranchCode).Intersect(branchCodes).ToList();

				return GetCalendar(accessibleBranchCodes, startDate, endDate);
			}
		}

		public void ChangeStatusOfSpecificDay(List<int> updateableItems, PersianDateTime datePersian, DayStatusEmployeeWorkProgramEnumeration dayStatus,
			UpdateCalenTypeEnumeration updateType)
		{
			// Rejects values outside the enumeration (for example, a raw integer cast in) as well
			// as the two placeholder members None and Unknown.
			if (!Enum.IsDefined(typeof(DayStatusEmployeeWorkProgramEnumeration), dayStatus) || dayStatus == DayStatusEmployeeWorkProgramEnumeration.None || dayStatus == DayStatusEmployeeWorkProgramEnumeration.Unknown)
			{
				throw new InputParameterValidationException(OperationResultStatus.CalenTypeIsNotSupportedInThisSituation);
			}

			var groups = new List<short>();
			var persons = new List<int>();
			// Both fills both lists and each single option fills one list. Any other value leaves
			// both lists empty, so the transaction below completes with no component call.
			switch (updateType)
			{
				case UpdateCalenTypeEnumeration.Both:
					groups.AddRange(GetGroups(updateableItems));
					persons.AddRange(GetPersons(updateableItems));
					break;
				case UpdateCalenTypeEnumeration.Group:
					groups.AddRange(GetGroups(updateableItems));
					break;
				case UpdateCalenTypeEnumeration.Person:
					persons.AddRange(GetPersons(updateableItems));
					break;
				default:
					break;
			}

			// Both component calls share one scope. If either throws, Complete is never reached
			// and disposing the scope rolls back the work of both.
			using (var scope = new TransactionScope(DefaultTransactionScopeOption))
			{
				// Persons are processed before groups. An empty list skips its component entirely.
				if (persons.IsCollectionNotNullOrEmpty())
				{
					using (var employeeComponent = new EmployeeComponent(Database, SharedParameter))
					{
						employeeComponent.GetDayStatus(persons, datePersian, dayStatus);
					}
				}
				if (groups.IsCollectionNotNullOrEmpty())
				{
					using (var groupComponent = new GroupComponent(Database, SharedParameter))
					{
						groupComponent.CountWorkDays(groups, datePersian, dayStatus);
					}
				}
				scope.Complete();
			}
		}

		#endregion

		#region Internal Methods

		internal List<CalendarStandardFormat> GetStandardFormatByDateRange(List<int> branchCodes, int startYear, int startMonth,
			int endYear, int endMonth)
		{
			// Compares the (year, month) pairs, so equal months pass. For example, 1402/11 to
			// 1403/02 passes, and 1403/02 to 1402/11 throws.
			if (endYear < startYear || (
				(endYear == startYear) && (endMonth < startMonth)))
			{
				throw new InputParameterValidationException(OperationResultStatus.StartedEndedAtMustDiffers);
			}
			// Widens the month range to whole days: the first of the start month through the day
			// GetLastDayOfMonth gives for the end month.
			var startDate = new PersianDateTime(startYear, startMonth, 1);
			var endDate = new PersianDateTime(endYear, endMonth,
				endYear.GetLastDayOfMonth(endMonth));
			return GetStandardFormatByPersianRange(branchCodes, startDate, endDate);
		}

		internal List<CalendarStandardFormat> GetStandardFormatForMonth(List<int> branchCodes, int year, int month)
		{
			var startDate = new PersianDateTime(year, month, 1);
			var endDate = new PersianDateTime(year, month,
				year.GetLastDayOfMonth(month));
			return GetStandardFormatByPersianRange(branchCodes, startDate, endDate);
		}

		internal List<CalendarStandardFormat> GetStandardFormatByGregorianRange(List<int> branchCodes, DateTime startDate,
			DateTime endDate)
		{
			return GetStandardFormatByPersianRange(branchCodes, new PersianDateTime(startDate),
				new PersianDateTime(endDate));
		}

		internal List<CalendarStandardFormat> GetStandardFormatForDayCode(List<int> branchCodes, int dayCode)
		{
			// The day code is split by ToDayNumber and MonthNumber into the year and month
			// arguments of GetStandardFormatForMonth.
			return GetStandardFormatForMonth(branchCodes, dayCode.ToDayNumber(), dayCode.MonthNumber());
		}

		internal List<CalendarStandardFormat> GetStandardFormatByPersianRange(List<int> branchCodes, PersianDateTime startDate,
			PersianDateTime endDate)
		{
			// Every entry point that funnels through here gets this order check. It compares full
			// DateTime values, so a time of day on either end can decide the outcome.
			if (startDate.ToDateTime() > endDate.ToDateTime())
			{
				throw new InputParameterValidationException(OperationResultStatus.CalengencyTimeMustBeDaysNotDateTime);
			}
			return GetCalendarStandardFormat(GetCalendar(branchCodes, startDate, endDate), startDate, endDate);
		}

		internal List<Calen> GetCalendarEntriesForDayCode(List<int> branchCodes, int dayCode)
		{
			var calendar = GetCalendar(branchCodes, dayCode.ToDayNumber(), dayCode.MonthNumber());
			if (calendar.IsCollectionNotNullOrEmpty())
			{
				// A non-empty result must hold exactly 30 rows, all from one month number, or it
				// is rejected. An empty or null result is returned unchanged.
				if (calendar.Count != 30 || calendar.Select(q => q.MonthNumber).Distinct().Count() != 1)
				{
					throw new InputParameterValidationException(OperationResultStatus.CalendarNotCompelete);
				}
			}

			return calendar;
		}

		internal List<CalendarStandardFormat> GetStandardFormatsForBranches(List<int> branchCodes, PersianDateTime startDate,
			PersianDateTime endDate)
		{
			if (branchCodes.IsCollectionNullOrEmpty())
			{
				return new List<CalendarStandardFormat>();
			}

			return GetCalendarStandardFormat(Database.CalendarSet.GetCalendarForTargetPersonnel(branchCodes, startDate, endDate), startDate, endDate);
		}

		internal List<Calen> GetCalendarsByPredicate(Expression<Func<Calen, bool>> predicate, List<string> includes = null)
		{
			// Expand inlines the invocation expressions that LinqKit's And produces, so the query
			// provider receives a plain expression tree. ToList runs the query at once.
			return Database.CalendarSet.LoadWith(predicate.Expand(), includes).ToList();
		}

		internal List<Calen> GetCalendarsForCurrentUser(Expression<Func<Calen, bool>> filter, List<string> includes = null)
		{
			var currentUserCode = SharedParameter.UserCode;
			if (currentUserCode == null)
				throw new InputParameterValidationException(OperationResultStatus.NoUserLogedIn);

			// The always-true seed lets the filter and the branch restriction be appended with And
			// regardless of what they contain.
			Expression<Func<Calen, bool>> commonWhere = q => true;
			var predicate = commonWhere.And(filter.Expand());

			predicate = predicate.And(CurrentUserBranchesPredicate().Expand());

			return GetCalendarsByPredicate(predicate.Expand(), includes);
		}

		#endregion

		#region Private Methods

		private static void CheckCalendarStandardCollectionValidity(List<Calen> calens)
		{
			// Fills gaps in place: for each employee and each year that employee already has,
			// every month from 1 to 12 without a row gets a default row. A person with 1402 months
			// 1 to 3 gains nine rows for months 4 to 12.
			if (calens.IsCollectionNullOrEmpty()) { return; }

			// Both the person and year lists are materialised with ToList because calens is
			// appended to inside the loops, and a deferred query over it would fail once the list
			// changes.
			var personInCalendar = calens.Select(item => item.EmployeeInformationCode).Distinct().ToList();
			foreach (var person in personInCalendar)
			{
				var yearsOfCurrentPerson = calens.Where(q => q.EmployeeInformationCode == person).Select(q => q.YearNumber).Distinct().ToList();
				foreach (var year in yearsOfCurrentPerson)
				{
					for (var month = 1; month <= 12; month++)
					{
						if (!calens.Any(q => (q.EmployeeInformationCode == person && q.YearNumber == year && q.MonthNumber == month)))
						{
							calens.Add(NewCalenWithDefaults(year, month, person));
						}
					}
				}
			}
		}

		private Expression<Func<Calen, bool>> CurrentUserBranchesPredicate()
		{
			Expression<Func<Calen, bool>> predicate = q => true;
			// When the global IssueByUserCode switch is off, no branch restriction is added at
			// all.
			if (!SharedParameters.IssueByUserCode)
			{
				return predicate;
			}
			using (var accountComponent = new AccountComponent(Database, SharedParameter))
			{
				using (var branchComponent = new BranchComponent(Database, SharedParameter))
				{
					var currentUser = accountComponent.GetUserCache();
					var currentBranch = branchComponent.FindCachedBranchByCode(currentUser.UserAssignToPartyGroupCode);
					if (currentBranch == null)
					{
						throw new InputParameterValidationException(OperationResultStatus.TargetBranchNotFound);
					}

					// Only a general manager whose own branch is central sees every branch. Any
					// other user, including a general manager on a non-central branch, is limited
					// to their assigned branch.
					if (currentUser.UserLevel != UserLevelEnumeration.GeneralManager || !currentBranch.IsCentralBranch)
					{
						return predicate.And(row => row.BranchCode == currentBranch.BranchCode);
					}
					return predicate;
				}
			}
		}

		private static List<CalendarStandardFormat> GetCalendarStandardFormat(List<Calen> calens, PersianDateTime startDate,
			PersianDateTime endDate)
		{
			var result = new List<CalendarStandardFormat>();
			// Each Calen row gives one entry per day of its month. Rows are not filtered by the
			// range here. Only a row in the start month or the end month is clipped to the range's
			// day.
			if (calens.IsCollectionNullOrEmpty()) { return result; }

			foreach (var item in calens)
			{
				var firstDate = 1;
				var lastDate = item.YearNumber.GetLastDayOfMonth(item.MonthNumber);
				// Example: for a range from 1402/05/20 to 1402/06/10, the 1402/05 row yields days
				// 20 through its last day, and the 1402/06 row yields days 1 through 10.
				if (item.YearNumber == startDate.Year)
				{
					if (item.MonthNumber == startDate.Month)
					{
						firstDate = startDate.Day;
					}
				}

				if (item.YearNumber == endDate.Year)
				{
					if (item.MonthNumber == endDate.Month)
					{
						lastDate = endDate.Day;
					}
				}

				for (int i = firstDate; i <= lastDate; i = i + 1)
				{
					var standardFormat = new CalendarStandardFormat();
					standardFormat.EmployeeInformationCode = item.EmployeeInformationCode;
					standardFormat.Date = new PersianDateTime(item.YearNumber, item.MonthNumber, i);
					// The day status is read by reflection from the property named D plus the day
					// number, then unboxed to DayStatusCalenEnumeration.
					standardFormat.Day = (DayStatusCalenEnumeration)typeof(Calen).GetProperty("D" + i).GetValue(item);

					result.Add(standardFormat);
				}
			}
			return result;
		}

		/// <summary>
		/// Collects every failed rule into one list instead of stopping at the first. A null calen
		/// is the only case that throws straight away.
		/// </summary>
		private static void CheckCalenValidity(Calen calen)
		{
			if (calen == null)
			{
				throw new InputParameterValidationException(OperationResultStatus.CalenIsNull);
			}
			var errors = new List<OperationResultStatus>();
			if (calen.MonthNumber < 1 || calen.MonthNumber > 12)
			{
				errors.Add(OperationResultStatus.InvalidMonthNumber);
			}
			var yearNumber = calen.YearNumber;
			// Years before the current Persian year are rejected, so rows for past years fail
			// validation.
			if (yearNumber < PersianDateTime.Now.Year)
			{
				errors.Add(OperationResultStatus.InvalidYearNumber);
			}
			if (calen.EmployeeInformationCode < 1)
			{
				errors.Add(OperationResultStatus.InvalidEmployeeInformationCode);
			}
			// DayNumber must equal the month length from GetLastDayOfMonth and fall between 29 and
			// 31.
			if (calen.DayNumber < 29 || calen.DayNumber > 31 || calen.DayNumber != calen.YearNumber.GetLastDayOfMonth(calen.MonthNumber))
			{
				errors.Add(OperationResultStatus.InvalidDayNumber);
			}
			var dayProperties = typeof(Calen).GetProperties().Where(q => q.Name.StartsWith("D")).ToArray();
			var message = new StringBuilder();
			// For D1 through D30, each property present must hold a non-null value defined in
			// DayStatusCalenEnumeration. Offending property names are appended to the message.
			for (var dayIndex = 1; dayIndex < 31; dayIndex++)
			{
				var dayProperty = dayProperties.FirstOrDefault(q => q.Name.Equals("D" + dayIndex));
				if (dayProperty != null)
				{
					var value = dayProperty.GetValue(calen);
					if (value == null || !Enum.IsDefined(typeof(DayStatusCalenEnumeration), value))
					{
						message.Append("D" + dayIndex);
						errors.Add(OperationResultStatus.InvalidDayStatus);
					}
				}
			}
			foreach (var validationResult in CustomValidatorChecker.CheckValidity(calen, null))
			{
				errors.Add(validationResult.Status);
				message.Append(string.Format(ValidationMessages.PropertyErrorFormat, validationResult.PropertyName, validationResult.ErrorMessage));
			}
			if (errors.IsCollectionNullOrEmpty())
			{
				return;
			}
			// The calen code is appended to the message and the accumulated statuses are thrown
			// together in one exception.
			message.Append(string.Format(ValidationMessages.CalenErrorFormat, calen.CalenCode));
			throw new InputParameterValidationException(errors.ToArray(), message.ToString());
		}

		private static Calen NewCalenWithDefaults(int yearNumber, int monthNumber, int employeeInformationCode)
		{
			// DayNumber holds the month length, matching the rule in CheckCalenValidity.
			var calen = new Calen
			{
				YearNumber = yearNumber,
				MonthNumber = monthNumber,
				DayNumber = yearNumber.GetLastDayOfMonth(monthNumber),
				EmployeeInformationCode = employeeInformationCode
			};
			var dayProperties = typeof(Calen).GetProperties().Where(q => q.Name.StartsWith("D")).ToArray();

			// Properties D1 through D30 that exist on Calen are set to the short value 2 by
			// reflection. Missing names are skipped.
			for (int iDay = 1; iDay <= 30; iDay++)
			{
				var currentDayproperty = dayProperties.FirstOrDefault(q => q.Name.Equals("D" + iDay));
				if (currentDayproperty == null) { continue; }

				currentDayproperty.SetValue(calen, (short)2);
			}
			return calen;
		}

		protected override void Dispose(bool disposing)
		{
			if (_disposed)
				return;
			// The flag is set before calling the base, so a repeated or re-entrant call returns
			// early.
			_disposed = true;
			base.Dispose(disposing);
		}
		#endregion

		#endregion
	}
}
