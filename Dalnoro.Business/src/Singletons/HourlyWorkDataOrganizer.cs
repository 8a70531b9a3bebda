using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.ServiceLayerShared;
using MD.PersianDateTime;
using Dalnoro.Data;

namespace Singletons
{
	internal sealed partial class HourlyWorkDataOrganizer : IDisposable
	{
		#region Constants

		/// <summary>
		/// The key format of the mor mam information
		/// </summary>
		private const string MorMamKeyFormat = "{0},{1}";

		/// <summary>
		/// The key format of the date related information
		/// </summary>
		private const string DateKeyFormat = "{0},{1}";

		/// <summary>
		/// The key format of the same date data files
		/// </summary>
		private const string SameDateDataFileKeyFormat = "{0},{1}";

		/// <summary>
		/// The key format of the data files
		/// </summary>
		private const string DataFileKeyFormat = "{0},{1},{2}";

		#endregion Constants

		#region Fields

		/// <summary>
		/// The _shared parameter
		/// </summary>
		private readonly SharedParameters _sharedParameters;

		/// <summary>
		/// The _dalnoro entities
		/// </summary>
		private DalnoroEntities _dalnoroEntities;

		/// <summary>
		/// The _self entities
		/// </summary>
		private SelfEntities _selfEntities;

		/// <summary>
		/// The result
		/// </summary>
		private SelfDataOrganizerHourlyEmployeeWorkData[] _result;

		/// <summary>
		/// The _self data organizer hourly configuration
		/// </summary>
		private readonly SelfDataOrganizerHourlyConfiguration _configuration;

		/// <summary>
		/// The _calculation result identifiers
		/// </summary>
		private readonly List<int> _calculationResultIds;

		/// <summary>
		/// The _start date
		/// </summary>
		private readonly PersianDateTime _startDate;

		/// <summary>
		/// The _end date
		/// </summary>
		private readonly PersianDateTime _endDate;

		/// <summary>
		/// The _branch codes
		/// </summary>
		private List<int> _branchCodes = new List<int>();

		/// <summary>
		/// The _branch employees
		/// </summary>
		private readonly Dictionary<int, EmployeeBranchInfo> _branchEmployees = new Dictionary<int, EmployeeBranchInfo>();

		/// <summary>
		/// The _branch configurations
		/// </summary>
		private readonly List<BranchConfigCache> _branchConfigurations = new List<BranchConfigCache>();

		/// <summary>
		/// The _date information
		/// </summary>
		private readonly Dictionary<int, SelfDataOrganizerDateInfo> _dateInformation = new Dictionary<int, SelfDataOrganizerDateInfo>();

		/// <summary>
		/// The _invalid employee identifiers
		/// </summary>
		private readonly List<int> _invalidEmployeeIds = new List<int>();

		/// <summary>
		/// The _employee branches
		/// </summary>
		private readonly List<EmployeeBranchInfo> _employeeBranches = new List<EmployeeBranchInfo>();

		/// <summary>
		/// The _employee information
		/// </summary>
		private readonly Dictionary<int, SelfDataOrganizerEmployeeInfo> _employeeInformation = new Dictionary<int, SelfDataOrganizerEmployeeInfo>();

		/// <summary>
		/// The _employee self related information
		/// </summary>
		private readonly Dictionary<int, SelfDataOrganizerEmployeeSelfRelatedInfo> _employeeSelfRelatedInformation = new Dictionary<int, SelfDataOrganizerEmployeeSelfRelatedInfo>();

		/// <summary>
		/// The _self param file monthly records
		/// </summary>
		private readonly List<SelfDataOrganizerParamFileMonthly> _paramFileMonthlyRecords = new List<SelfDataOrganizerParamFileMonthly>();

		/// <summary>
		/// The _self param file yearly records
		/// </summary>
		private readonly List<SelfDataOrganizerParamFileYearly> _paramFileYearlyRecords = new List<SelfDataOrganizerParamFileYearly>();

