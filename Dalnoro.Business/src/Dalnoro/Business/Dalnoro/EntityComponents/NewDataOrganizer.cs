/*
 * Builds, for a date range and a list of employee numbers, one work-data record per employee, each
 * holding an entry for every day in the range. CreateDataModel first runs a fixed sequence of
 * loaders that fill the private dictionaries and lists below, mostly keyed by branch code, group
 * or shift number, or strings such as "employee,date". It then walks each requested employee and
 * each day, assembling the entries from those lookups. The order matters: branches and branch
 * configs come first, then per-branch date info, which the employee and param-file steps read. The
 * finished array is kept in employeeMorMamOversGroups for GetOrganizedData, while the working
 * collections are emptied after each run.
 */
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Definition;
using Dalnoro.ServiceShared.Definition.Dalnoro;
using Dalnoro.ServiceShared.Dto;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;
using ServiceShared;
using ServiceShared.ServiceLayerShared;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDataOrganizer
    {
        /// <summary>
        /// Composite dictionary key formats. All but the data-file key join two values with a
        /// comma, so employee 1234 and date key 5678 give "1234,5678". Several lookups build the
        /// same shape with string interpolation instead of these constants, and the two must stay
        /// identical or lookups miss.
        /// </summary>
        private const string MorMamKeyFormat = "{0},{1}";
        private const string OverKeyFormat = "{0},{1}";
        private const string GroupDayKeyFormat = "{0},{1}";
        private const string CalendarKeyFormat = "{0},{1}";
        private const string GroupNumberKeyFormat = "{0},{1}";
        private const string DataFilesKeyFormat = "{0},{1}";
        /// <summary>
        /// Three-part key for one data-file record: login number, date and sequence, so two records
        /// of one employee-day stay apart by sequence.
        /// </summary>
        private const string DataFileKeyFormat = "{0},{1},{2}";
        private const string DataFilePersonKeyFormat = "{0},{1}";
        private readonly global::ServiceShared.SharedParameters sharedParameter;
        /// <summary>
        /// The caller's employee list. It drives the branch lookup and the over and data-file
        /// queries, whereas the output loop uses requestedEmployeesNumber.
        /// </summary>
        private List<long> employeeNumbers;
        private PersianDateTime startDatePersian;
        private PersianDateTime endDatePersian;
        /// <summary>
        /// Finished result. It stays unset until a build completes, and a build that throws leaves
        /// the previous value in place.
        /// </summary>
        private NewWorkDataEmployeeWorkInfo[] employeeMorMamOversGroups;
        private readonly DataOrganizerConfiguration configuration;
        private readonly IDalnoroRepositoryFactory dalnoroRepositoryFactory;
        private readonly ISharedRepositoryFactory sharedRepositoryFactory;
        private readonly object lockObject = new object();
        /// <summary>
        /// Employee number to branch, filled by FindEmployeeBranches and used to group employees by
        /// branch and to stamp BranchCode on each employee summary.
        /// </summary>
        private readonly Dictionary<long, NewEmployeeBranch> employeeBranch = new Dictionary<long, NewEmployeeBranch>();
        /// <summary>
        /// One converted branch config per requested branch code. Later steps find entries with
        /// First, which relies on FindEmployeeBranches having thrown for any branch without a
        /// config.
        /// </summary>
        private readonly List<NewWorkDataBranchConfig> dalnoroConfigurationSummary = new List<NewWorkDataBranchConfig>();
        /// <summary>
        /// Per-branch date info (range bounds, work-period start, day indexes) built by
        /// ExtractBranchConfigurationInformation.
        /// </summary>
        private readonly Dictionary<int, NewWorkDataDateInfo> dateSummary = new Dictionary<int, NewWorkDataDateInfo>();
        /// <summary>
        /// Employees actually returned by the employee lookup. The output loop runs over this list,
        /// so a requested number with no employee record yields no output item.
        /// </summary>
        private List<long> requestedEmployeesNumber = new List<long>();
        /// <summary>
        /// Active employees whose WorkProgramType is Group.
        /// </summary>
        private List<long> employeesHadDalnoroOrTimeSheet = new List<long>();
        /// <summary>
        /// Active Shift or RotatingShift employees. Only these get per-day group numbers loaded by
        /// BuildDataFileInformationForShifts.
        /// </summary>
        private List<long> employeesHadDalnoro = new List<long>();
        private readonly List<int> requestedBranchCode = new List<int>();
        private readonly Dictionary<int, NewHospitalProductivity> hospitalProductivity = new Dictionary<int, NewHospitalProductivity>();
        private readonly Dictionary<long, NewWorkDataEmployeeInfo> employeeSummary = new Dictionary<long, NewWorkDataEmployeeInfo>();
        private readonly Dictionary<long, NewWorkDataEmployeeOtherInfo> employeeOtherSummary = new Dictionary<long, NewWorkDataEmployeeOtherInfo>();
        /// <summary>
        /// Per-employee special-day start and end times, returned for Experiment and Practice days.
        /// </summary>
        private readonly Dictionary<long, NewWorkDataEmployeeDayRelatedInfo> employeeStartShiftSummary = new Dictionary<long, NewWorkDataEmployeeDayRelatedInfo>();
        /// <summary>
        /// Per-employee normal-day start and end times, returned for all other day types.
        /// </summary>
        private readonly Dictionary<long, NewWorkDataEmployeeDayRelatedInfo> employeeEndShiftSummary = new Dictionary<long, NewWorkDataEmployeeDayRelatedInfo>();
        private readonly List<NewWorkDataParamFileMonthly> paramFilesMonthly = new List<NewWorkDataParamFileMonthly>();
        private readonly List<NewWorkDataParamFileYearly> paramFilesYearly = new List<NewWorkDataParamFileYearly>();
        /// <summary>
        /// Monthly param-file work-type times per branch, year and month, used for Experiment and
        /// Practice days.
        /// </summary>
        private readonly List<NewWorkDataParamFileMonthlyDayRelatedInfo> workDataWithWorkType = new List<NewWorkDataParamFileMonthlyDayRelatedInfo>();
        /// <summary>
        /// Monthly param-file normal times per branch, year and month, used for other day types.
        /// </summary>
        private readonly List<NewWorkDataParamFileMonthlyDayRelatedInfo> workDataWithounWorkType = new List<NewWorkDataParamFileMonthlyDayRelatedInfo>();
        /// <summary>
        /// Keyed "employee,date". Read by GetMorMamInfo, and only consulted when LoadMorMams is
        /// set.
        /// </summary>
        private readonly Dictionary<string, NewWorkDataMorMamInfo> morMamSummary = new Dictionary<string, NewWorkDataMorMamInfo>();
        private readonly Dictionary<string, NewWorkDataOverInfo> overSummary = new Dictionary<string, NewWorkDataOverInfo>();
        /// <summary>
        /// Group details keyed by group number, read for Experiment and Crisis days.
        /// sharedGroupsInfo serves every other day type.
        /// </summary>
        private readonly Dictionary<short, NewWorkDataGroupDayRelatedInfo> groupsInfo = new Dictionary<short, NewWorkDataGroupDayRelatedInfo>();
        private readonly Dictionary<short, NewWorkDataGroupDayRelatedInfo> sharedGroupsInfo = new Dictionary<short, NewWorkDataGroupDayRelatedInfo>();
        /// <summary>
        /// Keyed "employee,date", giving the group and the day value assigned to a non-shift
        /// employee.
        /// </summary>
        private readonly Dictionary<string, GroupDayAssignment> employeeShiftInfo = new Dictionary<string, GroupDayAssignment>();
        private readonly Dictionary<string, NewCalendarStandardFormat> employeeCalandarInfo = new Dictionary<string, NewCalendarStandardFormat>();
        /// <summary>
        /// Keyed "employee,date". The value is the employee's group number that day and may itself
        /// be null.
        /// </summary>
        private readonly Dictionary<string, short?> employeeGroupNumberInfo = new Dictionary<string, short?>();
        private readonly Dictionary<string, NewWorkDataDataFileInfo> datafilesInfo = new Dictionary<string, NewWorkDataDataFileInfo>();
        /// <summary>
        /// Maps an "employee,date" key to the three-part keys of that day's data-file records in
        /// datafilesInfo.
        /// </summary>
        private readonly Dictionary<string, List<string>> datafilesMistks = new Dictionary<string, List<string>>();
        /// <summary>
        /// Distinct group numbers seen in the shift employees' daily assignments.
        /// </summary>
        private readonly List<short> extractedGroupNumberForOverTime = new List<short>();
        /// <summary>
        /// Shift details keyed by shift number, one dictionary per day type: Experiment uses this
        /// one, Practice endShiftInfo, Interval normalShiftInfo and Crisis dalnoroShiftInfo.
        /// </summary>
        private readonly Dictionary<int, NewWorkDataShiftDayRelatedInfo> startShiftInfo = new Dictionary<int, NewWorkDataShiftDayRelatedInfo>();
        private readonly Dictionary<int, NewWorkDataShiftDayRelatedInfo> endShiftInfo = new Dictionary<int, NewWorkDataShiftDayRelatedInfo>();
        private readonly Dictionary<int, NewWorkDataShiftDayRelatedInfo> normalShiftInfo = new Dictionary<int, NewWorkDataShiftDayRelatedInfo>();
        private readonly Dictionary<int, NewWorkDataShiftDayRelatedInfo> dalnoroShiftInfo = new Dictionary<int, NewWorkDataShiftDayRelatedInfo>();

        /// <summary>
        /// Rejects a range whose start date falls after its end date, comparing dates only, with an
        /// InputParameterValidationException. Of the references, only sharedParameter is checked
        /// for null; the rest are stored as given.
        /// </summary>
        public NewDataOrganizer(List<long> employeeNumbers, PersianDateTime startDatePersian, PersianDateTime endDatePersian, global::ServiceShared.SharedParameters sharedParameter, DataOrganizerConfiguration config, IDalnoroRepositoryFactory dalnoroRepositoryFactory, ISharedRepositoryFactory sharedRepositoryFactory)
        {
            if (startDatePersian.IsGreaterThanWithDateOnly(endDatePersian))
            {
                throw new global::ServiceShared.ServiceLayerShared.InputParameterValidationException(OperationResultStatus.StartDateShouldBeLessThanEndDate);
            }
            this.employeeNumbers = employeeNumbers;
            this.sharedParameter = sharedParameter ?? throw new ArgumentNullException(nameof(sharedParameter), "Shared parameter is required");
            this.startDatePersian = startDatePersian.GetCopy();
            this.endDatePersian = endDatePersian.GetCopy();
            configuration = config;
            this.dalnoroRepositoryFactory = dalnoroRepositoryFactory;
            this.sharedRepositoryFactory = sharedRepositoryFactory;
            this.sharedParameter = sharedParameter;
        }

        /// <summary>
        /// Returns the last completed build, or an empty array when no build has finished yet.
        /// </summary>
        public NewWorkDataEmployeeWorkInfo[] GetOrganizedData()
        {
            return employeeMorMamOversGroups ?? new List<NewWorkDataEmployeeWorkInfo>().ToArray();
        }

        /// <summary>
        /// Resets the result so GetOrganizedData returns an empty array until the next completed
        /// build.
        /// </summary>
        private void FillInputParameters()
        {
            employeeMorMamOversGroups = null;
        }

        /// <summary>
        /// Runs the whole build. Any exception from a loader or lookup propagates after the finally
        /// block clears the working collections, and the result field is assigned only once every
        /// employee has been processed.
        /// </summary>
        private void CreateDataModel()
        {
            try
            {
                List<NewWorkDataEmployeeWorkInfo> result = new List<NewWorkDataEmployeeWorkInfo>();
                // Each build creates fresh component instances, all sharing the same repository
                // factories and shared parameters.
                var sharedEmployeeComponent = new NewSharedEmployeeComponent(sharedRepositoryFactory, sharedParameter);
                var paramFileComponent = new NewParamFileComponent(dalnoroRepositoryFactory, sharedRepositoryFactory, sharedParameter);
                var newCalendarComponent = new Business.Shared.Components.NewCalendarComponent(sharedRepositoryFactory, sharedParameter);
                var dalnoroGroupComponent = new NewGroupComponent(dalnoroRepositoryFactory, sharedRepositoryFactory, sharedParameter);
                var dalnoroEmployeeComponent = new NewDalnoroEmployeeComponent(dalnoroRepositoryFactory, sharedRepositoryFactory, sharedParameter);
                var hospitalProductivityComponent = new NewHospitalProductivityComponent(dalnoroRepositoryFactory, sharedRepositoryFactory, sharedParameter);
                var sharedAccountComponent = new Business.Shared.Components.NewSharedAccountComponent(sharedRepositoryFactory, sharedParameter);
                var morMamComponent = new NewMorMamComponent(dalnoroRepositoryFactory, sharedRepositoryFactory, sharedParameter);
                var oversComponent = new NewOversComponent(dalnoroRepositoryFactory, sharedRepositoryFactory, sharedParameter);
                var shiftComponent = new NewShiftComponent(dalnoroRepositoryFactory, sharedRepositoryFactory, sharedParameter);
                var datafileComponent = new NewDataFileComponent(dalnoroRepositoryFactory, sharedRepositoryFactory, sharedParameter);

                // Step order is a dependency chain. FindEmployeeBranches fills requestedBranchCode
                // and the branch configs that every later step iterates.
                // ExtractBranchConfigurationInformation fills dateSummary, which
                // ExtractEmployeeSummary and ExtractParamdateInformation read.
                // ExtractEmployeeSummary fills employeesHadDalnoro, which
                // BuildDataFileInformationForShifts needs.
                FindEmployeeBranches(sharedEmployeeComponent, paramFileComponent);
                ExtractBranchConfigurationInformation();
                ExtractEmployeeSummary(dalnoroEmployeeComponent, hospitalProductivityComponent);
                ExtractParamdateInformation(paramFileComponent);
                ExtractGroupAndEmployeeInformation(dalnoroGroupComponent, dalnoroEmployeeComponent);
                ExtractCalanderInformation(newCalendarComponent);
                BuildDataFileInformationForShifts(dalnoroEmployeeComponent);
                BuildMorMamInformation(morMamComponent);
                BuildOverSummaryInformation(oversComponent);
                ExtractDataFilesInformation(datafileComponent);
                BuildShiftInformation(shiftComponent);

                var yearSpecialties = new List<NewEmpYearSpecStandardFormat>();
                // Without LoadYearSpecialties the list stays empty and YearlySpecialties is left
                // unset on every item.
                if (configuration.LoadYearSpecialties)
                {
                    yearSpecialties = dalnoroEmployeeComponent.BuildYearSpecReport(requestedEmployeesNumber, startDatePersian, endDatePersian).ToList();
                }
                // The current user and the current time are read once, so every day of every
                // employee is compared against the same current work period.
                UserCache currentUser = sharedAccountComponent.GetCurrentUserCache();
                PersianDateTime now = PersianDateTime.Now;
                // Sizes each employee's day array. It equals the number of iterations of the day
                // loop below.
                int totalDays = GetTotalDays();

                // Iterates employees found by ExtractEmployeeSummary, in branch order, not the
                // caller's original list order.
                foreach (var employeeNumber in requestedEmployeesNumber)
                {
                    var employeeInfo = GetSummaryEmployee(employeeNumber);
                    var item = new NewWorkDataEmployeeWorkInfo();
                    item.EmployeeInfo = employeeInfo;
                    item.EmployeeMasterInfo = GetEmployeeOtherSummary(employeeNumber);
                    // Every slot is filled: the day entry is stored and dayCounter advanced before
                    // any access check can skip the rest of the day.
                    item.EmployeeDaySummary = new NewWorkDataDayRelatedInfo[totalDays];
                    item.DateSummary = GetDateInformation(employeeInfo.BranchCode);

                    if (item.EmployeeInfo.WorkProgramType == WorkProgramTypeEnumeration.HospitalProductivity && employeeInfo.HospitalBranchCode.HasValue)
                    {
                        employeeInfo.HospitalProductivity = GetProductivityStatus(employeeInfo.HospitalBranchCode.Value);
                    }

                    item.ParamFileMonthlies = paramFilesMonthly.Where(p => p.BranchCode == employeeInfo.BranchCode).ToArray();
                    item.ParamFileYearlies = paramFilesYearly.Where(p => p.BranchCode == employeeInfo.BranchCode).ToArray();
                    // First throws if no monthly param file matches the branch and the year and
                    // month of the work-period start derived from the range end date. The yearly
                    // lookup below works the same way by year.
                    item.ParamFile = paramFilesMonthly.First(p => p.BranchCode == employeeInfo.BranchCode && p.Year == item.DateSummary.WorkPeriodStartDate.Year && p.Month == item.DateSummary.WorkPeriodStartDate.Month);
                    item.ParamFileYearly = paramFilesYearly.First(p => p.BranchCode == employeeInfo.BranchCode && p.Year == item.DateSummary.WorkPeriodStartDate.Year);
                    // A config exists for every requested branch, because FindEmployeeBranches
                    // throws otherwise.
                    item.ConfigSummary = dalnoroConfigurationSummary.First(c => c.BranchCode == employeeInfo.BranchCode);

                    if (configuration.LoadYearSpecialties)
                    {
                        item.YearlySpecialties = yearSpecialties.Where(p => p.ENo == employeeInfo.ENo).ToList();
                    }

                    // Work-period start containing today. The access checks measure each day's
                    // distance from it.
                    var currentWorkPeriodStartDate = PersianDateTimeExtensions.GetWorkPeriodStartDate(item.ConfigSummary.WorkPeriodBaseDate, now);
                    int dayCounter = 0;
                    for (var currentDate = startDatePersian; currentDate.IsLessThanOrEqualWithDateOnly(endDatePersian); currentDate = currentDate.AddDays(1))
                    {
                        // Day type comes from the yearly file's special-period bounds. It selects
                        // the times, group details and shift dictionary used for this day.
                        var dayType = PersianDateTimeExtensions.GetDayType(item.ParamFileYearly.SpecialPeriodStartDate, item.ParamFileYearly.SpecialPeriodEndDate, currentDate, null, null);
                        int dateKey = currentDate.ToShortDateInt();
                        var empDayInfo = new NewWorkDataDayRelatedInfo();
                        empDayInfo.DateShamsi = currentDate;
                        empDayInfo.DayTypeValue = dayType;
                        // The calendar indexer cannot miss here, because
                        // ExtractCalanderInformation throws unless every branch has an entry for
                        // every day in the range.
                        empDayInfo.HolidayStatus = GetEmployeeCalendarInfo(employeeInfo.BranchCode, dateKey).HolidayStatus;
                        // Uses the monthly entry of the range end's year and month for every day,
                        // whatever month the day itself falls in. The result is null if none
                        // exists.
                        empDayInfo.ParamFileDayInfo = GetParamFileDayRelatedInfo(employeeInfo.BranchCode, dayType);
                        empDayInfo.EmployeeDayInfo = GetEmployeeStatupShiftSummary(employeeInfo.ENo, dayType);
                        // Stored before the access check, so days outside the access window still
                        // carry date, day type, holiday status and times.
                        item.EmployeeDaySummary[dayCounter] = empDayInfo;
                        dayCounter += 1;

                        // Access limits apply only when configured and only for users who are
                        // neither Uda, UdaManager, SuperAdmin nor flagged SuperUda.
                        if (configuration.ApplyAccessRestrictions
                            && !sharedParameter.IsUda
                            && !sharedParameter.IsUdaManager
                            && currentUser.UserType != UserTypeEnumeration.SuperAdmin
                            && !currentUser.OnlyUda.HasFlag(OnlyUdaEnumeration.SuperUda))
                        {
                            // Experts are limited by ExpertEditablePeriodCount and other users by
                            // UserEditablePeriodCount. With a count of 2, a day three work periods
                            // back is marked OutOfAccessPeriod, while one two periods back
                            // proceeds. The continue skips all remaining day data.
                            var dayWorkPeriodStartDate = PersianDateTimeExtensions.GetWorkPeriodStartDate(item.ConfigSummary.WorkPeriodBaseDate, currentDate);
                            if (currentUser.UserType == UserTypeEnumeration.Expert)
                            {
                                if (item.ConfigSummary.ExpertEditablePeriodCount < PersianDateTimeExtensions.GetWorkPeriodDistance(dayWorkPeriodStartDate, currentWorkPeriodStartDate))
                                {
                                    empDayInfo.ProcessStatus = NewDataOrganizerProcessStatus.OutOfAccessPeriod;
                                    continue;
                                }
                            }
                            else if (item.ConfigSummary.UserEditablePeriodCount < PersianDateTimeExtensions.GetWorkPeriodDistance(dayWorkPeriodStartDate, currentWorkPeriodStartDate))
                            {
                                empDayInfo.ProcessStatus = NewDataOrganizerProcessStatus.OutOfAccessPeriod;
                                continue;
                            }
                        }

                        // Each of these returns null when its load flag is off. Data files return
                        // an empty array when the flag is on but the day has none.
                        empDayInfo.MorMam = GetMorMamInfo(employeeInfo.ENo, dateKey);
                        empDayInfo.Datafiles = GetDatafilesInfo(employeeInfo.ENo, dateKey);
                        empDayInfo.Over = GetOverInfo(employeeInfo.ENo, dateKey);

                        // Only flags the day. Processing continues, so days outside employment
                        // still get shift or group data.
                        if (dateKey < employeeInfo.EmploymentStartDate || (employeeInfo.EmploymentEndDate.HasValue && dateKey > employeeInfo.EmploymentEndDate.Value))
                        {
                            empDayInfo.IsOutOfEmployment = true;
                        }

                        // Inactive employees get no shift or group data, and their ProcessStatus
                        // stays at its default.
                        if (!employeeInfo.IsInactive)
                        {
                            // Shift and rotating-shift employees take a per-day group number. A
                            // missing or null entry gives GroupNumberNotFound.
                            if (employeeInfo.WorkProgramType == WorkProgramTypeEnumeration.Shift || employeeInfo.WorkProgramType == WorkProgramTypeEnumeration.RotatingShift)
                            {
                                short? groupNumber = GetEmployeeGroupNumber(employeeInfo.ENo, dateKey);
                                if (!groupNumber.HasValue)
                                {
                                    empDayInfo.ProcessStatus = NewDataOrganizerProcessStatus.GroupNumberNotFound;
                                }
                                else if (Enum.IsDefined(typeof(HolidayStatusProgramEnumeration), groupNumber.Value))
                                {
                                    empDayInfo.DayStatusEmployeeWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)groupNumber.Value;
                                }
                                else
                                {
                                    // Any other number is treated as a shift number and looked up
                                    // in the dictionary for the day type. When none is found, the
                                    // day keeps DayFormShift but is marked ShiftNotFound.
                                    empDayInfo.DayStatusEmployeeWorkProgram = DayStatusEmployeeWorkProgramEnumeration.DayFormShift;
                                    var newShift = GetEndShiftInformation(groupNumber.Value, dayType);
                                    if (newShift == null)
                                    {
                                        empDayInfo.ProcessStatus = NewDataOrganizerProcessStatus.ShiftNotFound;
                                    }
                                    else
                                    {
                                        empDayInfo.Shift = newShift;
                                    }
                                }
                            }
                            else
                            {
                                // Employees of other program types read their assigned group and
                                // day value. The day value then goes through the same
                                // holiday-or-shift decision as a shift employee's group number.
                                var groupDay = GetGroupDayAssignment(employeeInfo.ENo, dateKey);
                                if (groupDay == null)
                                {
                                    empDayInfo.ProcessStatus = NewDataOrganizerProcessStatus.GroupDayAssignmentNotFound;
                                }
                                else
                                {
                                    // Set before the day value is checked, so the group details
                                    // are present even when the day value is missing.
                                    empDayInfo.GroupInfo = GetSharedGroupsInformation(groupDay.GroupNumber, dayType);
                                    if (!groupDay.DayAssignedValue.HasValue)
                                    {
                                        empDayInfo.ProcessStatus = NewDataOrganizerProcessStatus.DayAssignedValueNotFound;
                                    }
                                    else if (Enum.IsDefined(typeof(HolidayStatusProgramEnumeration), groupDay.DayAssignedValue.Value))
                                    {
                                        empDayInfo.DayStatusEmployeeWorkProgram = (DayStatusEmployeeWorkProgramEnumeration)groupDay.DayAssignedValue.Value;
                                    }
                                    else
                                    {
                                        empDayInfo.DayStatusEmployeeWorkProgram = DayStatusEmployeeWorkProgramEnumeration.DayFormShift;
                                        var newShift = GetEndShiftInformation(groupDay.DayAssignedValue.Value, dayType);
                                        if (newShift == null)
                                        {
                                            empDayInfo.ProcessStatus = NewDataOrganizerProcessStatus.ShiftNotFound;
                                        }
                                        else
                                        {
                                            empDayInfo.Shift = newShift;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Items are added whatever their day statuses; per-day problems are carried
                    // only in each entry's ProcessStatus.
                    result.Add(item);
                }

                // Published only after every employee has been built, so a failure partway through
                // never exposes partial output.
                employeeMorMamOversGroups = result.ToArray();
            }
            finally
            {
                // Working collections are cleared even when a step throws, so the instance can be
                // run again. employeeBranch, dalnoroConfigurationSummary, dateSummary and
                // employeeOtherSummary are not cleared here, and their Add calls throw on
                // duplicate keys if the build runs a second time.
                ClearCollections();
            }
        }

        /// <summary>
        /// Empties the per-build caches and employee lists but keeps employeeMorMamOversGroups, so
        /// the finished result is still available after cleanup.
        /// </summary>
        private void ClearCollections()
        {
            requestedEmployeesNumber.Clear();
            employeesHadDalnoroOrTimeSheet.Clear();
            employeesHadDalnoro.Clear();
            employeeSummary.Clear();
            requestedBranchCode.Clear();
            employeeStartShiftSummary.Clear();
            employeeEndShiftSummary.Clear();
            hospitalProductivity.Clear();
            paramFilesMonthly.Clear();
            paramFilesYearly.Clear();
            workDataWithWorkType.Clear();
            workDataWithounWorkType.Clear();
            morMamSummary.Clear();
            overSummary.Clear();
            employeeCalandarInfo.Clear();
            employeeGroupNumberInfo.Clear();
            datafilesInfo.Clear();
            datafilesMistks.Clear();
            startShiftInfo.Clear();
            endShiftInfo.Clear();
            normalShiftInfo.Clear();
            dalnoroShiftInfo.Clear();
            extractedGroupNumberForOverTime.Clear();
            groupsInfo.Clear();
            sharedGroupsInfo.Clear();
            employeeShiftInfo.Clear();
        }

        /// <summary>
        /// Adds one so both ends count: dates nine days apart give 10 entries, matching the
        /// inclusive day loop in CreateDataModel.
        /// </summary>
        private int GetTotalDays()
        {
            return startDatePersian.DaysDifferenceWithDateOnly(endDatePersian) + 1;
        }

        /// <summary>
        /// Resolves each employee's branch, then loads one config per distinct branch, failing the
        /// whole build if any branch lacks one.
        /// </summary>
        private void FindEmployeeBranches(NewSharedEmployeeComponent sharedEmployee, NewParamFileComponent paramFile)
        {
            List<NewEmployeeBranch> employeeBranchList;

            // OrganizeDecisionModel resolves branches as of today. Every other load type resolves
            // them as of the range end date.
            switch (configuration.LoadType)
            {
                case LoadTypeEnumeration.OrganizeDecisionModel:
                    employeeBranchList = sharedEmployee.GetEmployeeBranches(employeeNumbers, PersianDateTime.Now);

                    break;
                case LoadTypeEnumeration.OrganizeCaModelAndDecisionModel:
                    employeeBranchList = sharedEmployee.GetEmployeeBranches(employeeNumbers, endDatePersian);

                    break;
                default:
                    employeeBranchList = sharedEmployee.GetEmployeeBranches(employeeNumbers, endDatePersian);
                    break;
            }


            // Distinct branch codes. Each later per-branch step runs once per code in this list.
            requestedBranchCode.AddRange(employeeBranchList.Select(eb => eb.BranchCode).Distinct().ToList());
            foreach (var item in employeeBranchList)
            {
                // Add throws ArgumentException if the branch lookup returns the same employee
                // number twice.
                employeeBranch.Add(item.EmployeeNumber, new NewEmployeeBranch
                {
                    EmployeeNumber = item.EmployeeNumber,
                    BranchCode = item.BranchCode
                });
            }
            // All configs are fetched in one call, then matched per branch below.
            var configList = paramFile.GetBranchConfigsByIds(requestedBranchCode);

            foreach (var item in requestedBranchCode)
            {
                var branchConfig = configList.FirstOrDefault(b => b.BranchCode == item);
                // A missing config aborts the build with
                // BranchConfigForRequestedBranchWasNotDefined, before any employee data is loaded.
                if (branchConfig == null)
                {
                    var exceptionParameters = new object[2];
                    exceptionParameters[0] = string.Format("BranchCode = {0}", item);

                    throw new global::ServiceShared.ServiceLayerShared.DalnoroComponentsException(OperationResultStatus.BranchConfigForRequestedBranchWasNotDefined, string.Format("NewDataOrganizer-EmployeeDalnoroInfoComponent-Cr1FindEmployeeBranches-BranchConfigNotFound", exceptionParameters));
                }

                // The found config is converted to the work-data shape through OverWriteAllValues
                // before being stored.
                dalnoroConfigurationSummary.Add(branchConfig.OverWriteAllValues<NewDalnoroBranchConfig, NewWorkDataBranchConfig>());
            }
        }

        /// <summary>
        /// Computes per-branch date info from each branch's WorkPeriodBaseDate. The work-period
        /// start is taken from the range end, and day indexes are computed for both range ends.
        /// </summary>
        private void ExtractBranchConfigurationInformation()
        {
            foreach (var item in requestedBranchCode)
            {
                var branchConfig = dalnoroConfigurationSummary.First(c => c.BranchCode == item);
                NewWorkDataDateInfo dateInfo = new NewWorkDataDateInfo();
                dateInfo.StartDatePersian = startDatePersian;
                dateInfo.EndDatePersian = endDatePersian;
                dateInfo.EndDayIndex = PersianDateTimeExtensions.GetWorkPeriodDayIndex(branchConfig.WorkPeriodBaseDate, endDatePersian);
                dateInfo.WorkPeriodStartDate = PersianDateTimeExtensions.GetWorkPeriodStartDate(branchConfig.WorkPeriodBaseDate, endDatePersian);
                dateInfo.StartDayIndex = PersianDateTimeExtensions.GetWorkPeriodDayIndex(branchConfig.WorkPeriodBaseDate, startDatePersian);
                dateSummary.Add(item, dateInfo);
            }
        }

        /// <summary>
        /// Uses the indexer, so the branch code must be one of the requested branches. Every
        /// employee's BranchCode comes from employeeBranch, which holds only those.
        /// </summary>
        private NewWorkDataDateInfo GetDateInformation(int branchCode)
        {
            return dateSummary[branchCode];
        }

        /// <summary>
        /// Loads employees branch by branch, plus hospital productivity, optional extra log info,
        /// the employee lists that drive later steps, and each employee's special-day and
        /// normal-day times.
        /// </summary>
        private void ExtractEmployeeSummary(NewDalnoroEmployeeComponent dalnoroEmployeeComponent, NewHospitalProductivityComponent hospitalProductivityComponent)
        {
            foreach (var item in requestedBranchCode)
            {
                var dateInfo = GetDateInformation(item);
                var branchEmployees = employeeBranch.Where(p => p.Value.BranchCode == item).Select(p => p.Value.EmployeeNumber).ToList();
                List<NewWorkDataEmployeeInfo> selectedEmployees;
                // OrganizeCaModel reads logged employee records as of the range end. Other load
                // types search the employee records directly.
                if (configuration.LoadType == LoadTypeEnumeration.OrganizeCaModel)
                {
                    selectedEmployees = DalnoroReflectionHelper.OverWriteAllValues<NewDalnoroLogEmployee, NewWorkDataEmployeeInfo>(dalnoroEmployeeComponent.GetLogEmployeesByDate(branchEmployees, dateInfo.EndDatePersian).ToList());
                }
                else
                {
                    selectedEmployees = DalnoroReflectionHelper.OverWriteAllValues<NewDalnoroEmployee, NewWorkDataEmployeeInfo>(dalnoroEmployeeComponent.SearchEmployeeDtos(branchEmployees, true).ToList());
                }

                foreach (var emp in selectedEmployees)
                {
                    // Overwrites BranchCode with the resolved branch. The indexer throws if a
                    // returned employee number was not in the branch lookup.
                    emp.BranchCode = employeeBranch[emp.ENo].BranchCode;
                    // Add throws on a duplicate employee number within or across branches.
                    employeeSummary.Add(emp.ENo, emp);
                }

                // Productivity is fetched only for hospital branch codes of active employees.
                var hospitalBranchCodes = selectedEmployees.Where(e => !e.IsInactive && e.HospitalBranchCode.HasValue).Select(e => e.HospitalBranchCode.Value).Distinct().ToList();
                foreach (var productivity in hospitalProductivityComponent.SearchByBranchCodes(hospitalBranchCodes).ToList())
                {
                    // The same hospital branch can be returned again for a later branch, so only
                    // the first record is kept.
                    if (!hospitalProductivity.ContainsKey(productivity.BranchCode))
                    {
                        hospitalProductivity.Add(productivity.BranchCode, productivity);
                    }
                }

                // When LoadEmployeeOtherInfo is set, every requested employee needs a log summary
                // here, because GetEmployeeOtherSummary reads it by indexer.
                if (configuration.LoadEmployeeOtherInfo)
                {
                    var dalnoroLogs = dalnoroEmployeeComponent.GetLogEmployeeSummaries(branchEmployees, endDatePersian).Select(kl => new NewWorkDataEmployeeOtherInfo
                    {
                        ENo = kl.ENo,
                        SumShiftChangeIsAllowed = kl.SumShiftChangeIsAllowed,
                        WorkDayType = kl.WorkDayType,
                        UserFriendlyActivation = kl.UserFriendlyActivation,
                        MaximumScore = kl.MaximumScore,
                        WorkSummaryReportTemplate = kl.WorkSummaryReportTemplate,
                        LimitedToGroups = kl.LimitedToGroups
                    }
                    ).ToList();

                    foreach (var other in dalnoroLogs)
                    {
                        employeeOtherSummary.Add(other.ENo, other);
                    }
                }

                requestedEmployeesNumber.AddRange(selectedEmployees.Select(s => s.ENo).ToList());
                employeesHadDalnoroOrTimeSheet.AddRange(selectedEmployees.Where(e => !e.IsInactive && e.WorkProgramType == WorkProgramTypeEnumeration.Group).Select(s => s.ENo).ToList());
                employeesHadDalnoro.AddRange(selectedEmployees.Where(e => !e.IsInactive && (e.WorkProgramType == WorkProgramTypeEnumeration.Shift || e.WorkProgramType == WorkProgramTypeEnumeration.RotatingShift)).Select(s => s.ENo).ToList());

                // Fills both time summaries for each returned employee: special-day times into the
                // start summary and normal-day times into the end summary.
                foreach (var emp in selectedEmployees)
                {
                    if (employeeSummary[emp.ENo] != null)
                    {
                        employeeStartShiftSummary.Add(emp.ENo, new NewWorkDataEmployeeDayRelatedInfo
                        {
                            StartTime = emp.SpecialDayStartTime,
                            EndTime = emp.SpecialDayEndTime
                        });
                        employeeEndShiftSummary.Add(emp.ENo, new NewWorkDataEmployeeDayRelatedInfo
                        {
                            StartTime = emp.NormalDayStartTime,
                            EndTime = emp.NormalDayEndTime
                        });
                    }
                }
            }
        }

        private NewWorkDataEmployeeInfo GetSummaryEmployee(long eno)
        {
            return employeeSummary[eno];
        }

        /// <summary>
        /// Returns null without LoadEmployeeOtherInfo, so item.EmployeeMasterInfo stays null in
        /// that mode.
        /// </summary>
        private NewWorkDataEmployeeOtherInfo GetEmployeeOtherSummary(long eno)
        {
            if (configuration.LoadEmployeeOtherInfo)
            {
                return employeeOtherSummary[eno];
            }
            return null;
        }

        /// <summary>
        /// Experiment and Practice days use the employee's special-day times. All other day types
        /// use the normal-day times.
        /// </summary>
        private NewWorkDataEmployeeDayRelatedInfo GetEmployeeStatupShiftSummary(long eno, DayTypeEnumeration dayTypeEnumeration)
        {
            if (dayTypeEnumeration == DayTypeEnumeration.Experiment || dayTypeEnumeration == DayTypeEnumeration.Practice)
            {
                return employeeStartShiftSummary[eno];
            }
            return employeeEndShiftSummary[eno];

        }

        private NewHospitalProductivity GetProductivityStatus(int branchCode)
        {
            return hospitalProductivity[branchCode];
        }

        /// <summary>
        /// For each branch, loads yearly and monthly param files for the range. Each yearly file
        /// comes through ReplaceMissingYearsWithNearest. The build fails unless every month in the
        /// range has both a yearly and a monthly file.
        /// </summary>
        private void ExtractParamdateInformation(NewParamFileComponent paramFileComponent)
        {
            foreach (var item in requestedBranchCode)
            {
                var dateInfo = GetDateInformation(item);
                var yearlies = paramFileComponent.ReplaceMissingYearsWithNearest(new List<int> { item }, dateInfo.StartDatePersian.Year, dateInfo.EndDatePersian.Year);
                var monthlies = paramFileComponent.GetParamFilesMonthly(new List<int> { item }, dateInfo.StartDatePersian.Year, dateInfo.StartDatePersian.Month, dateInfo.EndDatePersian.Year, dateInfo.EndDatePersian.Month);

                // Walks month by month, comparing only year and month. A range from month 11 of
                // one year to month 2 of the next checks months 11, 12, 1 and 2, whatever the
                // start day.
                var currentDate = dateInfo.StartDatePersian;
                while (currentDate.Year < dateInfo.EndDatePersian.Year || (currentDate.Year == dateInfo.EndDatePersian.Year && currentDate.Month <= dateInfo.EndDatePersian.Month))
                {
                    // A missing yearly file for the branch and year throws
                    // ParamFileYearlyForBranchAndYearDoesNotDefined.
                    if (!yearlies.Any(p => p.BranchCode == item && p.Year == currentDate.Year))
                    {
                        var exceptionParameters = new object[2];
                        exceptionParameters[0] = string.Format("BranchCode = {0}, Year = {1}", item, currentDate.Year);
                        throw new global::ServiceShared.ServiceLayerShared.DalnoroComponentsException(OperationResultStatus.ParamFileYearlyForBranchAndYearDoesNotDefined, string.Format("NewDataOrganizer-EmployeeDalnoroInfoComponent-ExtractParamdateInformation-ParamFileYearlyForBranchAndYearDoesNotDefined-{0}", exceptionParameters));
                    }
                    // A missing monthly file for the branch, year and month throws
                    // ParamFileMonthlyForBranchAndMonthDoesNotDefined.
                    if (!monthlies.Any(p => p.BranchCode == item && p.Year == currentDate.Year && p.Month == currentDate.Month))
                    {
                        var exceptionParameters = new object[2];
                        exceptionParameters[0] = string.Format("BranchCode = {0}, Year = {1}, Month = {2}", item, currentDate.Year, currentDate.Month);
                        throw new global::ServiceShared.ServiceLayerShared.DalnoroComponentsException(OperationResultStatus.ParamFileMonthlyForBranchAndMonthDoesNotDefined, string.Format("NewDataOrganizer-EmployeeDalnoroInfoComponent-ExtractParamdateInformation-ParamFileMonthlyForBranchAndMonthDoesNotDefined-{0}", exceptionParameters));
                    }
                    currentDate = currentDate.AddMonths(1);
                }

                paramFilesYearly.AddRange(DalnoroReflectionHelper.OverWriteAllValues<NewParamFileYearly, NewWorkDataParamFileYearly>(yearlies));
                paramFilesMonthly.AddRange(DalnoroReflectionHelper.OverWriteAllValues<NewParamFileMonthly, NewWorkDataParamFileMonthly>(monthlies));

                // Splits each monthly file's two time pairs into separate lists: work-type times
                // for Experiment and Practice days and normal times for the rest.
                // GetParamFileDayRelatedInfo chooses between them.
                foreach (var paramFile in monthlies)
                {
                    var workDataParamFile = paramFilesMonthly.FirstOrDefault(p => p.BranchCode == paramFile.BranchCode && p.Month == paramFile.Month && p.Year == paramFile.Year);
                    if (workDataParamFile != null)
                    {
                        workDataWithWorkType.Add(new NewWorkDataParamFileMonthlyDayRelatedInfo
                        {
                            Month = workDataParamFile.Month,
                            Year = workDataParamFile.Year,
                            BranchCode = workDataParamFile.BranchCode,
                            StartTime = paramFile.WorkTypeStartTime,
                            EndTime = paramFile.WorkTypeEndTime
                        });
                        workDataWithounWorkType.Add(new NewWorkDataParamFileMonthlyDayRelatedInfo
                        {
                            Month = workDataParamFile.Month,
                            Year = workDataParamFile.Year,
                            BranchCode = workDataParamFile.BranchCode,
                            StartTime = paramFile.NormalStartTime,
                            EndTime = paramFile.NormalEndTime
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Matches by the range end's year and month, not the day's own month. It returns null when
        /// no entry matches.
        /// </summary>
        private NewWorkDataParamFileMonthlyDayRelatedInfo GetParamFileDayRelatedInfo(int branchCode, DayTypeEnumeration dayType)
        {
            if (dayType == DayTypeEnumeration.Experiment || dayType == DayTypeEnumeration.Practice)
            {
                return workDataWithWorkType.FirstOrDefault(p => p.BranchCode == branchCode && p.Month == endDatePersian.Month && p.Year == endDatePersian.Year);
            }
            return workDataWithounWorkType.FirstOrDefault(p => p.BranchCode == branchCode && p.Month == endDatePersian.Month && p.Year == endDatePersian.Year);
        }

        /// <summary>
        /// Returns null both when LoadMorMams is off and when the employee-day has no entry.
        /// </summary>
        private NewWorkDataMorMamInfo GetMorMamInfo(long empNumber, int dateDayName)
        {
            if (configuration.LoadMorMams)
            {
                NewWorkDataMorMamInfo result;
                var morMamInformation = morMamSummary.TryGetValue($"{empNumber},{dateDayName}", out result);

                return result;
            }
            return null;
        }
        /// <summary>
        /// Queries the caller's employee list, not requestedEmployeesNumber. The key uses
        /// DateShamsi as text, which must match the integer date key used by GetOverInfo for
        /// lookups to hit. Add throws on a second record for the same employee and date.
        /// </summary>
        private void BuildOverSummaryInformation(NewOversComponent oversComponent)
        {
            if (configuration.LoadOvers)
            {
                var overInformation = DalnoroReflectionHelper.OverWriteAllValues<NewOver, NewWorkDataOverInfo>(oversComponent.GetOversByDateRange(employeeNumbers, startDatePersian, endDatePersian).ToList());
                foreach (var overItem in overInformation)
                {
                    overSummary.Add($"{overItem.ENo},{overItem.DateShamsi}", overItem);
                }
            }
        }
        /// <summary>
        /// Returns null both when LoadOvers is off and when the employee-day has no entry.
        /// </summary>
        private NewWorkDataOverInfo GetOverInfo(long empNumber, int dateDayName)
        {
            if (configuration.LoadOvers)
            {
                NewWorkDataOverInfo result;
                var overInformation = overSummary.TryGetValue($"{empNumber},{dateDayName}", out result);
                return result;
            }
            return null;

        }

        /// <summary>
        /// Reads by indexer, so the employee-day key must be present in employeeShiftInfo.
        /// </summary>
        private GroupDayAssignment GetGroupDayAssignment(long employeeNumber, int dateDayName)
        {
            return employeeShiftInfo[string.Format(GroupDayKeyFormat, employeeNumber, dateDayName)];
        }

        /// <summary>
        /// Experiment and Crisis days read groupsInfo. Other day types read sharedGroupsInfo, and
        /// either indexer requires the group number to be present.
        /// </summary>
        private NewWorkDataGroupDayRelatedInfo GetSharedGroupsInformation(short groupNumber, DayTypeEnumeration dayTypeEnumeration)
        {
            if (dayTypeEnumeration == DayTypeEnumeration.Experiment || dayTypeEnumeration == DayTypeEnumeration.Crisis)
            {
                return groupsInfo[groupNumber];
            }
            return sharedGroupsInfo[groupNumber];
        }

        /// <summary>
        /// Requires a calendar entry for every requested branch on every day of the range, and
        /// throws CalendarParameterForBranchAndDayDoesNotDefined at the first gap. Entries are
        /// stored under "branch,date".
        /// </summary>
        private void ExtractCalanderInformation(NewCalendarComponent newCalendarComponent)
        {
            var parameters = newCalendarComponent.BuildStandardFormatsByPersianDates(requestedBranchCode, startDatePersian, endDatePersian);
            PersianDateTime currentDate = startDatePersian;
            while (currentDate.IsLessThanOrEqualWithDateOnly(endDatePersian))
            {
                foreach (var nopf in requestedBranchCode)
                {
                    var calendar = parameters.FirstOrDefault(p => p.BranchCode == nopf && p.DateShamsi == currentDate);
                    if (calendar == null)
                    {
                        var exceptionParameters = new object[2];
                        exceptionParameters[0] = string.Format("BranchCode = {0}, Date = {1}", nopf, currentDate.ToShortDateInt());
                        throw new global::ServiceShared.ServiceLayerShared.DalnoroComponentsException(OperationResultStatus.CalendarParameterForBranchAndDayDoesNotDefined, string.Format("NewDataOrganizer-EmployeeDalnoroInfoComponent-Cr5ExtractCalanderInformation-CalendarParameterForBranchAndDayDoesNotDefined-{0}", exceptionParameters));
                    }
                    employeeCalandarInfo.Add(string.Format(CalendarKeyFormat, nopf, currentDate.ToShortDateInt()), calendar);
                }
                currentDate = currentDate.AddDays(1);
            }
        }

        private NewCalendarStandardFormat GetEmployeeCalendarInfo(int branchCode, int datePShams)
        {
            return employeeCalandarInfo[$"{branchCode},{datePShams}"];
        }

        /// <summary>
        /// Runs only if there are active shift employees. It stores each employee's group number
        /// per day under "employee,date", and Add throws on a duplicate employee-day.
        /// </summary>
        private void BuildDataFileInformationForShifts(NewDalnoroEmployeeComponent dalnoroEmployeeComponent)
        {
            if (employeesHadDalnoro.Any())
            {
                var shiftsInInterval = dalnoroEmployeeComponent.GetStandardFormatsForEmployees(employeesHadDalnoro, startDatePersian, endDatePersian);
                extractedGroupNumberForOverTime.AddRange(shiftsInInterval.Select(s => s.GrpNum).Distinct().ToList());
                foreach (var item in shiftsInInterval)
                {
                    employeeGroupNumberInfo.Add(string.Format(GroupNumberKeyFormat, item.Loginnumber, item.DateShamsi.ToShortDateInt()), item.GrpNum);
                }
            }
        }

        /// <summary>
        /// Yields null both for an absent key and for a stored null. CreateDataModel treats the two
        /// alike as GroupNumberNotFound.
        /// </summary>
        private short? GetEmployeeGroupNumber(long employeeNumber, int dateDayName)
        {
            short? result;
            var groupNumberExists = employeeGroupNumberInfo.TryGetValue($"{employeeNumber},{dateDayName}", out result);
            return result;
        }

        /// <summary>
        /// Indexes data files per record and per employee-day. The per-person key must have the
        /// same text shape as the "employee,date" key built in GetDatafilesInfo.
        /// </summary>
        private void ExtractDataFilesInformation(NewDataFileComponent dataFileComponent)
        {
            if (configuration.LoadDataFiles)
            {
                var datafiles = dataFileComponent.GetDatafiles(employeeNumbers, startDatePersian, endDatePersian);
                foreach (var item in datafiles)
                {
                    var datafileKey = string.Format(DataFileKeyFormat, item.LoginNumber, item.DateShamsi, item.Sequence);
                    var datafilePerson = $"{item.LoginNumber},{item.DateShamsi}";
                    var newDatafileInfo = new NewWorkDataDataFileInfo
                    {
                        DataFileID = item.DataFileId,
                        LoginNumber = item.LoginNumber,
                        DateShamsi = item.DateShamsi,
                        Sequence = item.Sequence,
                        CanUsedByGroupShift = item.CanUsedByGroupShift,
                        Guid = item.Guid,
                        PCName = item.PCName,
                        ReasonOfDecisionMax = item.ReasonOfDecisionMax,
                        ReasonOfDecisionMin = item.ReasonOfDecisionMin,
                        ShiftReasonPrimaryDirective = item.ShiftReasonPrimaryDirective,
                        ShiftReasonSecondaryDirective = item.ShiftReasonSecondaryDirective
                    };
                    // The indexer assignment replaces an existing record with the same login, date
                    // and sequence instead of throwing.
                    datafilesInfo[datafileKey] = newDatafileInfo;
                    // Collects every record key for the employee-day, so GetDatafilesInfo can
                    // return all of that day's files.
                    if (datafilesMistks.ContainsKey(datafilePerson))
                    {
                        datafilesMistks[datafilePerson].Add(datafileKey);
                    }
                    else
                    {
                        var newData = new List<string>();
                        newData.Add(datafileKey);
                        datafilesMistks.Add(datafilePerson, newData);
                    }
                }
            }

        }

        /// <summary>
        /// Returns null when LoadDataFiles is off, an empty array when the day has no files, and
        /// otherwise the day's records ordered by Sequence.
        /// </summary>
        private NewWorkDataDataFileInfo[] GetDatafilesInfo(long empNumber, int dateDayName)
        {
            if (configuration.LoadDataFiles)
            {
                string key = $"{empNumber},{dateDayName}";
                List<string> dataFilesKeys;
                var valueExist = datafilesMistks.TryGetValue(key, out dataFilesKeys);
                List<NewWorkDataDataFileInfo> result = new List<NewWorkDataDataFileInfo>();
                if (dataFilesKeys != null)
                {
                    foreach (var dataFilekey in dataFilesKeys)
                    {
                        result.Add(datafilesInfo[dataFilekey]);
                    }
                }

                return result.OrderBy(p => p.Sequence).ToArray();
            }
            return null;
        }

        /// <summary>
        /// Chooses the shift dictionary by day type. An unknown shift number, or any day type other
        /// than Experiment, Practice, Interval or Crisis, returns null, which CreateDataModel
        /// reports as ShiftNotFound.
        /// </summary>
        private NewWorkDataShiftDayRelatedInfo GetEndShiftInformation(short shiftNumber, DayTypeEnumeration dayType)
        {
            NewWorkDataShiftDayRelatedInfo workData = null;
            switch (dayType)
            {
                case DayTypeEnumeration.Experiment:
                    startShiftInfo.TryGetValue(shiftNumber, out workData);

                    break;
                case DayTypeEnumeration.Practice:
                    endShiftInfo.TryGetValue(shiftNumber, out workData);

                    break;
                case DayTypeEnumeration.Interval:
                    normalShiftInfo.TryGetValue(shiftNumber, out workData);

                    break;
                case DayTypeEnumeration.Crisis:
                    dalnoroShiftInfo.TryGetValue(shiftNumber, out workData);

                    break;
            }
            return workData;
        }

        /// <summary>
        /// One employee-day group assignment. DayAssignedValue is either a
        /// HolidayStatusProgramEnumeration value or a shift number, and null when no value was
        /// assigned.
        /// </summary>
        private sealed class GroupDayAssignment
        {
            public short GroupNumber { get; set; }

            public short? DayAssignedValue { get; set; }
        }
    }
}
