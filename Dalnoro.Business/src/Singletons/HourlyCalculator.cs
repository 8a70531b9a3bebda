using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Data;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Singletons
{
	/// <summary>
	/// این کلاسی است که وظیفه محاسبه ساعتی پرسنل را به عهده دارد و دستورات همگی به این کلاس جاست
	/// </summary>
	sealed internal partial class HourlyCalculator : IDisposable
	{
		#region Read Only Fields

		const string CalendarKeyFormat = "{0},{1}";
		const string MorMamKeyFormat = "{0},{1}";
		const string DataFileGroupKeyFormat = "{0},{1}";
		const string DataFileKeyFormat = "{0},{1},{2}";

		/// <summary>
		/// مجموعه اطلاعات مشتری
		/// </summary>
		readonly ServiceShared.SharedParameters _sharedParameter;
		/// <summary>
		/// شامل اطلاعات پرسنلی که برای سازمان مورد نظر موجود است
		/// کاربر به منظور نگهداری اطلاعات پرسنل از این دیکشنری استفاده خواهد شد
		/// </summary>
		readonly Dictionary<int,EmployeeBranchInfo> _employeeBranchCollection = new Dictionary<int,EmployeeBranchInfo>();
		/// <summary>
		/// نام دکایو بورد مربوط به شعب را نگهداری می کند 
		/// کاربر به منظور نگهداری دکایو بورده مرتبط با شعب از این آرایه استفاده خواهد شد
		/// </summary>
		readonly List<BranchConfigInfo> _branchConfigCollection = new List<BranchConfigInfo>();
		/// <summary>
		/// بازه های زمانی محاسبه هر شعبه را نگه داری می کند
		/// </summary>
		readonly Dictionary<int,CalculationHourlyDateInfo> _calendarCollection = new Dictionary<int,CalculationHourlyDateInfo>();
		/// <summary>
		/// شماره شعب در این دیتا موجود است که مربوط به این مجموعه است
		/// </summary>
		List<int> _branchCollection = new List<int>();
		/// <summary>
		/// شماره پرسنلی پرسنل غیر فعال که محاسبه برای آن ها انجام نمی شود
		/// </summary>
		readonly List<int> _inactiveEmployeeCollection = new List<int>();
		/// <summary>
		/// شماره پرسنلی و شعبه پرسنل فعالی که باید محاسبه گردند
		/// </summary>
		readonly List<EmployeeBranchInfo> _paramEmployeeCollection = new List<EmployeeBranchInfo>();
		/// <summary>
		/// اطلاعات پرسنل فعال به تفکیک شماره پرسنلی
		/// </summary>
		readonly Dictionary<int,CalculationHourlyEmployeeInfo> _employeeCollection = new Dictionary<int,CalculationHourlyEmployeeInfo>();
		/// <summary>
		/// این دیتا تنظیمات مقدمه آن ماه را نگهداری می کندسیستم کاربر به منظور نگهداری تنظیمات مقدمه همان ماه از این دیتا استفاده خواهد شد 
		/// </summary>
		readonly List<ParamFileMonthlyInfo> _monthlyCollection = new List<ParamFileMonthlyInfo>();
		/// <summary>
		/// این دیتا تنظیمات مقدمه آنسال را نگهداری می کند
		/// کاربر به منظور نگهداری تنظیمات مقدمه همان سال از این دیتا استفاده خواهد شد
		/// </summary>
		readonly List<ParamFileYearlyInfo> _yearlyCollection = new List<ParamFileYearlyInfo>();
		/// <summary>
		/// این دیتا شامل یک دیکشنری از تاریخ و اطلاعات تقویم می باشد
		/// ساختار کلید آن از این قرار است
		/// شماره شعبه,تاریخ شمسی به صورت عدد
		/// </summary>
		readonly Dictionary<string,CalendarStandardFormat> _calendarDailyStandardCollection = new Dictionary<string,CalendarStandardFormat>();
		/// <summary>
		/// یک دیکشنری از شماره پرسنلی و تاریخ به اطلاعات مرخصی و ماموریت می باشد
		/// </summary>
		readonly Dictionary<string,CalculationMorMamInfo> _morMamCollection = new Dictionary<string,CalculationMorMamInfo>();
		/// <summary>
		/// این مجموعه شامل اطلاعاتی مربوط به فایل دیتا می باشد که اطلاعات داخل فایل دیتا دستگاه را به منظور محاسبه نگه داری می کند
		/// </summary>
		readonly Dictionary<string,CalculationDataFileInfo> _dataFileCollection = new Dictionary<string,CalculationDataFileInfo>();
		/// <summary>
		/// کلیدهای فایل دیتا به تفکیک شماره پرسنلی و تاریخ
		/// </summary>
		readonly Dictionary<string,List<string>> _endWithPath = new Dictionary<string,List<string>>();
		/// <summary>
		/// مینیموم و ماکسیموم سالانه که به منظور بازه زمانی مورد نظر ایجاد شده است
		/// </summary>
		readonly List<Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.EmpYearSpecStandardFormat> _empYearSpecCollection = new List<Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.EmpYearSpecStandardFormat>();

		#endregion

		#region Variables

		/// <summary>
		/// این آرایه بعنوان خروجی این کلاس استفاده می گردد
		/// </summary>
		private CalculationHourlyEmployeeWorkData[] _results;
		/// <summary>
		/// این دیتا شماره شعب مورد نظر را نگهداری می کند
		/// </summary>
		private List<int> _branchCodes;
		/// <summary>
		/// این پارامتر تاریخ شروع را نگهداری می کند
		/// </summary>
		private PersianDateTime _startDate;
		/// <summary>
		/// این پارامتر تاریخ پایان را نگهداری می کند
		/// </summary>
		private PersianDateTime _endDate;
		/// <summary>
		/// ارتباط با پایگاه داده را نگه داری می کند
		/// </summary>
		private DalnoroEntities _dbContext;

		#endregion

		#region An important lock variable

		/// <summary>
		/// ایجاد تردمیسشاهای سیستم
		/// </summary>
		readonly object _lock = new object();
		/// <summary>
		/// تنظیمات مربوط به موتور محاسباتی
		/// </summary>
		readonly CalculationHourlyEngineConfiguration _engineConfig;

		#endregion

		#region Constructure

		/// <summary>
		/// مقدار دهی اولیه کلاس
		/// </summary>
		/// <param name="sharedParameter">مجموعه اطلاعات مشتری</param>
		/// <param name="engineConfig">تنظیمات مربوط به موتور محاسباتی</param>
		public HourlyCalculator( ServiceShared.SharedParameters sharedParameter , CalculationHourlyEngineConfiguration engineConfig )
		{
			if ( sharedParameter == null )
				throw new ArgumentNullException( "sharedParameter" , "Shared parameter is required" );
			_sharedParameter = sharedParameter;
			_engineConfig = engineConfig;
		}

		#endregion

		#region Implementation of Operation

		/// <summary>
		/// این متد به منظور محاسبه ساعت کاری پرسنل 
		/// در اختیار کاربر قرار گرفته است
		/// در اختیار رابط کاربری قرار گرفته
		/// </summary>
		/// <param name="branchCodes">لیست شعبی که بایستی محاسبات بر روی آن ها صورت بگیرد</param>
		/// <param name="startDate">تاریخ شروع</param>
		/// <param name="endDate">تاریخ پایان</param>
		/// <returns>اطلاعات محاسبه گردیده</returns>
		public CalculationHourlyEmployeeWorkData[] LoadWorkData( List<int> branchCodes , PersianDateTime startDate , PersianDateTime endDate )
		{
			// An empty or null branch list returns null before the lock is taken, not an empty
			// array.
			if ( branchCodes == null || branchCodes.Count == 0 )
				return null;
			// All instance state is shared between calls, so a whole calculation runs under one
			// lock; a second caller waits until the first finishes.
			lock ( _lock )
			{
				#region Properties Check of *Start and *End date

				// Only the date parts are compared, so a start later in the day than the end on
				// the same date is still accepted.
				if ( startDate.Date > endDate.Date )
					throw new OperationFailedException( OperationResultStatus.RequiredParametersAreWrong );

				#endregion
				_branchCodes = branchCodes;
				_startDate = startDate.Date;
				_endDate = endDate.Date;

				// The context is renewed before loading so every component works against a fresh
				// context for this call. It is renewed again afterwards so no tracked entities
				// from this run stay attached to the context the calculator keeps.
				RenewDbContext();
				// Final clears the previous results and every lookup collection, so state from an
				// earlier call never mixes into this one.
				Final();
				// On return, _results holds the output. The lookup collections have already been
				// cleared by the finally block in ProcessEmployees, even when loading throws.
				ProcessEmployees();
				RenewDbContext();
				return _results;
			}
		}

		/// <summary>
		/// ارتباط قبلی با پایگاه داده را می بندد و ارتباط جدیدی ایجاد می کند
		/// </summary>
		void RenewDbContext()
		{
			if ( _dbContext != null )
				_dbContext.Dispose();
			_dbContext = new DalnoroEntities();
		}

		/// <summary>
		/// بارگذاری تمام اطلاعات مورد نیاز و ایجاد اطلاعات کاری روزانه پرسنل
		/// </summary>
		void ProcessEmployees()
		{
			try
			{
				var results = new List<CalculationHourlyEmployeeWorkData>();
				using ( var calendarComponent = new CalendarComponent( _dbContext , _sharedParameter ) )
				using ( var morMamComponent = new MorMamComponent( _dbContext , _sharedParameter ) )
				using ( var employeeComponent = new EmployeeComponent( _dbContext , _sharedParameter ) )
				using ( var paramFileComponent = new ParamFileComponent( _dbContext , _sharedParameter ) )
				using ( var dataFileComponent = new DataFileComponent( _dbContext , _sharedParameter ) )
				{
					// The load order matters. LoadMisc fills the branch and employee-branch
					// collections. LoadBranchCalendarData needs the branch configs. Every later
					// loader reads the date ranges through GetDate. Data files and year specs use
					// the active employees picked by LoadEmployeeData.
					LoadMisc( employeeComponent , paramFileComponent );
					LoadBranchCalendarData();
					LoadEmployeeData( employeeComponent );
					LoadParamFile( paramFileComponent );
					LoadCalendarData( calendarComponent );
					LoadMorMamData( morMamComponent );
					LoadDataFile( dataFileComponent );
					LoadEmployeeYearlyData( employeeComponent );

					// Inactive employees come first in the results, each with only an error marker
					// and its id.
					foreach ( var employeeId in _inactiveEmployeeCollection )
					{
						var inactiveData = new CalculationHourlyEmployeeWorkData( CalculationProcessErrors.EmployeeIsNotActive );
						inactiveData.EmployeeId = employeeId;
						results.Add( inactiveData );
					}

					foreach ( var employeeBranch in _paramEmployeeCollection )
					{
						var dateInfo = GetDate( employeeBranch.BranchCode );
						var matchedEmployee = GetEmployee( employeeBranch.ID );
						// These placeholders are only read when AfterIntervalDays is positive and
						// the exact range is off; otherwise the after-interval loop never runs.
						PersianDateTime afterStartDate = PersianDateTime.Now;
						PersianDateTime afterEndDate = PersianDateTime.Now;
						int inIntervalCount;
						int afterIntervalCount;
						if ( _engineConfig.UseExactDateRange )
						{
							inIntervalCount = CalculationDateHelper.GetDayCount( dateInfo.StartPersianDate , dateInfo.EndPersianDate );
							afterIntervalCount = 0;
						}
						else
						{
							// Without the exact range, the interval starts at the period start of
							// the branch, not the requested start. With a branch month starting on
							// day 21 and a start of 1402/05/25, days from the period start on day
							// 21 are included.
							inIntervalCount = CalculationDateHelper.GetDayCount( dateInfo.StartPeriodDate , dateInfo.EndPersianDate );
							afterIntervalCount = 0;
							if ( _engineConfig.AfterIntervalDays > 0 )
							{
								// The after-interval covers the day after the end up to end plus
								// AfterIntervalDays. For an end of 1402/05/31 and
								// AfterIntervalDays 3, that is 1402/06/01 to 1402/06/03, three
								// days.
								afterStartDate = dateInfo.EndPersianDate.AddDays( 1 ).Date;
								afterEndDate = dateInfo.EndPersianDate.AddDays( _engineConfig.AfterIntervalDays ).Date;
								afterIntervalCount = CalculationDateHelper.GetDayCount( afterStartDate , afterEndDate );
							}
						}

						var workData = new CalculationHourlyEmployeeWorkData( inIntervalCount , afterIntervalCount );
						workData.EmployeeId = employeeBranch.ID;
						workData.Employee = matchedEmployee;
						// Each record gets its own copy of the branch dates, so changes made
						// through one record do not reach others or the shared dictionary.
						workData.DateInfo = CloneDate( matchedEmployee.BranchCode );
						// Each branch is expected to have exactly one config, monthly file and
						// yearly file; First throws if the branch has none.
						workData.BranchConfig = _branchConfigCollection.First( x => x.BranchCode == matchedEmployee.BranchCode );
						workData.ParamMonthly = _monthlyCollection.First( x => x.BranchCode == matchedEmployee.BranchCode );
						workData.ParamYearly = _yearlyCollection.First( x => x.BranchCode == matchedEmployee.BranchCode );
						workData.YearSpecs = GetEmpYearSpec( employeeBranch.ID );

						int index = 0;
						PersianDateTime fromDate;
						PersianDateTime toDate;
						if ( _engineConfig.UseExactDateRange )
						{
							fromDate = dateInfo.StartPersianDate;
							toDate = dateInfo.EndPersianDate;
						}
						else
						{
							fromDate = dateInfo.StartPeriodDate;
							toDate = dateInfo.EndPersianDate;
						}
						// The days are stored by a running index from zero, so the loop bounds
						// must match those used for inIntervalCount above, or SetDayInInterval
						// gets more days than were sized.
						for ( var current = fromDate ; current <= toDate ; current = current.AddDays( 1 ) )
						{
							int dateKey = current.ToShortDateInt();
							var dayType = CalculationDateHelper.GetDayType( workData.ParamYearly.YearStartDate , workData.ParamYearly.YearEndDate , current , workData.ParamYearly.RamadanStartDate , workData.ParamYearly.RamadanEndDate );
							var dayData = new CalculationHourlyDayRelatedDataInInterval();
							dayData.Date = current;
							dayData.DayType = dayType;
							// The calendar lookup throws KeyNotFoundException for a day
							// LoadCalendarData did not store; both use the same date bounds.
							dayData.Calendar = GetCalendarStandardFormat( matchedEmployee.BranchCode , dateKey ).Calendar;
							dayData.MorMam = GetMorMam( employeeBranch.ID , dateKey );
							dayData.DataFiles = GetDataFileInfo( employeeBranch.ID , dateKey );
							workData.SetDayInInterval( dayData , index );
							index += 1;
							// Inside the interval, days before employment are flagged. The
							// dismissal day itself also counts as out of the period, but only when
							// the employee is marked dismissed and has a dismissal date.
							if ( current < matchedEmployee.EmploymentDate || ( matchedEmployee.IsDismissed && matchedEmployee.DismissalDate.HasValue && current >= matchedEmployee.DismissalDate.Value ) )
								dayData.ProcessFlags = CalculationProcessFlags.OutOfEmploymentPeriod;
						}

						if ( _engineConfig.AfterIntervalDays > 0 && afterIntervalCount > 0 )
						{
							index = 0;
							for ( var current = afterStartDate ; current <= afterEndDate ; current = current.AddDays( 1 ) )
							{
								// After-interval days get no Ramadan range and no leave or mission
								// data, only the calendar and clock records.
								var dayType = CalculationDateHelper.GetDayType( workData.ParamYearly.YearStartDate , workData.ParamYearly.YearEndDate , current , null , null );
								int dateKey = current.ToShortDateInt();
								var dayData = new CalculationHourlyDayRelatedDataAfterInterval();
								dayData.Date = current;
								dayData.DayType = dayType;
								dayData.Calendar = GetCalendarStandardFormat( matchedEmployee.BranchCode , dateKey ).Calendar;
								dayData.DataFiles = GetDataFileInfo( employeeBranch.ID , current.ToShortDateInt() );
								workData.SetDayAfterInterval( dayData , index );
								index += 1;
								// After the interval, only days strictly after the dismissal date
								// are flagged, and IsDismissed is not checked here.
								if ( current < matchedEmployee.EmploymentDate || ( matchedEmployee.DismissalDate.HasValue && current > matchedEmployee.DismissalDate.Value ) )
									dayData.ProcessFlags = CalculationProcessFlags.OutOfEmploymentPeriod;
							}
						}
						results.Add( workData );
					}
				}
				_results = results.ToArray();
			}
			finally
			{
				// Runs on success and on failure, so the next call starts with empty collections;
				// _results is not cleared here.
				InitDependencies();
			}
		}

		/// <summary>
		/// بارگذاری اطلاعات مقدمه
		/// کاربر به منظور بارگذاری اطلاعات مقدمه از این متد استفاده خواهد شد
		/// </summary>
		void LoadParamFile( ParamFileComponent paramFileComponent )
		{
			foreach ( var branchCode in _branchCollection )
			{
				var dateInfo = GetDate( branchCode );
				#region Yearly

				// Both parameter files are chosen by the year and month of PeriodMonthDate, which
				// is derived from the end date, so one row of each is used for the whole range.
				var hasYearlyRow = paramFileComponent.GetYearly( branchCode , dateInfo.PeriodMonthDate.Year );

				#endregion
				#region Monthly

				var hasMonthlyRow = paramFileComponent.GetByBranchAndPersianMonth( branchCode , dateInfo.PeriodMonthDate.Year , dateInfo.PeriodMonthDate.Month );

				#endregion
				// The check comes after both reads, so the yearly file is reported first when both
				// are missing.
				if ( hasYearlyRow == null ) throw new OperationFailedException( OperationResultStatus.TableDataIsNull , string.Format( EngineMessages.RequiredDataNotFound , string.Format( "BranchCode = {0}, Year = {1}" , branchCode , dateInfo.PeriodMonthDate.Year ) ) );
				if ( hasMonthlyRow == null ) throw new OperationFailedException( OperationResultStatus.TableDataIsNull , string.Format( EngineMessages.RequiredDataNotFound , string.Format( "BranchCode = {0}, Year = {1}, Month = {2}" , branchCode , dateInfo.PeriodMonthDate.Year , dateInfo.PeriodMonthDate.Month ) ) );
				var paramYearly = ParamFileComponent.CreateYearly( hasYearlyRow );
				var paramMonthly = ParamFileComponent.TheMap( hasMonthlyRow );
				#region Monthly

				_monthlyCollection.Add( paramMonthly );

				#endregion
				#region Yearly

				_yearlyCollection.Add( paramYearly );

				#endregion
			}
		}
		/// <summary>
		/// بارگذاری اطلاعات مربوط به تقویم
		/// </summary>
		void LoadCalendarData( CalendarComponent component )
		{
			foreach ( var branchCode in _branchCollection )
			{
				var dateInfo = GetDate( branchCode );
				#region Calendar
				PersianDateTime startDate;
				PersianDateTime endDate;

				if ( _engineConfig.UseExactDateRange )
				{
					startDate = dateInfo.StartPersianDate;
					endDate = dateInfo.EndPersianDate;
				}
				else
				{
					startDate = dateInfo.StartPeriodDate;
					// The calendar is loaded up to end plus AfterIntervalDays because
					// after-interval days also read it. With the exact range, no after days are
					// loaded and none are processed.
					endDate = dateInfo.EndPersianDate.AddDays( _engineConfig.AfterIntervalDays );
				}
				// This query returns days for every branch in the set, while the loop below keeps
				// only the current branch's days.
				var daily = component.GetStandardFormatsForBranches( _branchCollection , startDate , endDate );
				#endregion
				#region Calendar For Fetching

				PersianDateTime current = startDate;
				while ( current <= endDate )
				{
					var dailyInfo = daily.FirstOrDefault( x => x.BranchCode == branchCode && x.PersianDate == current );
					// Every day in the range must have a calendar row; one missing day fails the
					// whole calculation.
					if ( dailyInfo == null )
						throw new OperationFailedException( OperationResultStatus.TableIsEmpty , string.Format( EngineMessages.RequiredDataNotFound , string.Format( "BranchCode = {0}, Date = {1}" , branchCode , current.ToShortDateInt() ) ) );
					// The key is "branch,date", for example "12,14020525", matching
					// GetCalendarStandardFormat.
					_calendarDailyStandardCollection[string.Format( CalendarKeyFormat , branchCode , current.ToShortDateInt() )] = dailyInfo;

					current = current.AddDays( 1 );
				}
				#endregion
			}
		}
		/// <summary>
		/// اطلاعات تقویم شعبه در تاریخ مورد نظر را برمی گرداند
		/// </summary>
		/// <param name="branchCode">شمراه شعبه مورد نظر</param>
		/// <param name="targetDate">تاریخ مورد نظر به صورت عدد</param>
		/// <returns>اطلاعات تقویم</returns>
		CalendarStandardFormat GetCalendarStandardFormat( int branchCode , int targetDate )
		{
			return _calendarDailyStandardCollection[string.Format( CalendarKeyFormat , branchCode , targetDate )];
		}

		/// <summary>
		/// مقدار دهی تمام متغیر های 
		/// کاربر به منظور مقدار دهی اولیه کاربر از این متد استفاده خواهد شد
		/// </summary>
		void InitDependencies()
		{
			_employeeBranchCollection.Clear();
			_paramEmployeeCollection.Clear();
			_employeeCollection.Clear();
			_branchCollection.Clear();
			_monthlyCollection.Clear();
			_yearlyCollection.Clear();
			_branchConfigCollection.Clear();
			_calendarDailyStandardCollection.Clear();
			_morMamCollection.Clear();
			_dataFileCollection.Clear();
			_endWithPath.Clear();
			_empYearSpecCollection.Clear();
			_calendarCollection.Clear();
			_inactiveEmployeeCollection.Clear();
		}

		void Final()
		{
			_results = null;
			InitDependencies();
		}

		/// <summary>
		/// این متد به منظور پر کردن دیکشنری بازه زمانی است
		/// کاربر به منظور پر کردن دیکشنری بازه زمانی از این متد استفاده خواهد شد
		/// </summary>
		void LoadBranchCalendarData()
		{
			foreach ( var branchCode in _branchCollection )
			{
				var branchConfig = _branchConfigCollection.First( x => x.BranchCode == branchCode );

				var d = new CalculationHourlyDateInfo();
				d.StartPersianDate = _startDate;
				d.EndPersianDate = _endDate;
				// Both period dates come from the branch MonthStartDay, so branches with different
				// month starts get different ranges for the same request.
				d.EndPeriodDate = CalculationDateHelper.GetPeriodStartDate( branchConfig.MonthStartDay , _endDate );
				d.PeriodMonthDate = CalculationDateHelper.GetPeriodMonthDate( branchConfig.MonthStartDay , _endDate );
				d.StartPeriodDate = CalculationDateHelper.GetPeriodStartDate( branchConfig.MonthStartDay , _startDate );
				_calendarCollection.Add( branchCode , d );
			}
		}

		/// <summary>
		/// بازه زمانی محاسبه شعبه مورد نظر را برمی گرداند
		/// </summary>
		/// <param name="branchCode">شماره شعبه</param>
		CalculationHourlyDateInfo GetDate( int branchCode )
		{
			return _calendarCollection[branchCode];
		}

		/// <summary>
		/// یک نسخه جدید از بازه زمانی محاسبه شعبه مورد نظر ایجاد می کند
		/// </summary>
		/// <param name="branchCode">شماره شعبه</param>
		CalculationHourlyDateInfo CloneDate( int branchCode )
		{
			var source = _calendarCollection[branchCode];
			var d = new CalculationHourlyDateInfo();
			d.StartPersianDate = source.StartPersianDate;
			d.EndPersianDate = source.EndPersianDate;
			d.EndPeriodDate = source.EndPeriodDate;
			d.PeriodMonthDate = source.PeriodMonthDate;
			d.StartPeriodDate = source.StartPeriodDate;
			return d;
		}

		/// <summary>
		/// این متد اطلاعات پرسنل شعب را بارگذاری می کند
		/// پرسنل غیر فعال جداگانه نگهداری می شوند
		/// </summary>
		void LoadEmployeeData( EmployeeComponent employeeComponent )
		{
			foreach ( var branchCode in _branchCollection )
			{
				// The Current load type reads employees as they are now. Otherwise they are read
				// from the log as of the period month, so status and settings can differ from
				// today's.
				if ( _engineConfig.LoadType == CalculationLoadTypeEumeration.Current )
				{
					var employeeIds = _employeeBranchCollection.Where( x => x.Value.BranchCode == branchCode ).Select( x => x.Value.ID ).ToList();
					var employees = employeeComponent.GetEmployeesByIds( employeeIds );
					foreach ( var employee in employees )
					{
						// Status 1 means active; any other value sends the employee to the
						// inactive list and skips calculation.
						if ( employee.Status != 1 )
							_inactiveEmployeeCollection.Add( employee.ID );
					}
					foreach ( var employee in employees )
					{
						if ( employee.Status != 1 )
							continue;
						var info = new CalculationHourlyEmployeeInfo();
						info.ID = employee.ID;
						info.PersonnelCode = employee.PersonnelCode;
						info.FirstName = employee.FirstName;
						info.LastName = employee.LastName;
						info.CardNumber = employee.CardNumber;
						info.Status = employee.Status;
						info.WorkGroup = employee.WorkGroup;
						info.ShiftCode = employee.ShiftCode;
						info.CalendarCode = employee.CalendarCode;
						info.PostCode = employee.PostCode;
						info.EmploymentDate = PersianDateTime.Parse( employee.EmploymentDate );
						info.DismissalDate = employee.DismissalDate.HasValue ? PersianDateTime.Parse( employee.DismissalDate.Value ) : (PersianDateTime?)null;
						info.HasOvertime = Convert.ToBoolean( employee.Overtime );
						info.HasNightWork = Convert.ToBoolean( employee.NightWork );
						info.OvertimeLimit = employee.OvertimeLimit;
						info.DelayTolerance = Convert.ToInt32( employee.DelayTolerance );
						info.HurryTolerance = employee.HurryTolerance;
						info.HasShiftWork = Convert.ToBoolean( employee.ShiftWork );
						info.ShiftType = employee.ShiftType;
						info.HasHolidayWork = Convert.ToBoolean( employee.HolidayWork );
						info.HolidayWorkLimit = employee.HolidayWorkLimit;
						info.HasFloatingTime = Convert.ToBoolean( employee.FloatingTime );
						info.FloatingMinutes = employee.FloatingMinutes;
						info.DepartmentCode = employee.DepartmentCode;
						info.SectionCode = employee.SectionCode;
						info.JobCode = employee.JobCode;
						info.ContractType = employee.ContractType;
						info.EmploymentType = employee.EmploymentType;
						// The branch is taken from the employee-branch map, not from the employee
						// row; an id missing from that map throws.
						info.BranchCode = _employeeBranchCollection[employee.ID].BranchCode;
						// Add throws on a duplicate id, so an employee must not appear under two
						// branches.
						_employeeCollection.Add( info.ID , info );
						_paramEmployeeCollection.Add( new EmployeeBranchInfo { ID = info.ID , BranchCode = info.BranchCode } );
					}
					continue;
				}

				var dateInfo = GetDate( branchCode );
				var logEmployeeIds = _employeeBranchCollection.Where( x => x.Value.BranchCode == branchCode ).Select( x => x.Value.ID ).ToList();
				var logEmployees = employeeComponent.GetCurrentUserLogEmployees( logEmployeeIds , dateInfo.PeriodMonthDate ).ToList();
				foreach ( var logEmployee in logEmployees )
				{
					if ( logEmployee.Status != 1 )
						_inactiveEmployeeCollection.Add( logEmployee.ID );
				}
				foreach ( var logEmployee in logEmployees )
				{
					if ( logEmployee.Status != 1 )
						continue;
					var info = new CalculationHourlyEmployeeInfo();
					info.ID = logEmployee.ID;
					info.PersonnelCode = logEmployee.PersonnelCode;
					info.FirstName = logEmployee.FirstName;
					info.LastName = logEmployee.LastName;
					info.CardNumber = logEmployee.CardNumber;
					info.Status = logEmployee.Status;
					info.WorkGroup = logEmployee.WorkGroup;
					info.ShiftCode = logEmployee.ShiftCode;
					info.CalendarCode = logEmployee.CalendarCode;
					info.PostCode = logEmployee.PostCode;
					info.EmploymentDate = PersianDateTime.Parse( logEmployee.EmploymentDate );
					info.DismissalDate = logEmployee.DismissalDate.HasValue ? PersianDateTime.Parse( logEmployee.DismissalDate.Value ) : (PersianDateTime?)null;
					info.HasOvertime = Convert.ToBoolean( logEmployee.Overtime );
					info.HasNightWork = Convert.ToBoolean( logEmployee.NightWork );
					info.OvertimeLimit = logEmployee.OvertimeLimit;
					info.DelayTolerance = Convert.ToInt32( logEmployee.DelayTolerance );
					info.HurryTolerance = logEmployee.HurryTolerance;
					info.HasShiftWork = Convert.ToBoolean( logEmployee.ShiftWork );
					info.ShiftType = logEmployee.ShiftType;
					info.HasHolidayWork = Convert.ToBoolean( logEmployee.HolidayWork );
					info.HolidayWorkLimit = logEmployee.HolidayWorkLimit;
					info.HasFloatingTime = Convert.ToBoolean( logEmployee.FloatingTime );
					info.FloatingMinutes = logEmployee.FloatingMinutes;
					info.DepartmentCode = logEmployee.DepartmentCode;
					info.SectionCode = logEmployee.SectionCode;
					info.JobCode = logEmployee.JobCode;
					info.ContractType = logEmployee.ContractType;
					info.EmploymentType = logEmployee.EmploymentType;
					info.BranchCode = _employeeBranchCollection[logEmployee.ID].BranchCode;
					_employeeCollection.Add( info.ID , info );
					_paramEmployeeCollection.Add( new EmployeeBranchInfo { ID = info.ID , BranchCode = info.BranchCode } );
				}
			}
		}

		/// <summary>
		/// اطلاعات پرسنل مورد نظر را برمی گرداند
		/// </summary>
		/// <param name="employeeId">شماره پرسنلی</param>
		CalculationHourlyEmployeeInfo GetEmployee( int employeeId )
		{
			return _employeeCollection[employeeId];
		}

		/// <summary>
		/// این متد اطلاعات داخل فایل دیتا را بارگذاری می کند
		/// کاربر به منظور بارگذاری اطلاعاتی داخل دیتا فایل از این متد استفاده خواهد شد
		/// </summary>
		void LoadDataFile( DataFileComponent dataFileComponent )
		{
			if ( _engineConfig.LoadDataFiles )
			{
				foreach ( int branchCode in _branchCollection )
				{
					var dateInfo = GetDate( branchCode );
					PersianDateTime startDate;
					PersianDateTime endDate;
					if ( _engineConfig.UseExactDateRange )
					{
						startDate = dateInfo.StartPersianDate;
						endDate = dateInfo.EndPersianDate;
					}
					else
					{
						startDate = dateInfo.StartPeriodDate;
						// Clock records are loaded to end plus AfterIntervalDays, matching the
						// calendar range, so after-interval days can find their records.
						endDate = dateInfo.EndPersianDate.AddDays( _engineConfig.AfterIntervalDays );
					}

					var employeeCode = _paramEmployeeCollection.Where( x => x.BranchCode == branchCode ).Select( x => x.ID ).ToList();

					if ( employeeCode.Any() )
					{
						var files = dataFileComponent.GetDataFilesByDateRange( employeeCode , startDate , endDate );
						foreach ( var file in files )
						{
							// One entry is kept per employee, date and device, for example
							// "7,14020525,3". A later row with the same three values replaces the
							// earlier one. The group key "7,14020525" lists the keys of all
							// devices for that day.
							string key = string.Format( DataFileKeyFormat , file.IDEmployee , file.Date , file.DeviceCode );
							string groupKey = string.Format( DataFileGroupKeyFormat , file.IDEmployee , file.Date );
							var info = new CalculationDataFileInfo();
							info.Date = file.Date;
							info.DeviceCode = (short)file.DeviceCode;
							info.Status = (short)file.Status;
							// DeviceFoundStatus starts as the same value as Status.
							info.DeviceFoundStatus = (short)file.Status;
							info.Type = (short)file.Type;
							info.FirstTimeVisited = file.FirstTimeVisited;
							info.TimeVisited = file.TimeVisited;
							info.Time2Visited = file.Time2Visited;
							info.WorkGroup = file.WorkGroup == null ? (short?)null : (short)file.WorkGroup;
							_dataFileCollection[key] = info;
							if ( _endWithPath.ContainsKey( groupKey ) )
								_endWithPath[groupKey].Add( key );
							else
								_endWithPath[groupKey] = new List<string>{ key };

						}
					}
				}
			}
		}

		CalculationDataFileInfo[] GetDataFileInfo( int employeeCode , int date )
		{
			if ( _engineConfig.LoadDataFiles )
			{
				var result = new List<CalculationDataFileInfo>();
				string key = string.Format( DataFileGroupKeyFormat , employeeCode , date );
				List<string> pathCollection;
				bool b = _endWithPath.TryGetValue( key , out pathCollection );
				// An employee or day with no records gives an empty array, never null.
				if ( pathCollection != null )
				{
					foreach ( var p in pathCollection )
					{
						result.Add( _dataFileCollection[p] );
					}
				}
				// Records are ordered by device code, so the order does not depend on load order.
				return result.OrderBy( x => x.DeviceCode ).ToArray();
			}
			return new CalculationDataFileInfo[0];
		}

		/// <summary>
		/// این متد اطلاعات مرخصی و ماموریت پرسنل را بارگذاری می کند
		/// </summary>
		void LoadMorMamData( MorMamComponent morMamComponent )
		{
			if ( _engineConfig.IncludeLeaves || _engineConfig.IncludeMissions )
			{
				if ( _paramEmployeeCollection.Any() )
				{
					// Leaves and missions are read only for the requested range, not from the
					// period start, so earlier period days get no leave or mission.
					var morMams = morMamComponent.GetMorMamsByCardNumbers( _paramEmployeeCollection.Select( x => x.ID ).ToList() , _startDate , _endDate , null ).ToList();
					foreach ( var morMam in morMams )
					{
						// Rows without a start date are skipped.
						if ( !morMam.StartDate.HasValue )
							continue;
						var info = new CalculationMorMamInfo();
						info.EmployeeId = morMam.IDEmployee;
						info.StartDate = morMam.StartDate.Value;
						info.EndDate = morMam.EndDate;
						info.Type = morMam.Type;
						PersianDateTime current = info.StartDate;
						// The start is clamped to the requested start and the loop stops at the
						// earlier of the leave end and the requested end. A leave from 05/20 to
						// 06/05 with a range of 05/25 to 05/31 fills 05/25 to 05/31.
						if ( info.StartDate < _startDate )
							current = _startDate;
						for ( ; current <= info.EndDate && current <= _endDate ; current = current.AddDays( 1 ) )
						{
							// When two leaves or missions share a day, the one read later replaces
							// the earlier for that day.
							_morMamCollection[string.Format( MorMamKeyFormat , info.EmployeeId , current.ToShortDateInt() )] = info;
						}
					}
				}
			}
		}

		/// <summary>
		/// اطلاعات مرخصی و ماموریت پرسنل در تاریخ مورد نظر را برمی گرداند
		/// </summary>
		/// <param name="employeeCode">شماره پرسنلی</param>
		/// <param name="date">تاریخ به صورت عدد</param>
		CalculationMorMamInfo GetMorMam( int employeeCode , int date )
		{
			CalculationMorMamInfo info = null;
			if ( _engineConfig.IncludeLeaves || _engineConfig.IncludeMissions )
			{
				// When both leaves and missions are off, null is returned without looking,
				// matching the loader, which stored nothing.
				_morMamCollection.TryGetValue( string.Format( MorMamKeyFormat , employeeCode , date ) , out info );
			}
			return info;
		}

		/// <summary>
		/// این متد اطلاعات مورد نیاز سال پروند
		/// کاربر به منظور بارگذاری اطلاعات سال پروند از این متد استفاده خواهد شد
		/// </summary>
		void LoadEmployeeYearlyData( EmployeeComponent employeeComponent )
		{
			foreach ( var branchCode in _branchCollection )
			{
				var dateInfo = GetDate( branchCode );
				// The specs of each branch's active employees are appended using that branch's
				// period month. GetEmpYearSpec then returns every matching row, so each employee
				// gets the set of their own branch.
				_empYearSpecCollection.AddRange( employeeComponent.GetStandardYearSpecs( _paramEmployeeCollection.Where( x => x.BranchCode == branchCode ).Select( x => x.ID ).ToList() , dateInfo.PeriodMonthDate , dateInfo.PeriodMonthDate ).ToList() );
			}
		}

		List<Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.EmpYearSpecStandardFormat> GetEmpYearSpec( int personelCode )
		{
			return _empYearSpecCollection.Where( x => x.EmployeeCode == personelCode ).ToList();
		}

		#endregion

		#region Dispose Pattern

		public void Dispose()
		{
			Dispose4( true );
			GC.SuppressFinalize( this );
		}

		/// <summary>
		/// Only the explicit Dispose path releases anything; the finalizer path does nothing.
		/// </summary>
		protected void Dispose4( bool disposing )
		{
			if ( !disposing ) return;
			// Clears all collections and results before the context is released.
			Final();
			if ( _dbContext == null ) return;
			_dbContext.Dispose();
			_dbContext = null;
			_results = null;
		}

		#endregion
	}
}