		/// <summary>
		/// The _calendar standard formats
		/// </summary>
		private readonly Dictionary<string, CalendarStandardFormat> _calendarStandardFormats = new Dictionary<string, CalendarStandardFormat>();

		/// <summary>
		/// The _mor mam information
		/// </summary>
		private readonly Dictionary<string, SelfDataOrganizerMorMamInfo> _morMamInformation = new Dictionary<string, SelfDataOrganizerMorMamInfo>();

		/// <summary>
		/// The _data files
		/// </summary>
		private readonly Dictionary<string, SelfDataOrganizerDataFileInfo> _dataFiles = new Dictionary<string, SelfDataOrganizerDataFileInfo>();

		/// <summary>
		/// The _same date data files
		/// </summary>
		private readonly Dictionary<string, List<string>> _sameDateDataFiles = new Dictionary<string, List<string>>();
		#endregion Fields

		#region Constructor

		/// <summary>
		/// Constructors the specified system entities.
		/// </summary>
		/// <param name="systemEntities">The system entities.</param>
		/// <param name="selfEntities">The self entities.</param>
		/// <param name="shared">The shared.</param>
		/// <param name="selfDataOrganizerHourlyConfiguration">The self data organizer hourly configuration.</param>
		/// <param name="calculationResultIds">The calculation result ids.</param>
		/// <param name="startDate">The start date.</param>
		/// <param name="endDate">The end date.</param>
		/// <exception cref="ArgumentNullException">sharedParameter;Shared parameter is required</exception>
		public HourlyWorkDataOrganizer(DalnoroEntities systemEntities, SelfEntities selfEntities, SharedParameters shared, SelfDataOrganizerHourlyConfiguration selfDataOrganizerHourlyConfiguration, List<int> calculationResultIds, PersianDateTime startDate, PersianDateTime endDate)
		{
			// The time of day is ignored, so equal dates with different times are accepted.
			if (startDate.Date > endDate.Date)
			{
				throw new InputParameterValidationException(OperationResultStatus.InvalidDateRange);
			}
			_sharedParameters = shared ?? throw new ArgumentNullException("sharedParameter", "Shared parameter is required");
			_dalnoroEntities = systemEntities;
			_selfEntities = selfEntities;
			_calculationResultIds = calculationResultIds;
			// Only the date part is stored, so the date comparisons and day loops below step over
			// whole days.
			_startDate = startDate.Date;
			_endDate = endDate.Date;
			_configuration = selfDataOrganizerHourlyConfiguration;
		}

		#endregion Constructor

		#region Methods

		/// <summary>
		/// Prepares the data and get employees work data.
		/// </summary>
		/// <returns>SelfDataOrganizerHourlyEmployeeWorkData.</returns>
		public SelfDataOrganizerHourlyEmployeeWorkData[] GetHourlyWorkData()
		{
			// With no calculation result ids, nothing is loaded and null is returned rather than
			// an empty array.
			if ((_calculationResultIds == null) || (_calculationResultIds.Count == 0))
			{
				return null;
			}
			PrepareData();
			return _result;
		}

		/// <summary>
		/// Resets the result.
		/// </summary>
		private void ResetResult()
		{
			_result = null;
			ClearData();
		}

