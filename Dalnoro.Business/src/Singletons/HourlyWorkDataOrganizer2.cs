/*
 * Builds one hourly work-data record per employee for a calculation run, covering the days from
 * the calculation start through the reaction end date plus an optional tail of later days. Process
 * calls a fixed chain of Prepare steps, and each step loads data from a database component into
 * dictionaries keyed by branch, employee and date. ProcessCalculationBaseOn then walks the days
 * for each shift-configured employee and reads each day's values from those dictionaries.
 * Employees that need no scheduling get an empty record marked as error-free. Every shared store
 * is cleared in a finally block, so each call to GetHourlyWorkData rebuilds everything from
 * scratch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Dalnoro.Dto;
using MD.PersianDateTime;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.Business.Self.ZaltaVelEntityComponent;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.Business.Self.Dto;
using ServiceShared;
using ServiceShared.ServiceLayerShared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Singletons
{
    internal sealed partial class HourlyWorkDataOrganizer2 : IDisposable
    {
        #region Fields

        /// <summary>
        /// The three two-part key formats are identical, for example employee 12 and date integer D
        /// give "12,D". They stay distinct only because each one indexes its own dictionary.
        /// </summary>
        private const string CalendarKeyFormat = "{0},{1}";
        private const string MorMamKeyFormat = "{0},{1}";
        private const string DataFileDateKeyFormat = "{0},{1}";
        /// <summary>
        /// Employee, date and record id, so that several data-file rows on the same day each keep
        /// their own entry.
        /// </summary>
        private const string DataFileKeyFormat = "{0},{1},{2}";

        /// <summary>
        /// Branch codes that every Prepare step iterates, and the key set of _calculationDateInfo.
        /// TerminateStoreValues empties it after each run.
        /// </summary>
        private List<int> _calculationIdentities = new List<int>();

        private readonly SharedParameters _sharedParameter;
        private DalnoroEntities _dalnoroEntities;

        private SelfEntities _selfEntities;

        /// <summary>
        /// The last built result. Process assigns it only after every employee has been processed,
        /// so a failed run leaves the previous value in place.
        /// </summary>
        private SelfDataOrganizerHourlyEmployeeWorkData[] _calResponse;

        private readonly SelfDataOrganizerHourlyConfiguration _hourlyConfiguration;
        private readonly List<int> _employeeCodes;

        /// <summary>
        /// Start of the calculation. The constructor guarantees it is not later than the reaction
        /// date.
        /// </summary>
        private readonly PersianDateTime _calculationBasedPersianDateTime;
        private readonly PersianDateTime _reactionDecisionDatePersianDateTime;

        /// <summary>
        /// Keyed by employee code. Each value holds the employee's branch, and PrepareEmployeeInfo
        /// groups employees by that branch.
        /// </summary>
        private readonly Dictionary<int, EmployeeBranchInfo> _employeeBranchInfo =
            new Dictionary<int, EmployeeBranchInfo>();

        private readonly List<BranchConfigCache> _branchConfigs = new List<BranchConfigCache>();
        /// <summary>
        /// One date window per branch, filled by PrepareCalculationDateInfo. Every later step reads
        /// it with the indexer, so a branch missing here throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<int, SelfDataOrganizerDateInfo> _calculationDateInfo =
            new Dictionary<int, SelfDataOrganizerDateInfo>();

        /// <summary>
        /// Employees that receive only an identity-bearing record with no per-day data.
        /// </summary>
        private readonly List<int> _noSchedulingEmployees = new List<int>();

        /// <summary>
        /// Employees that receive full per-day processing. PrepareMorMamInformation and
        /// PrepareEmployeeData use it to limit their queries.
        /// </summary>
        private readonly List<EmployeeBranchInfo> _employeesWithShiftConfig = new List<EmployeeBranchInfo>();

        private readonly Dictionary<int, SelfDataOrganizerEmployeeInfo> _employeesAbstractInformation =
            new Dictionary<int, SelfDataOrganizerEmployeeInfo>();

        private readonly Dictionary<int, SelfDataOrganizerEmployeeSelfRelatedInfo> _employeesSelfRelatedInformation =
            new Dictionary<int, SelfDataOrganizerEmployeeSelfRelatedInfo>();

        private readonly List<SelfDataOrganizerParamFileMonthly> _selfDataOrganizerMonthlyParamFiles =
            new List<SelfDataOrganizerParamFileMonthly>();

        private readonly List<SelfDataOrganizerParamFileYearly> _selfDataOrganizerYearlyParamFiles =
            new List<SelfDataOrganizerParamFileYearly>();
        
        /// <summary>
        /// Calendar day per "branch,date" key. It is filled only when
        /// GenerateCalendarsDataInInterval is set.
        /// </summary>
        private readonly Dictionary<string, CalendarStandardFormat> _calendarBaseInfo =
            new Dictionary<string, CalendarStandardFormat>();

        /// <summary>
        /// MorMam info per "employee,date" key. One shared info object is stored under every day it
        /// covers.
        /// </summary>
        private readonly Dictionary<string, SelfDataOrganizerMorMamInfo>
            _selfMorMamInformation = new Dictionary<string, SelfDataOrganizerMorMamInfo>();

        /// <summary>
        /// Data-file rows keyed by employee, date and record id.
        /// </summary>
        private readonly Dictionary<string, SelfDataOrganizerDataFileInfo>
            _selfDataFilesInformation = new Dictionary<string, SelfDataOrganizerDataFileInfo>();

        /// <summary>
        /// Maps an "employee,date" key to the three-part keys of that day's rows in
        /// _selfDataFilesInformation, so the rows can be looked up by day.
        /// </summary>
        private readonly Dictionary<string, List<string>> _selfDataFilesHibernativeKeysInformation =
            new Dictionary<string, List<string>>();

        #endregion

        /// <summary>
        /// Validates the date order before anything else: a calculation-base time later than the
        /// reaction time throws InputParameterValidationException. A null shared parameter throws
        /// ArgumentNullException. The dates are stored as Clone&lt;PersianDateTime&gt;() results
        /// rather than the caller's instances.
        /// </summary>
        public HourlyWorkDataOrganizer2(DalnoroEntities dalnoroEntities, SelfEntities selfEntities,
            SharedParameters sharedParameter,
            SelfDataOrganizerHourlyConfiguration hourlyConfiguration, List<int> targetIdentities,
            PersianDateTime calculationBasedPersianDateTime,
            PersianDateTime reactionDecisionToDatePersianDateTime)
        {
            //validation of input parameters.
            if (calculationBasedPersianDateTime.GetTime() > reactionDecisionToDatePersianDateTime.GetTime())
            {
                throw new InputParameterValidationException(
                    (OperationResultStatus) CalculationOperationResultStatus.ReactionToDateMustBeEqualOrSmallerThanDecisionDate);
            }

            _sharedParameter = sharedParameter ??
                               throw new ArgumentNullException("sharedParameter", "Shared parameter is required");
            _dalnoroEntities = dalnoroEntities;
            _selfEntities = selfEntities;
            _employeeCodes = targetIdentities;
            _calculationBasedPersianDateTime = calculationBasedPersianDateTime.Clone<PersianDateTime>();

            _reactionDecisionDatePersianDateTime =
                reactionDecisionToDatePersianDateTime.Clone<PersianDateTime>();
            _hourlyConfiguration = hourlyConfiguration;
        }

        /// <summary>
        /// An empty or null employee list returns null without touching the database. Otherwise the
        /// full pipeline runs and its array is returned.
        /// </summary>
        public SelfDataOrganizerHourlyEmployeeWorkData[] GetHourlyWorkData()
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(_employeeCodes))
            {
                return null;
            }

            Process();

            return _calResponse;
        }

        /// <summary>
        /// Replaces the response with the holder's current array and empties all prepared stores.
        /// Dispose5 calls it.
        /// </summary>
        private void TerminateLastCalculation()
        {
            _calResponse = SelfOrganizerEmployeeWorkDataArrayHolder.Current;
            TerminateStoreValues();
        }

        /// <summary>
        /// The finally block clears the stores even when a Prepare step throws, for example because
        /// a parameter file or calendar day is missing. In that case the exception propagates and
        /// _calResponse keeps its earlier value.
        /// </summary>
        private void Process()
        {
            try
            {
                // All five components live only for one run and are disposed before the finally
                // block clears the stores.
                using (CalendarComponent dalnoroCalendarComponent =
                    new CalendarComponent(_dalnoroEntities, _sharedParameter))
                using (ZaltaVelSelfMorMamComponent dalnoroSelfMorMamComponent = new ZaltaVelSelfMorMamComponent(_selfEntities,
                    _dalnoroEntities,
                    _sharedParameter))
                using (ZaltaVelSelfEmployeeComponent dalnoroSelfEmployeeComponent = new ZaltaVelSelfEmployeeComponent(
                    _selfEntities,
                    _dalnoroEntities,
                    _sharedParameter))
                using (ZaltaVelSelfParamFileComponent dalnoroSelfParamFileComponent = new ZaltaVelSelfParamFileComponent(
                    _selfEntities,
                    _dalnoroEntities,
                    _sharedParameter))
                using (ZaltaVelSelfDataFileComponent dalnoroSelfDataFileComponent = new ZaltaVelSelfDataFileComponent(
                    _selfEntities,
                    _dalnoroEntities,
                    _sharedParameter))
                {
                    // The order matters. Date windows must exist before the parameter-file,
                    // calendar and data-file steps read them. PrepareEmployeeInfo must fill
                    // _employeesWithShiftConfig before the MorMam and data-file steps, which skip
                    // or filter by it.
                    PrepareData(dalnoroSelfEmployeeComponent, dalnoroSelfParamFileComponent);
                    PrepareCalculationDateInfo();
                    PrepareEmployeeInfo(dalnoroSelfEmployeeComponent);
                    PrepareParameterFiles(dalnoroSelfParamFileComponent);
                    PrepareCalendarBaseInformation(dalnoroCalendarComponent);
                    PrepareMorMamInformation(dalnoroSelfMorMamComponent);
                    PrepareEmployeeData(dalnoroSelfDataFileComponent);

                    // No-schedule employees come first in the result, then shift-configured ones,
                    // each group in the order its list was filled.
                    var calculationData = new List<SelfDataOrganizerHourlyEmployeeWorkData>();

                    //employees without special personalized property
                    foreach (var noScheduleEmployee in _noSchedulingEmployees)
                    {
                        // The result carries only the identity and the no-error status, with no
                        // day arrays.
                        SelfDataOrganizerHourlyEmployeeWorkData employeeData =
                            new SelfDataOrganizerHourlyEmployeeWorkData(CalculationProcessErrors.NoErrorInCalculationProcess);
                        employeeData.AssigneCalculationIdentity(noScheduleEmployee);
                        calculationData.Add(employeeData);
                    }

                    //employees with explicit shift configuration
                    foreach (var employeeBranchInfo in _employeesWithShiftConfig)
                    {
                        // Every day lookup in this call depends on the stores the Prepare steps
                        // filled above.
                        SelfDataOrganizerHourlyEmployeeWorkData employeeData =
                            ProcessCalculationBaseOn(employeeBranchInfo);
                        calculationData.Add(employeeData);
                    }

                    // The result is published only after every employee has succeeded.
                    _calResponse = calculationData.ToArray();
                }
            }
            finally
            {
                // The stores are emptied even when no exception occurs, so the only data left
                // after a run is _calResponse.
                TerminateStoreValues();
            }
        }

        /// <summary>
        /// Clears every store so the next run starts empty. Because _calculationIdentities is
        /// cleared too, nothing stays iterable until it is filled again.
        /// </summary>
        private void TerminateStoreValues()
        {
            _employeesWithShiftConfig.Clear();
            _employeeBranchInfo.Clear();
            _employeesAbstractInformation.Clear();
            _employeesSelfRelatedInformation.Clear();
            _calculationIdentities.Clear();
            _selfDataOrganizerMonthlyParamFiles.Clear();
            _branchConfigs.Clear();
            _selfMorMamInformation.Clear();
            _calendarBaseInfo.Clear();
            _selfDataFilesHibernativeKeysInformation.Clear();
            _selfDataFilesInformation.Clear();
            _calculationDateInfo.Clear();
            _noSchedulingEmployees.Clear();
        }

        #region Prepare Data

        /// <summary>
        /// For each branch, the window is stretched back to the branch's MorMam apply date when
        /// that date is earlier. Example with day numbers: apply day 5, base day 10, reaction day
        /// 31 gives ReactionFrom 5, CalculationFrom 5 and CalculationTo 31. With apply day 40
        /// instead, ReactionFrom is 31, CalculationFrom 10 and CalculationTo 40.
        /// </summary>
        private void PrepareCalculationDateInfo()
        {
            foreach (int branchCode in _calculationIdentities)
            {
                // First throws InvalidOperationException when a branch code has no matching
                // config.
                BranchConfigCache branchConfig = _branchConfigs.First(c => c.Code == branchCode);
                SelfDataOrganizerDateInfo calDateInfo = new SelfDataOrganizerDateInfo();
                calDateInfo.CalculationBasedDateTime = _calculationBasedPersianDateTime;
                calDateInfo.ReactionToDateTime = _reactionDecisionDatePersianDateTime;
                calDateInfo.ReactionFromDateTime = PersianDateTimeHelperMethods.GetMinimum(
                    branchConfig.MorMamsApplyDateTime, _reactionDecisionDatePersianDateTime);
                calDateInfo.CalculationToDateTime = PersianDateTimeHelperMethods.GetMaximum(
                    branchConfig.MorMamsApplyDateTime, _reactionDecisionDatePersianDateTime);
                calDateInfo.CalculationFromDateTime = PersianDateTimeHelperMethods.GetMinimum(
                    branchConfig.MorMamsApplyDateTime, _calculationBasedPersianDateTime);
                // Add throws ArgumentException if a branch code appears twice in
                // _calculationIdentities.
                _calculationDateInfo.Add(branchCode, calDateInfo);
            }
        }

        /// <summary>
        /// Sorts each branch's employees into the two processing lists. A Business-type employee
        /// goes to the shift-config list. A non-Business employee without the mandatory planning
        /// flag goes to the no-schedule list. A non-Business employee with that flag goes to
        /// neither list, so it gets no entry in the result.
        /// </summary>
        private void PrepareEmployeeInfo(ZaltaVelSelfEmployeeComponent dalnoroSelfEmployeeComponent)
        {
            foreach (var branchCode in _calculationIdentities)
            {
                // Collects the codes of employees whose branch equals the current branch code.
                var employeeInfo = _employeeBranchInfo.Where(c => c.Value.BranchCode == branchCode)
                    .Select(c => c.Value.Code).ToList();
                List<SelfDataOrganizerEmployeeInfo> employeesInformation =
                    dalnoroSelfEmployeeComponent.GetEmployeesAbstractInformation(employeeInfo);

                // Self-related info is loaded only when scheduling properties are enabled.
                // GetEmployeeSelfRelatedAbstractInformation depends on this same flag when it
                // reads the data back.
                if (_hourlyConfiguration.UseEmployeeSchedulingRelatedProperties)
                {
                    foreach (var selfEmployeesSelfRelatedInfo in
                        dalnoroSelfEmployeeComponent.GetSelfRelatedInfos(employeeInfo))
                    {
                        // Add throws ArgumentException if the same employee identity is returned
                        // twice.
                        _employeesSelfRelatedInformation.Add(
                            selfEmployeesSelfRelatedInfo.EmployeeIdentity, selfEmployeesSelfRelatedInfo);
                    }
                }

                foreach (var employeeInformation in employeesInformation)
                {
                    if (employeeInformation.EmployeeType != (int) EmployeeTypesWithSpecialRequirements.Business)
                    {
                        if (!employeeInformation.MandatoryToUsePlanning_PersonalizProperties)
                            _noSchedulingEmployees.Add(employeeInformation.EmployeeIdentity);
                    }
                    else
                    {
                        // Stored by indexer, so a repeated identity overwrites the earlier entry
                        // instead of throwing. ProcessCalculationBaseOn reads this entry through
                        // GetEmployeeAbstractInformation.
                        _employeesAbstractInformation[employeeInformation.EmployeeIdentity] =
                            employeeInformation;
                        // Throws KeyNotFoundException if the component returns an identity that is
                        // not in _employeeBranchInfo.
                        var employee = _employeeBranchInfo[employeeInformation.EmployeeIdentity];
                        _employeesWithShiftConfig.Add(employee);
                    }
                }
            }
        }

        /// <summary>
        /// Loads one monthly and one yearly parameter file per branch for the year and month of
        /// CalculationToDateTime. With the example above, a CalculationTo of day 40 selects the
        /// following month rather than the reaction month.
        /// </summary>
        private void PrepareParameterFiles(ZaltaVelSelfParamFileComponent dalnoroSelfParamFileComponent)
        {
            foreach (var branchCode in _calculationIdentities)
            {
                SelfDataOrganizerDateInfo calDateInfo =
                    GetCalculationDateInfo(branchCode);
                // A null result aborts the whole run through the exception below, and the message
                // includes the branch, year and month.
                var parameterFile =
                    dalnoroSelfParamFileComponent.GetParameterFileMonthly(branchCode,
                        calDateInfo.CalculationToDateTime.Year, calDateInfo.CalculationToDateTime.Month);
                if (parameterFile == null)
                {
                    throw new ServiceLayerException(
                        (OperationResultStatus) CalculationOperationResultStatus
                            .SelfDataOrganizerParameterFileMonthlyNotAvailable,
                        string.Format(EntityStrings.RequiredInformationIsNotAvailable,
                            string.Format("BranchCode = {0}, Year = {1}, Month = {2}", branchCode,
                                calDateInfo.CalculationToDateTime.Year,
                                calDateInfo.CalculationToDateTime.Month)));
                }

                // ProcessCalculationBaseOn later takes the first file whose BranchCode matches the
                // employee's branch.
                _selfDataOrganizerMonthlyParamFiles.Add(parameterFile);

                var yearlyParameterFile =
                    dalnoroSelfParamFileComponent.GetParameterFileYearly(branchCode,
                        calDateInfo.CalculationToDateTime.Year);
                if (yearlyParameterFile == null)
                {
                    throw new ServiceLayerException(
                        (OperationResultStatus) CalculationOperationResultStatus
                            .SelfDataOrganizerParameterFileYearlyNotAvailable,
                        string.Format(EntityStrings.RequiredInformationIsNotAvailable,
                            string.Format("BranchCode = {0}, Year = {1}", branchCode,
                                calDateInfo.CalculationToDateTime.Year)));
                }

                // The yearly file follows the same rules as the monthly one, keyed only by year.
                _selfDataOrganizerYearlyParamFiles.Add(yearlyParameterFile);
            }
        }

        /// <summary>
        /// Indexer access, so an unknown branch throws KeyNotFoundException.
        /// </summary>
        private SelfDataOrganizerDateInfo GetCalculationDateInfo(int branchCode)
        {
            return _calculationDateInfo[branchCode];
        }

        /// <summary>
        /// Gives each employee record its own date-info object, so changes to one record's window
        /// do not affect the shared per-branch entry. The PersianDateTime values themselves are
        /// assigned, not cloned.
        /// </summary>
        private SelfDataOrganizerDateInfo GetCalculationDateInfoCopy(int branchCode)
        {
            SelfDataOrganizerDateInfo i = GetCalculationDateInfo(branchCode);
            SelfDataOrganizerDateInfo t = new SelfDataOrganizerDateInfo();
            t.CalculationBasedDateTime = i.CalculationBasedDateTime;
            t.ReactionToDateTime = i.ReactionToDateTime;
            t.ReactionFromDateTime = i.ReactionFromDateTime;
            t.CalculationToDateTime = i.CalculationToDateTime;
            t.CalculationFromDateTime = i.CalculationFromDateTime;
            return t;
        }

        /// <summary>
        /// Caches one calendar day per branch and date, covering extra days before CalculationFrom
        /// and NumberOfDaysAfterInterval days after ReactionTo. Example: an extra interval of 3 and
        /// 2 after-days over window 5..31 caches days 2..33. That range covers every date
        /// ProcessCalculationBaseOn requests, as long as the extra interval is not negative.
        /// </summary>
        private void PrepareCalendarBaseInformation(CalendarComponent calendarComponent)
        {
            if (!_hourlyConfiguration.GenerateCalendarsDataInInterval)
                return;

            foreach (var branchCode in _calculationIdentities)
            {
                SelfDataOrganizerDateInfo calculationDateInformation =
                    GetCalculationDateInfo(branchCode);
                PersianDateTime fromDateTime =
                    calculationDateInformation.CalculationFromDateTime.AddDays(-1 *
                                                                               _hourlyConfiguration
                                                                                   .EmployeeCalendarBasedInformationExtraIntervalData);
                // Ends at the same last date as the after-interval loop in
                // ProcessCalculationBaseOn, so those lookups find their keys.
                PersianDateTime toDateTime = calculationDateInformation.ReactionToDateTime.AddDays(
                    _hourlyConfiguration
                        .NumberOfDaysAfterInterval);
                List<CalendarStandardFormat> calendarInformation =
                    calendarComponent.GetIncludingCalendarStandardFormatWithEvents(fromDateTime,
                        toDateTime);
                var currentDate = fromDateTime;
                // The date range is inclusive at both ends.
                while (currentDate <= toDateTime)
                {
                    var cd = calendarInformation.FirstOrDefault(c =>
                        c.BranchCode == branchCode &&
                        c.Day ==
                        currentDate);
                    // Every day in the range must exist for this branch, or the run aborts with
                    // the branch and date in the message.
                    if (cd == null)
                        throw new
                            ServiceLayerException(
                                (OperationResultStatus) CalculationOperationResultStatus
                                    .CanNotRetrieveCalendarInformationBaseOnBranchCodeAndDate,
                                string.Format(EntityStrings.RequiredInformationIsNotAvailable,
                                    string.Format("BranchCode = {0}, Date = {1}", branchCode,
                                        currentDate.GetIntergregorian())));
                    var calendarKey = string.Format(CalendarKeyFormat, branchCode, currentDate.GetIntergregorian());
                    // Add throws ArgumentException when a branch repeats in
                    // _calculationIdentities, because its keys would already exist.
                    _calendarBaseInfo.Add(calendarKey, cd);
                    currentDate = currentDate.AddDays(1);
                }
            }
            
        }

        /// <summary>
        /// When calendar generation is on, a missing key throws KeyNotFoundException. When it is
        /// off, a day with DayStatus NotSpecified is built from the date integer, so callers always
        /// get an object they can clone.
        /// </summary>
        private CalendarStandardFormat GetCalendarBaseInformation(int branchIdentity, int date)
        {
            if (_hourlyConfiguration.GenerateCalendarsDataInInterval)
            {
                var key = string.Format(CalendarKeyFormat, branchIdentity, date);
                return _calendarBaseInfo[key];
            }

            // The day is rebuilt from the integer key so that Date and Day match the requested
            // date.
            PersianDateTime perDate = PersianDateTimeHelperMethods.PrimaryIntegergregorianToPersianDateTime(date);
            CalendarStandardFormat i = new CalendarStandardFormat();
            i.BranchCode = branchIdentity;
            i.Date = perDate.GetIntergregorian();
            i.Day = perDate;
            i.DayStatus = DayStatusCalenEnumeration.NotSpecified;
            return i;
        }

        /// <summary>
        /// Runs only when MorMam properties are enabled and shift-configured employees exist. The
        /// query is limited to those employees and to the base-to-reaction range, not to the wider
        /// calculation window.
        /// </summary>
        private void PrepareMorMamInformation(ZaltaVelSelfMorMamComponent dalnoroSelfMorMamComponent)
        {
            if (!_hourlyConfiguration.UseEmployeeMorMamRelatedProperties ||
                CollectionHelper.IsCollectionNullOrEmpty(_employeesWithShiftConfig))
                return;
            foreach (SelfDataOrganizerMorMamInfo morMamInfo in dalnoroSelfMorMamComponent
                .GetMorMamInfos(_employeesWithShiftConfig.Select(c => c.Code).ToList(),
                    _calculationBasedPersianDateTime, _reactionDecisionDatePersianDateTime,
                    CardNumberListHolder.CardNumbers).ToList())
            {
                // A new info object is built with four fields copied from the query result. That
                // one object is then shared by every day key it covers.
                SelfDataOrganizerMorMamInfo i = new SelfDataOrganizerMorMamInfo();
                i.EmployeeCode = morMamInfo.EmployeeCode;
                i.EffectDate = morMamInfo.EffectDate;
                i.ExpireDate = morMamInfo.ExpireDate;
                i.HourNumberWorkDays = morMamInfo.HourNumberWorkDays;

                // Clamps the start to the calculation base. Example: effect day 3 with base day 10
                // starts filling at day 10.
                PersianDateTime calManDateTime = i.EffectDateTime;
                if (i.EffectDateTime.IsLessThan(_calculationBasedPersianDateTime))
                {
                    calManDateTime = _calculationBasedPersianDateTime;
                }

                PersianDateTime currentDate = calManDateTime;
                // Stops at the earlier of the expiry date and the reaction date. For effect day 3,
                // expiry day 20 and reaction day 31, the keys cover days 10..20.
                while (currentDate <= i.ExpireDateTime && currentDate <= _reactionDecisionDatePersianDateTime)
                {
                    var calMonKey = string.Format(MorMamKeyFormat, i.EmployeeCode,
                        currentDate.GetIntergregorian());
                    // Add throws ArgumentException if two infos for the same employee overlap on
                    // any day.
                    _selfMorMamInformation.Add(calMonKey, i);
                    currentDate = currentDate.AddDays(1);
                }
            }
        }

        /// <summary>
        /// Returns null when the feature is off or the employee has no info for that date, which
        /// includes days between CalculationFrom and the base date.
        /// </summary>
        private SelfDataOrganizerMorMamInfo GetMorMamInformation(int employeeIdentity, int date)
        {
            SelfDataOrganizerMorMamInfo selfDataOrganizerMorMamInfo = default;
            if (_hourlyConfiguration.UseEmployeeMorMamRelatedProperties)
            {
                string key = string.Format(MorMamKeyFormat, employeeIdentity, date);
                // A failed lookup leaves the out value as default, which is what gets returned.
                var x = _selfMorMamInformation.TryGetValue(key, out selfDataOrganizerMorMamInfo);
            }

            return selfDataOrganizerMorMamInfo;
        }

        /// <summary>
        /// Loads data-file rows for each branch's shift-configured employees from CalculationFrom
        /// to ReactionTo plus the after-interval days. Branches with no such employees skip the
        /// query.
        /// </summary>
        private void PrepareEmployeeData(ZaltaVelSelfDataFileComponent selfDataFileComponent)
        {
            if (!_hourlyConfiguration.GenerateEmployeeData)
                return;

            foreach (int branchCode in _calculationIdentities)
            {
                SelfDataOrganizerDateInfo calculationDateInformation =
                    GetCalculationDateInfo(branchCode);
                var employeeIdentities =
                    _employeesWithShiftConfig.Where(c => c.BranchCode == branchCode).Select(c => c.Code)
                        .ToList();
                if (CollectionHelper.IsCollectionNullOrEmpty(employeeIdentities))
                    continue;

                var dataFiles = selfDataFileComponent.QueryDataFileInfos(employeeIdentities,
                    calculationDateInformation.CalculationFromDateTime,
                    calculationDateInformation.ReactionToDateTime.AddDays(_hourlyConfiguration
                        .NumberOfDaysAfterInterval));

                foreach (var file in dataFiles)
                {
                    string employeeKey = string.Format(DataFileKeyFormat, file.EmployeeCode, file.Date, file.RecordId);
                    string employeekeyfordictionary = string.Format(DataFileDateKeyFormat, file.EmployeeCode, file.Date);
                    // A row whose employee, date and record id are already stored does not replace
                    // the first one stored.
                    if (!_selfDataFilesInformation.ContainsKey(employeeKey))
                    {
                        _selfDataFilesInformation.Add(employeeKey, file);
                    }

                    // The day index gains this row's three-part key. A new list is created for the
                    // first row of a given employee and date.
                    if (_selfDataFilesHibernativeKeysInformation
                        .ContainsKey(employeekeyfordictionary))
                    {
                        _selfDataFilesHibernativeKeysInformation[
                            employeekeyfordictionary].Add(employeeKey);
                    }
                    else
                    {
                        _selfDataFilesHibernativeKeysInformation.Add(
                            employeekeyfordictionary, new List<string>() {employeeKey});
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when data generation is off. Otherwise it returns that employee's rows for
        /// the given date sorted by Time, which is an empty array when none exist.
        /// </summary>
        private SelfDataOrganizerDataFileInfo[] GetEmployeeLastMonthData(int employeeIdentity, int date)
        {
            if (!_hourlyConfiguration.GenerateEmployeeData)
                return null;

            string dateKey = string.Format(DataFileDateKeyFormat, employeeIdentity, date);
            _selfDataFilesHibernativeKeysInformation.TryGetValue(dateKey, out var keys);
            var dataFiles = new List<SelfDataOrganizerDataFileInfo>();
            if (keys != null)
            {
                foreach (string key in keys)
                {
                    dataFiles.Add(_selfDataFilesInformation[key]);
                }
            }

            // OrderBy is stable, so rows with equal Time keep their insertion order.
            return dataFiles.OrderBy(c => c.Time).ToArray();
        }

        #endregion

        #region  CalculationBase

        /// <summary>
        /// Builds one employee's record. It sizes the day arrays from the window, fills one
        /// in-interval entry per day from CalculationFrom to ReactionTo, then optionally one
        /// after-interval entry per later day. Days before employment or after dismissal are still
        /// added, but they are flagged so they are not calculated.
        /// </summary>
        private SelfDataOrganizerHourlyEmployeeWorkData ProcessCalculationBaseOn(
            EmployeeBranchInfo employeeBranchInfo)
        {
            SelfDataOrganizerDateInfo calculationDateInformation =
                GetCalculationDateInfo(employeeBranchInfo.BranchCode);
            SelfDataOrganizerEmployeeInfo employeeAbstractInformation =
                GetEmployeeAbstractInformation(employeeBranchInfo.Code);
            // Sizes the in-interval array passed to the constructor. Each loop iteration below
            // adds one entry at the next index.
            int dayCount = PersianDateTimeHelperMethods.GetDaysCountInInterval(
                calculationDateInformation.CalculationFromDateTime,
                calculationDateInformation.ReactionToDateTime);
            int afterIntervalDayCount = 0;
            PersianDateTime afterIntervalFromDateTime = default(PersianDateTime);
            PersianDateTime afterIntervalToDateTime = default(PersianDateTime);
            // With zero after-days, both after-interval dates stay default and the count stays 0.
            if (_hourlyConfiguration.NumberOfDaysAfterInterval > 0)
            {
                // The tail starts the day after ReactionTo and ends NumberOfDaysAfterInterval days
                // after it. Example: ReactionTo day 31 with 3 after-days gives days 32..34.
                afterIntervalFromDateTime = calculationDateInformation.ReactionToDateTime.AddDays(1)
                    .Clone<PersianDateTime>();
                afterIntervalToDateTime = calculationDateInformation.ReactionToDateTime
                    .AddDays(_hourlyConfiguration.NumberOfDaysAfterInterval).Clone<PersianDateTime>();
                afterIntervalDayCount =
                    PersianDateTimeHelperMethods.GetDaysCountInInterval(afterIntervalFromDateTime,
                        afterIntervalToDateTime);
            }

            SelfDataOrganizerHourlyEmployeeWorkData eductDetail =
                new SelfDataOrganizerHourlyEmployeeWorkData(dayCount, afterIntervalDayCount);
            eductDetail.AssigneCalculationIdentity(employeeBranchInfo.Code);
            eductDetail.BranchCode = employeeBranchInfo.BranchCode;
            eductDetail.EmployeeInformation = employeeAbstractInformation;
            eductDetail.EmployeeSelfRelatedInformation =
                GetEmployeeSelfRelatedAbstractInformation(employeeBranchInfo.Code);
            eductDetail.CalculationDateInformation = GetCalculationDateInfoCopy(employeeBranchInfo.BranchCode);
            // First throws InvalidOperationException if no parameter file was loaded for this
            // branch.
            eductDetail.ParameterFileMonthly = _selfDataOrganizerMonthlyParamFiles
                .First(c => c.BranchCode == employeeBranchInfo.BranchCode);
            eductDetail.ParameterFileYearly = _selfDataOrganizerYearlyParamFiles
                .First(c => c.BranchCode == employeeBranchInfo.BranchCode);

            // dayIndex is the slot in the in-interval array. The loop visits each date once, in
            // ascending order.
            int dayIndex = 0;
            PersianDateTime calendarDate = calculationDateInformation.CalculationFromDateTime;
            while (calendarDate <= calculationDateInformation.ReactionToDateTime)
            {
                int integergregorian = calendarDate.GetIntergregorian();
                // The day type comes from the company week definitions stored on the record's
                // CalculationData, and is worked out for each date.
                DayTypeEnumeration dayType = CalendarHelperMethods.GetStdDayTypeFromPersianDay(
                    eductDetail.CalculationData.CompanyWeekDayType,
                    eductDetail.CalculationData.CompanyWeekEmployeeHolidayDefinition, calendarDate,
                    eductDetail.CalculationData.CompanyExtraWeekHolidayDefinitionForManagements,
                    eductDetail.CalculationData.CompanyExtraWeekHolidayDefinitionForWorkers);
                SelfDataOrganizerHourlyDayRelatedDataInInterval dayRelatedData =
                    new SelfDataOrganizerHourlyDayRelatedDataInInterval();
                dayRelatedData.Date = calendarDate;
                dayRelatedData.DayType = dayType;
                // Each day gets a Clone<CalendarStandardFormat>() of the calendar entry rather
                // than the cached instance.
                dayRelatedData.CalendarFormat =
                    GetCalendarBaseInformation(employeeBranchInfo.BranchCode, integergregorian)
                        .Clone<CalendarStandardFormat>();
                dayRelatedData.MorMamInformation = GetMorMamInformation(employeeBranchInfo.Code, integergregorian);
                dayRelatedData.EmployeeHourlyCalculationData =
                    GetEmployeeLastMonthData(employeeBranchInfo.Code, integergregorian);
                eductDetail.AssigneCalculationDayInformation(dayRelatedData, dayIndex);
                dayIndex += 1;

                // Example: with employment on day 12, days 5..11 are flagged. With dismissal on
                // day 25, days 26..31 are flagged and day 25 itself is not.
                if (calendarDate.IsLessThan(employeeAbstractInformation.EmploymentDateTime) ||
                    (employeeAbstractInformation.DismissalDate.HasValue &&
                     calendarDate > employeeAbstractInformation.DismissalDateTime.Value))
                {
                    dayRelatedData.CalculationProcessFlag =
                        CalculationProcessFlags.CanNotProcessCalculationInData;
                }

                calendarDate = calendarDate.AddDays(1);
            }

            // Same per-day steps for the tail, but with no MorMam information. The index restarts
            // at 0 for the separate after-interval array.
            if (_hourlyConfiguration.NumberOfDaysAfterInterval > 0)
            {
                dayIndex = 0;
                var afterReqDate = afterIntervalFromDateTime;
                while (afterReqDate <= afterIntervalToDateTime)
                {
                    DayTypeEnumeration conventionalDayType =
                        CalendarHelperMethods.GetStdDayTypeFromPersianDay(
                            eductDetail.CalculationData.CompanyWeekDayType,
                            eductDetail.CalculationData
                                .CompanyWeekEmployeeHolidayDefinition,
                            afterReqDate,
                            eductDetail.CalculationData
                                .CompanyExtraWeekHolidayDefinitionForManagements,
                            eductDetail.CalculationData
                                .CompanyExtraWeekHolidayDefinitionForWorkers);
                    var afterDate = afterReqDate.GetIntergregorian();
                    var dayRelatedData = new SelfDataOrganizerHourlyDayRelatedDataAfterInterval();
                    dayRelatedData.Date = afterReqDate;
                    dayRelatedData.DayType = conventionalDayType;
                    dayRelatedData.CalendarFormat =
                        GetCalendarBaseInformation(employeeBranchInfo.BranchCode, afterDate)
                            .Clone<CalendarStandardFormat>();
                    dayRelatedData.EmployeeHourlyCalculationData =
                        GetEmployeeLastMonthData(employeeBranchInfo.Code, afterDate);
                    eductDetail.AssigneAfterIntervalCalculationDayInformation(dayRelatedData, dayIndex);
                    dayIndex += 1;

                    // Uses the same employment and dismissal test as the main loop.
                    if (afterReqDate.IsLessThan(employeeAbstractInformation.EmploymentDateTime) ||
                        (employeeAbstractInformation.DismissalDate.HasValue &&
                         afterReqDate > employeeAbstractInformation.DismissalDateTime.Value))
                    {
                        dayRelatedData.CalculationProcessFlag =
                            CalculationProcessFlags.CanNotProcessCalculationInData;
                    }

                    afterReqDate = afterReqDate.AddDays(1);
                }
            }

            return eductDetail;
        }

        /// <summary>
        /// Throws KeyNotFoundException for employees that were not stored as Business type in
        /// PrepareEmployeeInfo.
        /// </summary>
        private SelfDataOrganizerEmployeeInfo GetEmployeeAbstractInformation(int employeeIdentity)
        {
            return _employeesAbstractInformation[employeeIdentity];
        }

        /// <summary>
        /// Returns null when scheduling properties are disabled. When they are enabled, an employee
        /// missing from the self-related results throws KeyNotFoundException.
        /// </summary>
        private SelfDataOrganizerEmployeeSelfRelatedInfo GetEmployeeSelfRelatedAbstractInformation(int employeeIdentity)
        {
            if (!_hourlyConfiguration.UseEmployeeSchedulingRelatedProperties)
                return null;
            return _employeesSelfRelatedInformation[employeeIdentity];
        }

        #endregion

        /// <summary>
        /// Finalization is suppressed because all cleanup runs in Dispose5.
        /// </summary>
        public void Dispose()
        {
            Dispose5(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path does any work. It clears the stores and points _calResponse at
        /// the holder's current array.
        /// </summary>
        protected void Dispose5(bool disposing)
        {
            if (!disposing)
                return;

            TerminateLastCalculation();
            _calResponse = SelfOrganizerEmployeeWorkDataArrayHolder.Current;
        }
    }
}