		/// <summary>
		/// Manages the data preparation.
		/// </summary>
		private void PrepareData()
		{
			// The loaded lookups are always cleared, even when a loader throws. Only _result
			// survives this call, and it stays unchanged when an exception occurs.
			try
			{
				var workDataList = new List<SelfDataOrganizerHourlyEmployeeWorkData>();
				using (var calendarComponent = new CalendarComponent(_dalnoroEntities, _sharedParameters))
				using (var morMamComponent = new SelfMorMamComponent(_selfEntities, _dalnoroEntities, _sharedParameters))
				using (var employeeComponent = new SelfEmployeeComponent(_selfEntities, _dalnoroEntities, _sharedParameters))
				using (var paramFileComponent = new SelfParamFileComponent(_selfEntities, _dalnoroEntities, _sharedParameters))
				using (var dataFileComponent = new SelfDataFileComponent(_selfEntities, _dalnoroEntities, _sharedParameters))
				{
					// The loading order matters. Branch codes and configurations must exist before
					// the date information is built, and the date information is needed by every
					// later loader. Employee branches are filled by LoadEmployeeInformation and
					// are read by LoadMorMamInformation and LoadDataFiles.
					LoadBranchesAndEmployees(employeeComponent, paramFileComponent);
					LoadDateInformation();
					LoadEmployeeInformation(employeeComponent);
					LoadParamFiles(paramFileComponent);
					LoadCalendarStandardFormats(calendarComponent);
					LoadMorMamInformation(morMamComponent);
					LoadDataFiles(dataFileComponent);
					// Employees with invalid information get a work data that only holds the error
					foreach (var employeeId in _invalidEmployeeIds)
					{
						var invalidWorkData = new SelfDataOrganizerHourlyEmployeeWorkData(CalculationProcessErrors.EmployeeInformationIsNotValid);
						invalidWorkData.EmployeeId = employeeId;
						workDataList.Add(invalidWorkData);
					}
					foreach (var employeeBranch in _employeeBranches)
					{
						var dateInfo = GetDateInformation(employeeBranch.BranchCode);
						var employeeInfo = GetEmployeeInformation(employeeBranch.EmployeeId);
						// The period runs from the branch period start worked out for the start
						// date up to the end date, so the first days can fall before the requested
						// start date; this count sizes the in-period day array that the loop below
						// fills by index.
						int dayCount = dateInfo.MonthConfigCeType.CalculateIntervalInMinutes(dateInfo.CalculationConfigToDate);
						int intervalDayCount = 0;
						PersianDateTime intervalStartDate = PersianDateTime.Now;
						PersianDateTime intervalEndDate = PersianDateTime.Now;
						// When the interval value is zero or negative, no after-period days are
						// built, intervalDayCount stays zero, and the two interval dates are never
						// read.
						if (_configuration.HourlyIntervalMinute > 0)
						{
							// The following interval begins on the day after the end date.
							// HourlyIntervalMinute is used here as a number of days: with an end
							// date of the 30th and a value of 3, the interval covers the 31st
							// through the 33rd day counted from the end date.
							intervalStartDate = dateInfo.CalculationConfigToDate.AddDays(1).Date;
							intervalEndDate = dateInfo.CalculationConfigToDate.AddDays(_configuration.HourlyIntervalMinute).Date;
							intervalDayCount = intervalStartDate.CalculateIntervalInMinutes(intervalEndDate);
						}
						var workData = new SelfDataOrganizerHourlyEmployeeWorkData(dayCount, intervalDayCount);
						workData.EmployeeId = employeeBranch.EmployeeId;
						workData.BranchCode = employeeBranch.BranchCode;
						workData.EmployeeInfo = employeeInfo;
						workData.EmployeeSelfRelatedInfo = GetEmployeeSelfRelatedInformation(employeeBranch.EmployeeId);
						// Each work data gets its own copy of the branch date information, so
						// changes made later to one employee's copy do not reach other employees
						// of the same branch.
						workData.DateInfo = CloneDateInformation(employeeBranch.BranchCode);
						// Every branch in _branchCodes has exactly one monthly and one yearly
						// record, because LoadParamFiles throws when either is missing, so First
						// does not fail here.
						workData.ParamFileMonthly = _paramFileMonthlyRecords.First(item => item.BranchCode == employeeBranch.BranchCode);
						workData.ParamFileYearly = _paramFileYearlyRecords.First(item => item.BranchCode == employeeBranch.BranchCode);
						int index = 0;
						// Process the days of the calculation period
						for (var date = dateInfo.MonthConfigCeType; date <= dateInfo.CalculationConfigToDate; date = date.AddDays(1))
						{
							int numericDate = date.ToShortDateInt();
							DayTypeEnumeration dayType = DayTypeHelper.GetDayType(workData.ParamFileMonthly.FirstWeeklyHoliday, workData.ParamFileMonthly.SecondWeeklyHoliday, date, workData.ParamFileMonthly.FirstWeeklyHalfHoliday, workData.ParamFileMonthly.SecondWeeklyHalfHoliday);
							var dayData = new SelfDataOrganizerHourlyDayRelatedDataInInterval();
							dayData.Date = date;
							dayData.DayType = dayType;
							dayData.DayStatus = GetCalendarStandardFormat(employeeBranch.BranchCode, numericDate).DayStatusCeType;
							dayData.MorMamFingerPrints = GetMorMamInformation(employeeBranch.EmployeeId, numericDate);
							dayData.FingerPrintsFromExternalResources = GetDataFiles(employeeBranch.EmployeeId, numericDate);
							// The index must advance in step with the date so that each day fills
							// its own slot. The day is stored before its flag is set, and the flag
							// still reaches it because the same instance is kept.
							workData.SetDayRelatedDataInInterval(dayData, index);
							index += 1;
							// A day is flagged as outside employment when it falls before the
							// employment date. It is also flagged when a termination type is set
							// and the day falls after the termination date. Days without a
							// termination type are never flagged for termination.
							if (!(date < employeeInfo.EmploymentDate))
							{
								int? terminationType = employeeInfo.TerminationType;
								if (!terminationType.HasValue)
								{
									continue;
								}
								// TerminationDate is read only when TerminationType has a value,
								// so a termination type requires a termination date.
								if (!(date > employeeInfo.TerminationDate.Value))
								{
									continue;
								}
							}
							dayData.CalculationProcessFlag = CalculationProcessFlags.DateIsOutOfEmploymentPeriod;
						}
						// Process the days of the interval after the calculation period
						if (_configuration.HourlyIntervalMinute > 0)
						{
							// The interval days go in a separate array, so the index restarts at
							// zero.
							index = 0;
							for (var date = intervalStartDate; date <= intervalEndDate; date = date.AddDays(1))
							{
								DayTypeEnumeration dayType = DayTypeHelper.GetDayType(workData.ParamFileMonthly.FirstWeeklyHoliday, workData.ParamFileMonthly.SecondWeeklyHoliday, date, workData.ParamFileMonthly.FirstWeeklyHalfHoliday, workData.ParamFileMonthly.SecondWeeklyHalfHoliday);
								int numericDate = date.ToShortDateInt();
								var dayData = new SelfDataOrganizerHourlyDayRelatedDataAfterInterval();
								dayData.Date = date;
								dayData.DayType = dayType;
								dayData.DayStatus = GetCalendarStandardFormat(employeeBranch.BranchCode, numericDate).DayStatusCeType;
								dayData.FingerPrintsFromExternalResources = GetDataFiles(employeeBranch.EmployeeId, date.ToShortDateInt());
								workData.SetDayRelatedDataAfterInterval(dayData, index);
								index += 1;
								if (!(date < employeeInfo.EmploymentDate))
								{
									int? terminationType = employeeInfo.TerminationType;
									if (!terminationType.HasValue)
									{
										continue;
									}
									if (!(date > employeeInfo.TerminationDate.Value))
									{
										continue;
									}
								}
								dayData.CalculationProcessFlag = CalculationProcessFlags.DateIsOutOfEmploymentPeriod;
							}
						}
						workDataList.Add(workData);
					}
					_result = workDataList.ToArray();
				}
			}
			finally
			{
				ClearData();
			}
		}

		/// <summary>
		/// Clears the loaded data.
		/// </summary>
		private void ClearData()
		{
			_employeeBranches.Clear();
			_branchEmployees.Clear();
			_employeeInformation.Clear();
			_employeeSelfRelatedInformation.Clear();
			_branchCodes.Clear();
			_paramFileMonthlyRecords.Clear();
			_branchConfigurations.Clear();
			_morMamInformation.Clear();
			_calendarStandardFormats.Clear();
			_dataFiles.Clear();
			_sameDateDataFiles.Clear();
			_dateInformation.Clear();
			_invalidEmployeeIds.Clear();
		}

		/// <summary>
		/// Manages the date information.
		/// </summary>
		private void LoadDateInformation()
		{
			foreach (var branchCode in _branchCodes)
			{
				var branchConfig = _branchConfigurations.First(item => item.BranchCode == branchCode);
				var dateInfo = new SelfDataOrganizerDateInfo();
				dateInfo.CalculationConfigCeDate = _startDate;
				dateInfo.CalculationConfigToDate = _endDate;
				// The period start is derived from the end date here and from the start date for
				// MonthConfigCeType. When the range crosses a period boundary, the two values
				// differ.
				dateInfo.CalculationConfigPeriod = PeriodDateHelper.GetPeriodStartDate(branchConfig.MonthConfigCeType, _endDate);
				dateInfo.YearMonthConfigCeType = PeriodDateHelper.GetPeriodYearMonth(branchConfig.MonthConfigCeType, _endDate);
				dateInfo.MonthConfigCeType = PeriodDateHelper.GetPeriodStartDate(branchConfig.MonthConfigCeType, _startDate);
				_dateInformation[branchCode] = dateInfo;
			}
		}

		/// <summary>
		/// Gets the date information for the special branch code.
		/// </summary>
		/// <param name="branchCode">The branch code.</param>
		/// <returns>SelfDataOrganizerDateInfo.</returns>
		private SelfDataOrganizerDateInfo GetDateInformation(int branchCode)
		{
			return _dateInformation[branchCode];
		}

		/// <summary>
		/// Gets a copy of the date information for the special branch code.
		/// </summary>
		/// <param name="branchCode">The branch code.</param>
		/// <returns>SelfDataOrganizerDateInfo.</returns>
		private SelfDataOrganizerDateInfo CloneDateInformation(int branchCode)
		{
			var source = _dateInformation[branchCode];
			var dateInfo = new SelfDataOrganizerDateInfo();
			dateInfo.CalculationConfigCeDate = source.CalculationConfigCeDate;
			dateInfo.CalculationConfigToDate = source.CalculationConfigToDate;
			dateInfo.CalculationConfigPeriod = source.CalculationConfigPeriod;
			dateInfo.YearMonthConfigCeType = source.YearMonthConfigCeType;
			dateInfo.MonthConfigCeType = source.MonthConfigCeType;
			return dateInfo;
		}

		/// <summary>
		/// Loads the employee information.
		/// </summary>
		/// <param name="employeeComponent">The employee component.</param>
		private void LoadEmployeeInformation(SelfEmployeeComponent employeeComponent)
		{
			foreach (var branchCode in _branchCodes)
			{
				var dateInfo = GetDateInformation(branchCode);
				// Get employees based on special branch code
				var branchEmployees = _branchEmployees.Where(item => item.Value.BranchCode == branchCode);
				var employeeIds = branchEmployees.Select(item => item.Value.EmployeeId).ToList();
				// When AnyUndeterminedEmployeeCode is set, employees are loaded without the period
				// year and month. Otherwise they are loaded for the period derived from the end
				// date.
				var employees = _configuration.AnyUndeterminedEmployeeCode ? employeeComponent.GetEmployeesInfo(employeeIds) : employeeComponent.GetEmployeesInfoByDate(dateInfo.YearMonthConfigCeType, employeeIds);
				// Load the self related data based on employees if requested
				if (_configuration.AnySelfRelatedAttributes)
				{
					var selfRelatedInformation = employeeComponent.GetEmployeesSelfRelatedInfo(employeeIds);
					foreach (var selfRelatedInfo in selfRelatedInformation)
					{
						_employeeSelfRelatedInformation[selfRelatedInfo.EmployeeId] = selfRelatedInfo;
					}
				}
				// Employees with an error are reported as invalid unless they are marked as
				// ignored. Ignored employees with an error get no work data at all.
				foreach (var employee in employees)
				{
					if (employee.ErrorCode != 0)
					{
						if (!employee.IsIgnored)
						{
							_invalidEmployeeIds.Add(employee.EmployeeId);
						}
					}
				}
				foreach (var employee in employees)
				{
					if (employee.ErrorCode == 0)
					{
						_employeeInformation[employee.EmployeeId] = employee;
						// Only employees without an error enter _employeeBranches, so the main
						// loop builds day data just for them.
						var employeeBranch = _branchEmployees[employee.EmployeeId];
						_employeeBranches.Add(employeeBranch);
					}
				}
			}
		}

		/// <summary>
		/// Gets the employee information.
		/// </summary>
		/// <returns>SelfDataOrganizerEmployeeInfo.</returns>
		private SelfDataOrganizerEmployeeInfo GetEmployeeInformation(int employeeId)
		{
			return _employeeInformation[employeeId];
		}

		/// <summary>
		/// Gets the employee self related information.
		/// </summary>
		/// <returns>SelfDataOrganizerEmployeeSelfRelatedInfo.</returns>
		private SelfDataOrganizerEmployeeSelfRelatedInfo GetEmployeeSelfRelatedInformation(int employeeId)
		{
			if (!_configuration.AnySelfRelatedAttributes)
			{
				return null;
			}
			// When self-related attributes are requested, every valid employee must have a loaded
			// entry, or the indexer throws.
			return _employeeSelfRelatedInformation[employeeId];
		}

		/// <summary>
		/// Gets the param file records.
		/// </summary>
		/// <param name="paramFileComponent">The param file component.</param>
		private void LoadParamFiles(SelfParamFileComponent paramFileComponent)
		{
			foreach (var branchCode in _branchCodes)
			{
				var dateInfo = GetDateInformation(branchCode);
				var paramFileMonthly = paramFileComponent.GetParamFileMonthly(branchCode, dateInfo.YearMonthConfigCeType.Year, dateInfo.YearMonthConfigCeType.Month);
				if (paramFileMonthly == null)
				{
					throw new InputParameterValidationException(OperationResultStatus.ParamFileMonthlyNotFound, string.Format(ServiceSharedResultDictionary.GetNotFoundMessage(), string.Format("BranchCode = {0}, Year = {1}, Month = {2}", branchCode, dateInfo.YearMonthConfigCeType.Year, dateInfo.YearMonthConfigCeType.Month)));
				}
				_paramFileMonthlyRecords.Add(paramFileMonthly);
				var paramFileYearly = paramFileComponent.GetParamFileYearly(branchCode, dateInfo.YearMonthConfigCeType.Year);
				if (paramFileYearly == null)
				{
					throw new InputParameterValidationException(OperationResultStatus.ParamFileYearlyNotFound, string.Format(ServiceSharedResultDictionary.GetNotFoundMessage(), string.Format("BranchCode = {0}, Year = {1}", branchCode, dateInfo.YearMonthConfigCeType.Year)));
				}
				_paramFileYearlyRecords.Add(paramFileYearly);
			}
		}

		/// <summary>
		/// Gets the calendar standard formats.
		/// </summary>
		private void LoadCalendarStandardFormats(CalendarComponent calendarComponent)
		{
			if (_configuration.AnyCalendarAttributes)
			{
				foreach (var branchCode in _branchCodes)
				{
					var dateInfo = GetDateInformation(branchCode);
					// Calendar days are loaded from CalendarDaysBefore days before the period
					// start up to the end of the following interval, so the later lookups for
					// in-period and interval days find a key.
					var fromDate = dateInfo.MonthConfigCeType.AddDays(_configuration.CalendarDaysBefore * -1);
					var toDate = dateInfo.CalculationConfigToDate.AddDays(_configuration.HourlyIntervalMinute);
					// Formats are requested for all branches on each pass, but only the current
					// branch's entries are kept from each result.
					var calendarStandardFormats = calendarComponent.GetStandardFormatsForBranches(_branchCodes, fromDate, toDate);
					for (var date = fromDate; date <= toDate; date = date.AddDays(1))
					{
						var calendarStandardFormat = calendarStandardFormats.FirstOrDefault(item => item.ImportModelCode == branchCode && item.PersianCeDate == date);
						// A missing calendar day for any date in the range stops the whole
						// preparation with an exception.
						if (calendarStandardFormat == null)
						{
							throw new InputParameterValidationException(OperationResultStatus.CalendarStandardFormatNotFound, string.Format(ServiceSharedResultDictionary.GetNotFoundMessage(), string.Format("BranchCode = {0}, Date = {1}", branchCode, date.ToShortDateInt())));
						}
						// The key is the branch code and the numeric date, as
						// "branch,yyyymmdd"-style text built from DateKeyFormat.
						_calendarStandardFormats[string.Format(DateKeyFormat, branchCode, date.ToShortDateInt())] = calendarStandardFormat;
					}
				}
			}
		}

		/// <summary>
		/// Gets the calendar standard format.
		/// </summary>
		/// <param name="branchCode">The branch code.</param>
		/// <param name="date">The numeric date.</param>
		/// <returns>CalendarStandardFormat.</returns>
		private CalendarStandardFormat GetCalendarStandardFormat(int branchCode, int date)
		{
			if (_configuration.AnyCalendarAttributes)
			{
				return _calendarStandardFormats[string.Format(DateKeyFormat, branchCode, date)];
			}
			// When calendar attributes are not requested, a placeholder format is built on demand
			// with DayStatus None, so callers always receive a non-null value.
			var persianDate = PersianDateTime.Parse(date);
			var calendarStandardFormat = new CalendarStandardFormat();
			calendarStandardFormat.ImportModelCode = branchCode;
			calendarStandardFormat.RecordDate = persianDate.ToNumericDate();
			calendarStandardFormat.PersianCeDate = persianDate;
			calendarStandardFormat.DayStatusCeType = DayStatusCalenEnumeration.None;
			return calendarStandardFormat;
		}

		/// <summary>
		/// Gets the mor mam data.
		/// </summary>
		private void LoadMorMamInformation(SelfMorMamComponent morMamComponent)
		{
			if (_configuration.AnyMorMamFingerPrints)
			{
				if (_employeeBranches.Any())
				{
					// Mor mam records are searched only within the requested start and end dates,
					// not the widened period or the interval.
					foreach (var morMam in morMamComponent.SearchMorMamInfo(_employeeBranches.Select(item => item.EmployeeId).ToList(), _startDate, _endDate, null).ToList())
					{
						var morMamInfo = new SelfDataOrganizerMorMamInfo();
						morMamInfo.ImportModelCode = morMam.ImportModelCode;
						morMamInfo.MorDate = morMam.MorDate;
						morMamInfo.MorDateTime = morMam.MorDateTime;
						morMamInfo.OprType = morMam.OprType;
						morMamInfo.FromDate = morMam.FromDate;
						morMamInfo.ToDate = morMam.ToDate;
						var fromDate = morMamInfo.FromDate;
						// Each record is spread over every day from the later of its FromDate and
						// the start date, through the earlier of its ToDate and the end date. A
						// record that overlaps another on a date replaces it, and the last one
						// wins.
						if (morMamInfo.FromDate < _startDate)
						{
							fromDate = _startDate;
						}
						for (var date = fromDate; date <= morMamInfo.ToDate && date <= _endDate; date = date.AddDays(1))
						{
							_morMamInformation[string.Format(MorMamKeyFormat, morMamInfo.ImportModelCode, date.ToShortDateInt())] = morMamInfo;
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets the mor mam information.
		/// </summary>
		/// <param name="employeeId">The employee identifier.</param>
		/// <param name="date">The numeric date.</param>
		/// <returns>SelfDataOrganizerMorMamInfo.</returns>
		private SelfDataOrganizerMorMamInfo GetMorMamInformation(int employeeId, int date)
		{
			// Returns null when mor mam fingerprints are not requested or no record exists for the
			// key.
			SelfDataOrganizerMorMamInfo morMamInfo = null;
			if (_configuration.AnyMorMamFingerPrints)
			{
				_morMamInformation.TryGetValue(string.Format(DateKeyFormat, employeeId, date), out morMamInfo);
			}
			return morMamInfo;
		}

		/// <summary>
		/// Gets the standard file fingerprints.
		/// </summary>
		private void LoadDataFiles(SelfDataFileComponent dataFileComponent)
		{
			if (_configuration.AnyFingerPrintsFromExternalResources)
			{
				foreach (var branchCode in _branchCodes)
				{
					var dateInfo = GetDateInformation(branchCode);
					var employeeIds = _employeeBranches.Where(item => item.BranchCode == branchCode).Select(item => item.EmployeeId).ToList();
					if (employeeIds.Any())
					{
						// Files are fetched from the period start through the end of the following
						// interval.
						var dataFiles = dataFileComponent.GetDataFilesByEmployeeNumbers(employeeIds, dateInfo.MonthConfigCeType, dateInfo.CalculationConfigToDate.AddDays(_configuration.HourlyIntervalMinute));
						foreach (var dataFile in dataFiles)
						{
							// A file is identified by path, modify time and CRC. Files sharing a
							// path and modify time are grouped under one same-date key.
							var dataFileKey = string.Format(DataFileKeyFormat, dataFile.FilePath, dataFile.ModifyDateTime, dataFile.Crc);
							var sameDateKey = string.Format(SameDateDataFileKeyFormat, dataFile.FilePath, dataFile.ModifyDateTime);
							_dataFiles[dataFileKey] = dataFile;
							// Grouping keeps every CRC variant of the same path and modify time. A
							// repeated full key overwrites the stored file but still appends a
							// duplicate key to the group.
							if (_sameDateDataFiles.ContainsKey(sameDateKey))
							{
								_sameDateDataFiles[sameDateKey].Add(dataFileKey);
							}
							else
							{
								_sameDateDataFiles.Add(sameDateKey, new List<string>() { dataFileKey });
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets the data files of the employee in the date.
		/// </summary>
		/// <param name="employeeId">The employee identifier.</param>
		/// <param name="date">The numeric date.</param>
		/// <returns>SelfDataOrganizerDataFileInfo[].</returns>
		private SelfDataOrganizerDataFileInfo[] GetDataFiles(int employeeId, int date)
		{
			if (_configuration.AnyFingerPrintsFromExternalResources)
			{
				// Returns an empty array when nothing matches. Null is returned only when external
				// fingerprints are not requested.
				var key = string.Format(DateKeyFormat, employeeId, date);
				_sameDateDataFiles.TryGetValue(key, out var dataFileKeys);
				var dataFiles = new List<SelfDataOrganizerDataFileInfo>();
				if (dataFileKeys != null)
				{
					foreach (var item in dataFileKeys)
					{
						dataFiles.Add(_dataFiles[item]);
					}
				}
				// The files are returned ordered by their Order value.
				return dataFiles.OrderBy(item => item.Order).ToArray();
			}
			return null;
		}
		#endregion Methods
		#region IDisposable Support

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected void Dispose3(bool disposing)
		{
			// Nothing is released when disposing is false.
			if (!disposing)
			{
				return;
			}
			// Disposing clears all loaded lookups and drops the result. Arrays already handed out
			// by GetHourlyWorkData stay with the caller.
			ResetResult();
			_result = null;
		}

		/// <summary>
		/// Releases the loaded data.
		/// </summary>
		public void Dispose()
		{
			Dispose3(true);
			GC.SuppressFinalize(this);
		}

		#endregion IDisposable Support
	}
}
