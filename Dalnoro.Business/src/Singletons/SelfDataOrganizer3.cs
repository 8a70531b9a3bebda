/*
 * Builds, for a set of branches and a date window, one work-data record per employee, holding a
 * daily entry for each walked day. Each entry carries the day's calendar status, day type, work
 * status or shift, group, MorMam details and data-file records. GetEmployeeWorkData runs
 * GatherAllDataAndDataModel, which first loads everything into dictionaries keyed by comma-joined
 * codes and short date ints, then walks each employee's days and resolves every day through those
 * lookups. Later loading steps read what earlier steps stored: branch date info sets every range,
 * the group/non-group employee split decides which assignment data loads, and shift numbers
 * gathered along the way decide which shift definitions load last. The per-run lookups are cleared
 * in a finally block, so only the returned array is kept after a run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceShared.ServiceLayerShared;
using MD.PersianDateTime;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Business.Dalnoro.Dto;

namespace Singletons
{
  //کلاس اصلی برای ایجاد داده های روزانه کارمندان
  internal sealed partial class SelfDataOrganizer3 : IDisposable
  {
    #region "Constants"

    /// <summary>
    /// Format of the per-day data-file key (employee code, process date); m_dataInfoPerMor is keyed
    /// with it and GetDataFileInfos rebuilds it to find the day's record keys.
    /// </summary>
    private const string DataFileDayKey = "{0},{1}";

    /// <summary>
    /// Key of m_repoBranchCalendarInfo: branch code and short date int, giving one calendar row per
    /// branch per day.
    /// </summary>
    private const string BranchCalendarInfoKey = "{0},{1}";

    /// <summary>
    /// Key of m_repoEmployeeShiftInfo: employee code and short date int, one shift value per
    /// employee per day.
    /// </summary>
    private const string EmpShiftTimeInfoKey = "{0},{1}";

    /// <summary>
    /// Key of m_morMamInfo: employee code and short date int; a MorMam spanning several days is
    /// stored once under each day's key.
    /// </summary>
    private const string MorMamInfoKey = "{0},{1}";

    /// <summary>
    /// Key of the temporary group-shift lookup built per branch in GatherGroupRelatedData: group
    /// number and short date int.
    /// </summary>
    private const string GroupUnitTimeInfoKey = "{0},{1}";

    /// <summary>
    /// Key of m_repoBranchAssignedGroupInfo: employee code and short date int, one group outcome
    /// per employee per walked day.
    /// </summary>
    private const string GroupTimeInfoKey = "{0},{1}";

    /// <summary>
    /// Key of m_dataFileInfo: employee code, process date and record number, so several records of
    /// one employee on one day stay separate entries.
    /// </summary>
    private const string DataFileInfoKey = "{0},{1},{2}";

    #endregion

    #region "Fields "

    /// <summary>
    /// Passed together with both entity contexts to every entity component created in
    /// GatherAllDataAndDataModel.
    /// </summary>
    private readonly global::ServiceShared.SharedParameters m_sharedParameters;
    /// <summary>
    /// Context handed to each component for each run; this class does not dispose it.
    /// </summary>
    private readonly DalnoroEntities m_dalnoroEntities;
    /// <summary>
    /// Second context handed to the Self components alongside m_dalnoroEntities.
    /// </summary>
    private readonly SelfEntities m_selfEntities;

    /// <summary>
    /// Result of the last run. It stays null until the first run, is replaced at the end of each
    /// successful run and is reset to an empty set on dispose.
    /// </summary>
    private SelfDataOrganizerEmployeeWorkData[] m_employeeWorkData;

    /// <summary>
    /// Run options. Its flags decide which loading steps fetch anything (branch calendar, MorMam,
    /// data files, self-related info) and whether days are walked over the process window (tree
    /// process) or from the cut-off start with lookback and lookahead days.
    /// </summary>
    private readonly SelfDataOrganizerConfiguration m_configuration;

    /// <summary>
    /// Branches to process, stored as the same list the caller passed; GetEmployeeWorkData refuses
    /// to run when it is null or empty.
    /// </summary>
    private readonly List<int> m_branchCodes;
    /// <summary>
    /// کمترین تاریخی که در پردازش استفاده می شود
    /// </summary>
    private readonly PersianDateTime m_minimumDate;

    /// <summary>
    /// بیشترین تاریخی که در پردازش استفاده می شود
    /// </summary>
    private readonly PersianDateTime m_maximumDate;

    #region "Required objects and informations"

    /// <summary>
    /// Branch codes that the per-branch steps loop over (dates, employees, param files, calendar,
    /// data files). The constructor leaves it empty, so it must hold the branches before
    /// GatherDateRelatedData runs.
    /// </summary>
    private List<int> m_branchCodesWithStopEmpGroupMonBackDate;

    /// <summary>
    /// اطلاعات شعبه کارمندان حاضر در پردازش
    /// کلید دیکشنری:کد کارمند
    /// </summary>
    private readonly Dictionary<int, EmployeeBranchInfo> m_branchInfo;

    /// <summary>
    /// تنظیمات شعبه
    /// </summary>
    private readonly List<BranchConfigCache> m_branchConfigCaches;

    /// <summary>
    /// Processing dates per branch code, filled by GatherDateRelatedData; reads use the indexer, so
    /// asking for a branch not loaded there throws KeyNotFoundException.
    /// </summary>
    private readonly Dictionary<int, SelfDataOrganizerDateInfo> m_dateInfo;

    /// <summary>
    /// Despite the name, holds only the codes of inactive employees; each one becomes an error-only
    /// record at the start of the result.
    /// </summary>
    private readonly List<int> m_employeeCodes;

    /// <summary>
    /// Branch info of every active employee; the daily records in GatherAllDataAndDataModel are
    /// built by walking this list.
    /// </summary>
    private readonly List<EmployeeBranchInfo> m_employeeBranchInfoOfEmployeeWorkData;
    /// <summary>
    /// Active employees whose ShiftAssignmentType is Group; only their day-by-day group outcomes
    /// are loaded by GatherGroupRelatedData.
    /// </summary>
    private readonly List<EmployeeBranchInfo> m_employeeBranchInfoOfEmployeeWorkDataWithDualGroup;
    /// <summary>
    /// Active employees with any other ShiftAssignmentType; their per-day shift values are loaded
    /// by GatherShiftRelatedData.
    /// </summary>
    private readonly List<EmployeeBranchInfo> m_employeeBranchInfoOfEmployeeWorkDataWithSingleGroup;
    /// <summary>
    /// Active employees keyed by employee code; read through the indexer, so a code missing here
    /// throws.
    /// </summary>
    private readonly Dictionary<int, SelfDataOrganizerEmployeeInfo> m_employeeInfo;
    /// <summary>
    /// Filled only when IsEmployeeSelfRelatedParticipation is set; keyed by employee code.
    /// </summary>
    private readonly Dictionary<int, SelfDataOrganizerEmployeeSelfRelatedInfo> m_employeeSelfRelatedInfo;
    /// <summary>
    /// One monthly parameter record per branch, for the year and month of the branch's salary
    /// period date.
    /// </summary>
    private readonly List<SelfDataOrganizerParamFileMonthly> m_paramFileMonthlyInfo;
    /// <summary>
    /// One yearly parameter record per branch, for the year of the branch's salary period date.
    /// </summary>
    private readonly List<SelfDataOrganizerParamFileYearly> m_paramFileYearlyInfo;
    /// <summary>
    /// Group details keyed by group number, shared by all branches in one run.
    /// </summary>
    private readonly Dictionary<short, SelfDataOrganizerGroup> m_groupsInfo;

    /// <summary>
    /// تعلق گروه به کارمند در هر روز
    /// کلید دیکشنری:کد کارمند,تاریخ
    /// </summary>
    private readonly Dictionary<string, GroupDayAssignment> m_repoBranchAssignedGroupInfo;

    #region "Calendar"

    /// <summary>
    /// Filled only when UseBranchCalendar is set, with one row per branch per day over the range
    /// that branch's days are walked.
    /// </summary>
    private readonly Dictionary<string, CalendarStandardFormat> m_repoBranchCalendarInfo;

    #endregion

    /// <summary>
    /// شیفت تعیین شده برای کارمند در هر روز
    /// کلید دیکشنری:کد کارمند,تاریخ
    /// </summary>
    private readonly Dictionary<string, short?> m_repoEmployeeShiftInfo;

    /// <summary>
    /// کلید دیکشنری:کد کارمند,تاریخ
    /// </summary>
    private readonly Dictionary<string, SelfDataOrganizerMorMamInfo> m_morMamInfo;

    #region "Data file"

    /// <summary>
    /// اطلاعات پرونده داده
    /// کلید دیکشنری:کد کارمند,تاریخ,شماره رکورد
    /// ارزش دیکشنری:اطلاعات پرونده داده
    /// </summary>
    private readonly Dictionary<string, SelfDataOrganizerDataFileInfo> m_dataFileInfo;

    /// <summary>
    /// کلید های پرونده داده هر کارمند در هر روز
    /// کلید دیکشنری:کد کارمند,تاریخ
    /// </summary>
    private readonly Dictionary<string, List<string>> m_dataInfoPerMor;

    #endregion

    /// <summary>
    /// Shift numbers found in group shift rows and employee shift rows; repeats across branches are
    /// allowed because GatherShiftDefinitions removes them before loading definitions.
    /// </summary>
    private readonly List<short> m_allShiftNumbersInInterval;

    /// <summary>
    /// Shift definitions built for DayTypeEnumeration.WorkDay, keyed by shift number; read by
    /// GetShift.
    /// </summary>
    private readonly Dictionary<int, SelfDataOrganizerShift> m_regularShifts;

    /// <summary>
    /// Shift definitions built for DayTypeEnumeration.WeekEnd, keyed by shift number.
    /// </summary>
    private readonly Dictionary<int, SelfDataOrganizerShift> m_weekEndHolidayShifts;

    /// <summary>
    /// Shift definitions built for DayTypeEnumeration.Holiday, keyed by shift number.
    /// </summary>
    private readonly Dictionary<int, SelfDataOrganizerShift> m_holidayShifts;

    /// <summary>
    /// Shift definitions built for DayTypeEnumeration.OffDay, keyed by shift number; GetShift reads
    /// this map for OffDay days.
    /// </summary>
    private readonly Dictionary<int, SelfDataOrganizerShift> m_exceptionalShifts;
    #endregion

    #endregion

    // سازنده کلاس
    public SelfDataOrganizer3(
        DalnoroEntities dalnoroEntities,
        SelfEntities selfEntities,
        global::ServiceShared.SharedParameters sharedParameter,
        SelfDataOrganizerConfiguration configuration,
        List<int> branchCodes,
        PersianDateTime minimumDate,
        PersianDateTime maximumDate
        )
    {
      // The lookups start empty; the loading steps of a run fill them.
      m_branchCodesWithStopEmpGroupMonBackDate = new List<int>();
      m_branchInfo = new Dictionary<int, EmployeeBranchInfo>();
      m_branchConfigCaches = new List<BranchConfigCache>();
      m_dateInfo = new Dictionary<int, SelfDataOrganizerDateInfo>();
      m_employeeCodes = new List<int>();
      m_employeeBranchInfoOfEmployeeWorkData = new List<EmployeeBranchInfo>();
      m_employeeBranchInfoOfEmployeeWorkDataWithDualGroup = new List<EmployeeBranchInfo>();
      m_employeeBranchInfoOfEmployeeWorkDataWithSingleGroup = new List<EmployeeBranchInfo>();
      m_employeeInfo = new Dictionary<int, SelfDataOrganizerEmployeeInfo>();
      m_employeeSelfRelatedInfo = new Dictionary<int, SelfDataOrganizerEmployeeSelfRelatedInfo>();
      m_paramFileMonthlyInfo = new List<SelfDataOrganizerParamFileMonthly>();
      m_paramFileYearlyInfo = new List<SelfDataOrganizerParamFileYearly>();
      m_groupsInfo = new Dictionary<short, SelfDataOrganizerGroup>();
      m_repoBranchAssignedGroupInfo = new Dictionary<string, GroupDayAssignment>();
      m_repoBranchCalendarInfo = new Dictionary<string, CalendarStandardFormat>();
      m_repoEmployeeShiftInfo = new Dictionary<string, short?>();
      m_morMamInfo = new Dictionary<string, SelfDataOrganizerMorMamInfo>();
      m_dataFileInfo = new Dictionary<string, SelfDataOrganizerDataFileInfo>();
      m_dataInfoPerMor = new Dictionary<string, List<string>>();
      m_allShiftNumbersInInterval = new List<short>();
      m_regularShifts = new Dictionary<int, SelfDataOrganizerShift>();
      m_weekEndHolidayShifts = new Dictionary<int, SelfDataOrganizerShift>();
      m_holidayShifts = new Dictionary<int, SelfDataOrganizerShift>();
      m_exceptionalShifts = new Dictionary<int, SelfDataOrganizerShift>();
      // Only the date parts are compared, so equal days in either time order pass, and equal dates
      // give a one-day window.
      if (minimumDate.Date > maximumDate.Date) throw new InputParameterValidationException(OperationResultStatus.SelfOrganizerBrkDtLowHigher);

      // Only the shared parameters are null-checked; the configuration must be non-null because
      // its flag is set below.
      m_sharedParameters = sharedParameter ?? throw new ArgumentNullException(nameof(sharedParameter), "Shared parameter is required");
      m_dalnoroEntities = dalnoroEntities;
      m_selfEntities = selfEntities;
      m_branchCodes = branchCodes;
      // The time of day is dropped so loops starting from these dates advance in whole days and
      // compare cleanly with other date-only values.
      m_minimumDate = minimumDate.Date;
      m_maximumDate = maximumDate.Date;
      // Sets the flag on the caller's own configuration object, which is then held by this
      // instance.
      configuration.IsInitialized = true;
      m_configuration = configuration;
    }

    #region "Public methods"

    /// <summary>
    /// دریافت داده های کارمندان
    /// </summary>
    public SelfDataOrganizerEmployeeWorkData[] GetEmployeeWorkData()
    {
      // Checked before any loading, so an empty branch list fails without touching the entity
      // components.
      if (CollectionHelper.IsCollectionNullOrEmpty(m_branchCodes)) throw new BusinessLogicException(OperationResultStatus.NoBranchHasBeenDefinedForSelectionProcess);

      //دریافت داده ها
      GatherAllDataAndDataModel();

      //بازگشت حاصل
      return m_employeeWorkData;
    }

    #endregion

    /// <summary>
    /// Resets the result to an empty set and empties the per-run lookups; used by the dispose path.
    /// </summary>
    private void ReleaseAllCache()
    {
      m_employeeWorkData = EmptySet<SelfDataOrganizerEmployeeWorkData>.ValueAscending;
      ClearCollections();
    }

    #region "Gather data methods"

    /// <summary>
    /// Loads every lookup, builds the result array and, whether or not that succeeds, clears the
    /// lookups in the finally block. The components are disposed when the using block ends, before
    /// the clearing.
    /// </summary>
    private void GatherAllDataAndDataModel()
    {
      try
      {
        // All seven components share the same entity contexts and shared parameters and live only
        // for this run.
        using (var calendarComponent = new Dalnoro.Business.Dalnoro.EntityComponents.CalendarComponent(m_dalnoroEntities, m_sharedParameters))
        using (var zaltaVelMorMamComponent = new Dalnoro.Business.Self.ZaltaVelEntityComponent.ZaltaVelSelfMorMamComponent(m_selfEntities, m_dalnoroEntities, m_sharedParameters))
        using (var zaltaVelEmployeeComponent = new Dalnoro.Business.Self.ZaltaVelEntityComponent.ZaltaVelSelfEmployeeComponent(m_selfEntities, m_dalnoroEntities, m_sharedParameters))
        using (var zaltaVelParamFileComponent = new Dalnoro.Business.Self.ZaltaVelEntityComponent.ZaltaVelSelfParamFileComponent(m_selfEntities, m_dalnoroEntities, m_sharedParameters))
        using (var groupComponent = new Dalnoro.Business.Self.EntityComponent.SelfGroupComponent(m_selfEntities, m_dalnoroEntities, m_sharedParameters))
        using (var zaltaVelShiftComponent = new Dalnoro.Business.Self.ZaltaVelEntityComponent.ZaltaVelSelfShiftComponent(m_selfEntities, m_dalnoroEntities, m_sharedParameters))
        using (var zaltaVelDataFileComponent = new Dalnoro.Business.Self.ZaltaVelEntityComponent.ZaltaVelSelfDataFileComponent(m_selfEntities, m_dalnoroEntities, m_sharedParameters))
        {
          // The order of these calls matters: date info must exist before the param-file, group,
          // calendar, shift and data-file steps read it; the employee split must exist before the
          // group, shift, MorMam and data-file steps; and GatherShiftDefinitions comes last
          // because the group and shift steps collect the shift numbers it loads.
          GatherCalendarRelatedData(zaltaVelEmployeeComponent, zaltaVelParamFileComponent);
          GatherDateRelatedData();
          GatherEmployeeRelatedData(zaltaVelEmployeeComponent);
          GatherParamFileRelatedData(zaltaVelParamFileComponent);
          GatherGroupRelatedData(groupComponent, zaltaVelEmployeeComponent);
          GatherBranchCalendarData(calendarComponent);
          GatherShiftRelatedData(zaltaVelEmployeeComponent);
          GatherMorMamRelatedData(zaltaVelMorMamComponent);
          GatherDataFileRelatedData(zaltaVelDataFileComponent);
          GatherShiftDefinitions(zaltaVelShiftComponent);

          //لیست برگشت
          var foundEmpWorkData = new List<SelfDataOrganizerEmployeeWorkData>();

          //کارمندانی که قابل پردازش نیستند
          foreach (var rowInvalidEmployeeCode in m_employeeCodes)
          {
            // Inactive employees get a record carrying only their id and the not-valid error; no
            // daily data is built for them.
            var invalidEmployeeWorkData = new SelfDataOrganizerEmployeeWorkData(CalculationProcessErrors.EmployeeIsNotValidForProcess);
            invalidEmployeeWorkData.EmployeeId = rowInvalidEmployeeCode;
            foundEmpWorkData.Add(invalidEmployeeWorkData);
          }

          //داده های کارمندان
          foreach (var rowEmployeeBranchInfo in m_employeeBranchInfoOfEmployeeWorkData)
          {
            //اطلاعات تاریخ شعبه
            var currentBranchDateInfo = GetSelfDateInfoByBranchCode(rowEmployeeBranchInfo.BranchCode);
            // Indexer read; every entry in the work-data list was added to m_employeeInfo in the
            // same step, so the key is present.
            var currentEmployeeInfo = GetSelfEmployeeInfoByEmployeeCode(rowEmployeeBranchInfo.EmployeeId);

            // Day counts given to the work-data record: the main window, then the days before it
            // and after it.
            int intervalDays, lookbackDays, lookaheadDays;
            var lookbackStartDate = PersianDateTime.MinValue;
            var lookbackEndDate = PersianDateTime.MinValue;
            var lookaheadStartDate = PersianDateTime.MinValue;
            var lookaheadEndDate = PersianDateTime.MinValue;
            // Tree process walks only the process window, with no days before or after.
            if (m_configuration.IsTreeProcess)
            {
              intervalDays = currentBranchDateInfo.ProcessStartDate.GetIntervalInDays(currentBranchDateInfo.ProcessEndDate);
              lookbackDays = 0;
              lookaheadDays = 0;
            }
            else
            {
              // Otherwise the main window starts at the cut-off start date, which
              // GatherDateRelatedData derives from the minimum date, and ends at the process end
              // date.
              intervalDays = currentBranchDateInfo.CutOffStartDate.GetIntervalInDays(currentBranchDateInfo.ProcessEndDate);
              lookbackDays = 0;
              lookaheadDays = 0;
              if (m_configuration.TreeViewLookbackNumberOfDays > 0)
              {
                // Example: with a lookback of 3 and a cut-off start day D, the lookback range runs
                // from D-3 to D-1, the three days right before the main window.
                lookbackStartDate = currentBranchDateInfo.CutOffStartDate.AddDays(m_configuration.TreeViewLookbackNumberOfDays * -1).Date;
                lookbackEndDate = currentBranchDateInfo.CutOffStartDate.AddDays(-1).Date;
                lookbackDays = lookbackStartDate.GetIntervalInDays(lookbackEndDate);
              }

              if (m_configuration.TreeViewLookaheadNumberOfDays > 0)
              {
                // Example: with a lookahead of 2 and a process end day E, the lookahead range runs
                // from E+1 to E+2.
                lookaheadStartDate = currentBranchDateInfo.ProcessEndDate.AddDays(1).Date;
                lookaheadEndDate = currentBranchDateInfo.ProcessEndDate.AddDays(m_configuration.TreeViewLookaheadNumberOfDays).Date;
                lookaheadDays = lookaheadStartDate.GetIntervalInDays(lookaheadEndDate);
              }
            }

            //بازسازی داده های کارمند تعیین شده
            var selfDataOrganizerEmployeeWorkData = new SelfDataOrganizerEmployeeWorkData(lookbackDays, intervalDays, lookaheadDays);
            // The employee and branch come from the branch info entry built in
            // GatherEmployeeRelatedData.
            selfDataOrganizerEmployeeWorkData.EmployeeId = rowEmployeeBranchInfo.EmployeeId;
            selfDataOrganizerEmployeeWorkData.BranchCode = rowEmployeeBranchInfo.BranchCode;
            selfDataOrganizerEmployeeWorkData.EmployeeInfo = currentEmployeeInfo;
            // Null when self-related participation is off; otherwise the employee must have a
            // self-related record, or the indexer throws.
            selfDataOrganizerEmployeeWorkData.EmployeeSelfRelatedInfo = GetSelfEmployeeSelfRelatedInfoByEmployeeCode(rowEmployeeBranchInfo.EmployeeId);
            // A fresh object per employee built from the branch entry, so setting dates on one
            // employee's date info does not change the shared branch entry read by other
            // employees.
            selfDataOrganizerEmployeeWorkData.DateInfo = GetSelfDateInfoCopyByBranchCode(rowEmployeeBranchInfo.BranchCode);
            // First throws if the branch has no monthly record, but GatherParamFileRelatedData
            // already throws in that case, so one record per branch is present here.
            selfDataOrganizerEmployeeWorkData.ParamFileMonthly = m_paramFileMonthlyInfo.First(pParamFileMonthlyItem => pParamFileMonthlyItem.BranchCode == rowEmployeeBranchInfo.BranchCode);
            selfDataOrganizerEmployeeWorkData.ParamFileYearly = m_paramFileYearlyInfo.First(pParamFileYearlyItem => pParamFileYearlyItem.BranchCode == rowEmployeeBranchInfo.BranchCode);

            // Position of the day within the main window; it restarts at 0 for the lookback and
            // lookahead ranges, so each range is numbered on its own.
            var dayIndex = 0;
            PersianDateTime processStartDate, processEndDate;
            // Same window start as the intervalDays count above.
            if (m_configuration.IsTreeProcess)
            {
              processStartDate = currentBranchDateInfo.ProcessStartDate;
              processEndDate = currentBranchDateInfo.ProcessEndDate;
            }
            else
            {
              processStartDate = currentBranchDateInfo.CutOffStartDate;
              processEndDate = currentBranchDateInfo.ProcessEndDate;
            }

            //ورود داده های روزانه پردازش
            for (var rowAnalizeDate = processStartDate; rowAnalizeDate <= processEndDate; rowAnalizeDate = rowAnalizeDate.AddDays(1))
            {
              // The short date int is the date part of every per-day lookup key used below.
              var analizeDateKey = rowAnalizeDate.ToShortDateInt();
              var processPeriod = selfDataOrganizerEmployeeWorkData.ProcessPeriod;
              // The day type, worked out from the process period and its first and last holiday
              // dates, picks which shift map GetShift reads for this day.
              var calendarDayType = SelfDayTypeResolver.GetDayType(processPeriod.StartDate, processPeriod.EndDate, rowAnalizeDate, processPeriod.FirstHolidayDate, processPeriod.LastHolidayDate);

              var selfDataOrganizerDayRelatedDataInInterval = new SelfDataOrganizerDayRelatedDataInInterval();
              selfDataOrganizerDayRelatedDataInInterval.ProcessDate = rowAnalizeDate;
              selfDataOrganizerDayRelatedDataInInterval.CalendarDayType = calendarDayType;
              // The branch calendar row when UseBranchCalendar is set, otherwise a row built on
              // the fly with a WorkDay status.
              selfDataOrganizerDayRelatedDataInInterval.CalendarDayStatus = GetCalendarInfo(rowEmployeeBranchInfo.BranchCode, analizeDateKey).DayStatus;
              // Null when MorMam participation is off or no MorMam covers this employee on this
              // day.
              selfDataOrganizerDayRelatedDataInInterval.MorMamInfo = GetMorMamInfo(rowEmployeeBranchInfo.EmployeeId, analizeDateKey);
              // Null when data-file participation is off, an empty array when the day has no
              // records.
              selfDataOrganizerDayRelatedDataInInterval.DataFileInfos = GetDataFileInfos(rowEmployeeBranchInfo.EmployeeId, analizeDateKey);
              // The record is added before its flag, errors, group and shift are set in the steps
              // below.
              selfDataOrganizerEmployeeWorkData.AddDailyRecord(selfDataOrganizerDayRelatedDataInInterval, dayIndex);
              dayIndex += 1;

              //در صورت عدم تعلق کارمند
              if (rowAnalizeDate < currentEmployeeInfo.EmploymentDate ||
                  (currentEmployeeInfo.LeftWorkDate.HasValue && rowAnalizeDate > currentEmployeeInfo.LeftWorkPersianDate.Value))
              {
                selfDataOrganizerDayRelatedDataInInterval.AddProcessFlag(CalculationProcessFlags.EmployeeIsNotEmployed);
                continue;
              }

              //شیفت تعیین شده برای کارمند
              if (currentEmployeeInfo.ShiftAssignmentType != ShiftAssignmentTypeEnumeration.Group)
              {
                var employeeShiftValue = GetEmployeeShiftValue(rowEmployeeBranchInfo.EmployeeId, analizeDateKey);
                if (employeeShiftValue.HasValue)
                {
                  // A stored value equal to a defined member of
                  // DayStatusEmployeeWorkProgramEnumeration is taken as that work-program status
                  // rather than a shift number; any other value is treated as a shift number and
                  // the day is marked assigned to work.
                  if (Enum.IsDefined(typeof(DayStatusEmployeeWorkProgramEnumeration), (object)employeeShiftValue.Value))
                  {
                    selfDataOrganizerDayRelatedDataInInterval.WorkProgramStatus = (DayStatusEmployeeWorkProgramEnumeration)employeeShiftValue.Value;
                  }
                  else
                  {
                    selfDataOrganizerDayRelatedDataInInterval.WorkProgramStatus = DayStatusEmployeeWorkProgramEnumeration.EmployeeIsAssignedToWork;
                    // The shift is looked up only in the map for this day's type, so a shift
                    // defined for other day types but not this one still gives ShiftIsNotDefined.
                    var foundShift = GetShift(employeeShiftValue.Value, calendarDayType);
                    if (foundShift == null)
                    {
                      selfDataOrganizerDayRelatedDataInInterval.AddProcessError(CalculationProcessErrors.ShiftIsNotDefined);
                    }
                    else
                    {
                      selfDataOrganizerDayRelatedDataInInterval.Shift = foundShift;
                    }
                  }
                }
                else
                {
                  // No shift row for this employee and day, or a row whose shift value is null.
                  selfDataOrganizerDayRelatedDataInInterval.AddProcessError(CalculationProcessErrors.EmployeeShiftIsNotAssigned);
                }
              }
              //گروه تعیین شده برای کارمند
              else
              {
                // Group employees: the day's outcome was built in GatherGroupRelatedData from the
                // group active on that day.
                var groupDayAssignment = GetGroupDayAssignment(rowEmployeeBranchInfo.EmployeeId, analizeDateKey);
                if (groupDayAssignment == null)
                {
                  // Null means no group assignment for this employee started on or before this
                  // day.
                  selfDataOrganizerDayRelatedDataInInterval.AddProcessError(CalculationProcessErrors.ConfigurationIsInvalidForEmployeeGroup);
                }
                else
                {
                  // The group is attached before its shift is resolved, so it stays on the day
                  // even when the shift steps below record an error.
                  selfDataOrganizerDayRelatedDataInInterval.Group = GetGroupInfo(groupDayAssignment.GroupNumber);
                  if (groupDayAssignment.DayAssignedValue.HasValue)
                  {
                    // Same rule as for employee shifts: a defined work-program status is used as
                    // is, anything else is a shift number.
                    if (Enum.IsDefined(typeof(DayStatusEmployeeWorkProgramEnumeration), (object)groupDayAssignment.DayAssignedValue.Value))
                    {
                      selfDataOrganizerDayRelatedDataInInterval.WorkProgramStatus = (DayStatusEmployeeWorkProgramEnumeration)groupDayAssignment.DayAssignedValue.Value;
                    }
                    else
                    {
                      selfDataOrganizerDayRelatedDataInInterval.WorkProgramStatus = DayStatusEmployeeWorkProgramEnumeration.EmployeeIsAssignedToWork;
                      var foundShift = GetShift(groupDayAssignment.DayAssignedValue.Value, calendarDayType);
                      if (foundShift == null)
                      {
                        selfDataOrganizerDayRelatedDataInInterval.AddProcessError(CalculationProcessErrors.ShiftIsNotDefined);
                      }
                      else
                      {
                        selfDataOrganizerDayRelatedDataInInterval.Shift = foundShift;
                      }
                    }
                  }
                  else
                  {
                    // The employee has a group on this day, but the group has no shift row for it.
                    selfDataOrganizerDayRelatedDataInInterval.AddProcessError(CalculationProcessErrors.ConfigurationIsInvalidForCaptureShift);
                  }
                }
              }
            }

            //ورود داده های روزانه پیش از پردازش
            if (!m_configuration.IsTreeProcess && m_configuration.TreeViewLookbackNumberOfDays > 0)
            {
              // Lookback days are numbered from 0 within their own range.
              dayIndex = 0;
              for (var rowAnalizeDate = lookbackStartDate; rowAnalizeDate <= lookbackEndDate; rowAnalizeDate = rowAnalizeDate.AddDays(1))
              {
                var processPeriod = selfDataOrganizerEmployeeWorkData.ProcessPeriod;
                // Holiday bounds are passed as null for lookback days, unlike the main window and
                // lookahead days.
                var calendarDayType = SelfDayTypeResolver.GetDayType(processPeriod.StartDate, processPeriod.EndDate, rowAnalizeDate, null, null);
                var analizeDateKey = rowAnalizeDate.ToShortDateInt();

                var selfDataOrganizerDayRelatedDataBeforeInterval = new SelfDataOrganizerDayRelatedDataBeforeInterval();
                selfDataOrganizerDayRelatedDataBeforeInterval.ProcessDate = rowAnalizeDate;
                selfDataOrganizerDayRelatedDataBeforeInterval.CalendarDayType = calendarDayType;
                selfDataOrganizerDayRelatedDataBeforeInterval.CalendarDayStatus = GetCalendarInfo(rowEmployeeBranchInfo.BranchCode, analizeDateKey).DayStatus;
                selfDataOrganizerEmployeeWorkData.AddDailyRecord(selfDataOrganizerDayRelatedDataBeforeInterval, dayIndex);
                dayIndex += 1;

                //در صورت عدم تعلق کارمند
                if (rowAnalizeDate < currentEmployeeInfo.EmploymentDate ||
                    (currentEmployeeInfo.LeftWorkDate.HasValue && rowAnalizeDate > currentEmployeeInfo.LeftWorkPersianDate.Value))
                {
                  // Same employment check as the main window: days outside the employment span get
                  // only the not-employed flag.
                  selfDataOrganizerDayRelatedDataBeforeInterval.AddProcessFlag(CalculationProcessFlags.EmployeeIsNotEmployed);
                  continue;
                }

                // Same shift-or-group resolution as in the main window.
                if (currentEmployeeInfo.ShiftAssignmentType != ShiftAssignmentTypeEnumeration.Group)
                {
                  var employeeShiftValue = GetEmployeeShiftValue(rowEmployeeBranchInfo.EmployeeId, analizeDateKey);
                  if (employeeShiftValue.HasValue)
                  {
                    if (Enum.IsDefined(typeof(DayStatusEmployeeWorkProgramEnumeration), (object)employeeShiftValue.Value))
                    {
                      selfDataOrganizerDayRelatedDataBeforeInterval.WorkProgramStatus = (DayStatusEmployeeWorkProgramEnumeration)employeeShiftValue.Value;
                    }
                    else
                    {
                      selfDataOrganizerDayRelatedDataBeforeInterval.WorkProgramStatus = DayStatusEmployeeWorkProgramEnumeration.EmployeeIsAssignedToWork;
                      var foundShift = GetShift(employeeShiftValue.Value, calendarDayType);
                      if (foundShift == null)
                      {
                        selfDataOrganizerDayRelatedDataBeforeInterval.AddProcessError(CalculationProcessErrors.ShiftIsNotDefined);
                      }
                      else
                      {
                        selfDataOrganizerDayRelatedDataBeforeInterval.Shift = foundShift;
                      }
                    }
                  }
                  else
                  {
                    selfDataOrganizerDayRelatedDataBeforeInterval.AddProcessError(CalculationProcessErrors.EmployeeShiftIsNotAssigned);
                  }
                }
                else
                {
                  // Group outcomes were loaded for the lookback range too, since
                  // GatherGroupRelatedData widens its range by the lookback days.
                  var groupDayAssignment = GetGroupDayAssignment(rowEmployeeBranchInfo.EmployeeId, analizeDateKey);
                  if (groupDayAssignment == null)
                  {
                    selfDataOrganizerDayRelatedDataBeforeInterval.AddProcessError(CalculationProcessErrors.ConfigurationIsInvalidForEmployeeGroup);
                  }
                  else
                  {
                    selfDataOrganizerDayRelatedDataBeforeInterval.Group = GetGroupInfo(groupDayAssignment.GroupNumber);
                    if (groupDayAssignment.DayAssignedValue.HasValue)
                    {
                      if (Enum.IsDefined(typeof(DayStatusEmployeeWorkProgramEnumeration), (object)groupDayAssignment.DayAssignedValue.Value))
                      {
                        selfDataOrganizerDayRelatedDataBeforeInterval.WorkProgramStatus = (DayStatusEmployeeWorkProgramEnumeration)groupDayAssignment.DayAssignedValue.Value;
                      }
                      else
                      {
                        selfDataOrganizerDayRelatedDataBeforeInterval.WorkProgramStatus = DayStatusEmployeeWorkProgramEnumeration.EmployeeIsAssignedToWork;
                        var foundShift = GetShift(groupDayAssignment.DayAssignedValue.Value, calendarDayType);
                        if (foundShift == null)
                        {
                          selfDataOrganizerDayRelatedDataBeforeInterval.AddProcessError(CalculationProcessErrors.ShiftIsNotDefined);
                        }
                        else
                        {
                          selfDataOrganizerDayRelatedDataBeforeInterval.Shift = foundShift;
                        }
                      }
                    }
                    else
                    {
                      selfDataOrganizerDayRelatedDataBeforeInterval.AddProcessError(CalculationProcessErrors.ConfigurationIsInvalidForCaptureShift);
                    }
                  }
                }
              }
            }

            //ورود داده های روزانه پس از پردازش
            if (!m_configuration.IsTreeProcess && m_configuration.TreeViewLookaheadNumberOfDays > 0)
            {
              // Lookahead days are numbered from 0 within their own range.
              dayIndex = 0;
              for (var rowAnalizeDate = lookaheadStartDate; rowAnalizeDate <= lookaheadEndDate; rowAnalizeDate = rowAnalizeDate.AddDays(1))
              {
                var processPeriod = selfDataOrganizerEmployeeWorkData.ProcessPeriod;
                // Lookahead days use the holiday bounds of the process period, like the main
                // window.
                var calendarDayType = SelfDayTypeResolver.GetDayType(processPeriod.StartDate, processPeriod.EndDate, rowAnalizeDate, processPeriod.FirstHolidayDate, processPeriod.LastHolidayDate);
                var analizeDateKey = rowAnalizeDate.ToShortDateInt();

                var selfDataOrganizerDayRelatedDataAfterInterval = new SelfDataOrganizerDayRelatedDataAfterInterval();
                selfDataOrganizerDayRelatedDataAfterInterval.ProcessDate = rowAnalizeDate;
                selfDataOrganizerDayRelatedDataAfterInterval.CalendarDayType = calendarDayType;
                selfDataOrganizerDayRelatedDataAfterInterval.CalendarDayStatus = GetCalendarInfo(rowEmployeeBranchInfo.BranchCode, analizeDateKey).DayStatus;
                // GatherDataFileRelatedData extends its end date by the lookahead days, so these
                // days have their records loaded.
                selfDataOrganizerDayRelatedDataAfterInterval.DataFileInfos = GetDataFileInfos(rowEmployeeBranchInfo.EmployeeId, analizeDateKey);
                selfDataOrganizerEmployeeWorkData.AddDailyRecord(selfDataOrganizerDayRelatedDataAfterInterval, dayIndex);
                dayIndex += 1;

                //در صورت عدم تعلق کارمند
                if (rowAnalizeDate < currentEmployeeInfo.EmploymentDate ||
                    (currentEmployeeInfo.LeftWorkDate.HasValue && rowAnalizeDate > currentEmployeeInfo.LeftWorkPersianDate.Value))
                {
                  // Same employment check: days outside the employment span get only the
                  // not-employed flag.
                  selfDataOrganizerDayRelatedDataAfterInterval.AddProcessFlag(CalculationProcessFlags.EmployeeIsNotEmployed);
                  continue;
                }

                // Same shift-or-group resolution as the main window.
                if (currentEmployeeInfo.ShiftAssignmentType != ShiftAssignmentTypeEnumeration.Group)
                {
                  var employeeShiftValue = GetEmployeeShiftValue(rowEmployeeBranchInfo.EmployeeId, analizeDateKey);
                  if (employeeShiftValue.HasValue)
                  {
                    if (Enum.IsDefined(typeof(DayStatusEmployeeWorkProgramEnumeration), (object)employeeShiftValue.Value))
                    {
                      selfDataOrganizerDayRelatedDataAfterInterval.WorkProgramStatus = (DayStatusEmployeeWorkProgramEnumeration)employeeShiftValue.Value;
                    }
                    else
                    {
                      selfDataOrganizerDayRelatedDataAfterInterval.WorkProgramStatus = DayStatusEmployeeWorkProgramEnumeration.EmployeeIsAssignedToWork;
                      var foundShift = GetShift(employeeShiftValue.Value, calendarDayType);
                      if (foundShift == null)
                      {
                        selfDataOrganizerDayRelatedDataAfterInterval.AddProcessError(CalculationProcessErrors.ShiftIsNotDefined);
                      }
                      else
                      {
                        selfDataOrganizerDayRelatedDataAfterInterval.Shift = foundShift;
                      }
                    }
                  }
                  else
                  {
                    selfDataOrganizerDayRelatedDataAfterInterval.AddProcessError(CalculationProcessErrors.EmployeeShiftIsNotAssigned);
                  }
                }
                else
                {
                  // Null means no group assignment had started by this lookahead day.
                  var groupDayAssignment = GetGroupDayAssignment(rowEmployeeBranchInfo.EmployeeId, analizeDateKey);
                  if (groupDayAssignment == null)
                  {
                    selfDataOrganizerDayRelatedDataAfterInterval.AddProcessError(CalculationProcessErrors.ConfigurationIsInvalidForEmployeeGroup);
                  }
                  else if (groupDayAssignment.DayAssignedValue.HasValue)
                  {
                    if (Enum.IsDefined(typeof(DayStatusEmployeeWorkProgramEnumeration), (object)groupDayAssignment.DayAssignedValue.Value))
                    {
                      selfDataOrganizerDayRelatedDataAfterInterval.WorkProgramStatus = (DayStatusEmployeeWorkProgramEnumeration)groupDayAssignment.DayAssignedValue.Value;
                    }
                    else
                    {
                      selfDataOrganizerDayRelatedDataAfterInterval.WorkProgramStatus = DayStatusEmployeeWorkProgramEnumeration.EmployeeIsAssignedToWork;
                      var foundShift = GetShift(groupDayAssignment.DayAssignedValue.Value, calendarDayType);
                      if (foundShift == null)
                      {
                        selfDataOrganizerDayRelatedDataAfterInterval.AddProcessError(CalculationProcessErrors.ShiftIsNotDefined);
                      }
                      else
                      {
                        selfDataOrganizerDayRelatedDataAfterInterval.Shift = foundShift;
                      }
                    }
                  }
                  else
                  {
                    selfDataOrganizerDayRelatedDataAfterInterval.AddProcessError(CalculationProcessErrors.ConfigurationIsInvalidForCaptureShift);
                  }
                }
              }
            }

            // The finished record follows the inactive employees' records in the result.
            foundEmpWorkData.Add(selfDataOrganizerEmployeeWorkData);
          }

          // Replaces any earlier run's result.
          m_employeeWorkData = foundEmpWorkData.ToArray();
        }
      }
      finally
      {
        // Runs on success and on failure, so the next call starts from empty lookups;
        // m_employeeWorkData is not touched here.
        ClearCollections();
      }
    }

    /// <summary>
    /// Empties the per-run lookups, including the inactive-employee list, so a later run does not
    /// see data from an earlier one.
    /// </summary>
    private void ClearCollections()
    {
      m_employeeBranchInfoOfEmployeeWorkData.Clear();
      m_branchInfo.Clear();
      m_employeeBranchInfoOfEmployeeWorkDataWithDualGroup.Clear();
      m_employeeBranchInfoOfEmployeeWorkDataWithSingleGroup.Clear();
      m_employeeInfo.Clear();
      m_employeeSelfRelatedInfo.Clear();
      m_branchCodesWithStopEmpGroupMonBackDate.Clear();
      m_paramFileMonthlyInfo.Clear();
      m_branchConfigCaches.Clear();
      m_morMamInfo.Clear();
      m_repoBranchCalendarInfo.Clear();
      m_repoEmployeeShiftInfo.Clear();
      m_dataFileInfo.Clear();
      m_dataInfoPerMor.Clear();
      m_regularShifts.Clear();
      m_weekEndHolidayShifts.Clear();
      m_holidayShifts.Clear();
      m_exceptionalShifts.Clear();
      m_allShiftNumbersInInterval.Clear();
      m_repoBranchAssignedGroupInfo.Clear();
      m_dateInfo.Clear();
      m_employeeCodes.Clear();
    }

    #endregion

    #region "Dates"

    /// <summary>
    /// تجمیع اطلاعات تاریخ های پردازش هر شعبه
    /// </summary>
    private void GatherDateRelatedData()
    {
      // One date info per branch: process dates are the run's minimum and maximum, the cut-off
      // start comes from the minimum date, and the cut-off end and salary period date come from
      // the maximum date, each through the branch's CutOffDayTime.
      foreach (var branchCode in m_branchCodesWithStopEmpGroupMonBackDate)
      {
        // First throws InvalidOperationException when the branch has no config cache entry.
        var branchConfigCache = m_branchConfigCaches.First(pBranchConfig => pBranchConfig.BranchCode == branchCode);
        var selfDataOrganizerDateInfo = new SelfDataOrganizerDateInfo();
        selfDataOrganizerDateInfo.ProcessStartDate = m_minimumDate;
        selfDataOrganizerDateInfo.ProcessEndDate = m_maximumDate;
        selfDataOrganizerDateInfo.CutOffEndDate = SelfDateCalculator.GetCutOffDate(branchConfigCache.CutOffDayTime, m_maximumDate);
        selfDataOrganizerDateInfo.SalaryPeriodDate = SelfDateCalculator.GetPeriodDate(branchConfigCache.CutOffDayTime, m_maximumDate);
        selfDataOrganizerDateInfo.CutOffStartDate = SelfDateCalculator.GetCutOffDate(branchConfigCache.CutOffDayTime, m_minimumDate);
        // Add throws if the same branch code appears twice in the list.
        m_dateInfo.Add(branchCode, selfDataOrganizerDateInfo);
      }
    }

    /// <summary>
    /// دریافت داده های تاریخ شعبه براساس کد شعبه
    /// </summary>
    /// <param name="branchCode">شماره شعبه</param>
    /// <returns>حاصل در قالب استاندارد داده تاریخ شعبه</returns>
    private SelfDataOrganizerDateInfo GetSelfDateInfoByBranchCode(int branchCode)
    {
      // Returns the shared branch entry itself; use GetSelfDateInfoCopyByBranchCode when a
      // separate object is needed.
      return m_dateInfo[branchCode];
    }

    /// <summary>
    /// دریافت رونوشت داده های تاریخ شعبه براساس کد شعبه
    /// </summary>
    /// <param name="branchCode">شماره شعبه</param>
    /// <returns>حاصل در قالب استاندارد داده تاریخ شعبه</returns>
    private SelfDataOrganizerDateInfo GetSelfDateInfoCopyByBranchCode(int branchCode)
    {
      // Indexer read: throws if GatherDateRelatedData did not load this branch.
      var currentBranchDateInfo = m_dateInfo[branchCode];
      // Copies all five dates into a new object so the caller can own it.
      var retSelfDateInfo = new SelfDataOrganizerDateInfo();
      retSelfDateInfo.ProcessStartDate = currentBranchDateInfo.ProcessStartDate;
      retSelfDateInfo.ProcessEndDate = currentBranchDateInfo.ProcessEndDate;
      retSelfDateInfo.CutOffEndDate = currentBranchDateInfo.CutOffEndDate;
      retSelfDateInfo.SalaryPeriodDate = currentBranchDateInfo.SalaryPeriodDate;
      retSelfDateInfo.CutOffStartDate = currentBranchDateInfo.CutOffStartDate;
      return retSelfDateInfo;
    }

    #endregion

    #region "Employees"

    /// <summary>
    /// Loads employee details per branch, sorts out inactive employees and splits the active ones
    /// by shift assignment type.
    /// </summary>
    private void GatherEmployeeRelatedData(Dalnoro.Business.Self.ZaltaVelEntityComponent.ZaltaVelSelfEmployeeComponent zaltaVelEmployeeComponent)
    {
      foreach (var branchCode in m_branchCodesWithStopEmpGroupMonBackDate)
      {
        // The branch's employees come from m_branchInfo, which is keyed by employee code, so each
        // employee belongs to exactly one branch.
        var branchEmployeeCodes = m_branchInfo.Where(pEmployeeBranch => pEmployeeBranch.Value.BranchCode == branchCode).Select(pEmployeeBranch => pEmployeeBranch.Value.EmployeeId).ToList();
        var employeeInfos = zaltaVelEmployeeComponent.GetOrganizerEmployeeInfos(branchEmployeeCodes);

        if (m_configuration.IsEmployeeSelfRelatedParticipation)
        {
          // Add throws if the component returns two self-related records for one employee.
          foreach (var selfRelatedInfo in zaltaVelEmployeeComponent.GetSelfRelatedInfos(branchEmployeeCodes))
          {
            m_employeeSelfRelatedInfo.Add(selfRelatedInfo.EmployeeId, selfRelatedInfo);
          }
        }

        //کارمندانی که قابل پردازش نیستند
        foreach (var employeeInfo in employeeInfos)
        {
          // First pass: inactive employees only go to the inactive-code list.
          if (employeeInfo.EmployeeStatus == (int)EmployeeStatusEnumeration.Inactive)
          {
            m_employeeCodes.Add(employeeInfo.EmployeeId);
          }
        }

        // Second pass: any status other than Inactive counts as active and is loaded for
        // processing.
        foreach (var employeeInfo in employeeInfos)
        {
          if (employeeInfo.EmployeeStatus != (int)EmployeeStatusEnumeration.Inactive)
          {
            m_employeeInfo.Add(employeeInfo.EmployeeId, employeeInfo);
            // Reads this employee's branch entry from m_branchInfo by employee code.
            var employeeBranchInfo = m_branchInfo[employeeInfo.EmployeeId];
            m_employeeBranchInfoOfEmployeeWorkData.Add(employeeBranchInfo);
            // Group assignment goes to the group list; every other assignment type goes to the
            // non-group list.
            if (employeeInfo.ShiftAssignmentType == ShiftAssignmentTypeEnumeration.Group)
            {
              m_employeeBranchInfoOfEmployeeWorkDataWithDualGroup.Add(employeeBranchInfo);
            }
            else
            {
              m_employeeBranchInfoOfEmployeeWorkDataWithSingleGroup.Add(employeeBranchInfo);
            }
          }
        }
      }
    }

    /// <summary>
    /// دریافت اطلاعات مربوط به کارمند براساس کد کارمند
    /// </summary>
    /// <param name="employeeCode">کد کارمند</param>
    /// <returns>حاصل در قالب استاندارد کارمند</returns>
    private SelfDataOrganizerEmployeeInfo GetSelfEmployeeInfoByEmployeeCode(int employeeCode)
    {
      // Indexer read: throws for an employee that is inactive or not loaded.
      return m_employeeInfo[employeeCode];
    }

    /// <summary>
    /// دریافت اطلاعات خودمشغولی مربوط به کارمند براساس کد کارمند
    /// </summary>
    /// <param name="employeeCode">کد کارمند</param>
    /// <returns>حاصل در قالب استاندارد خودمشغولی کارمند</returns>
    private SelfDataOrganizerEmployeeSelfRelatedInfo GetSelfEmployeeSelfRelatedInfoByEmployeeCode(int employeeCode)
    {
      // Null when self-related participation is off, so callers get null rather than an exception.
      if (!m_configuration.IsEmployeeSelfRelatedParticipation) return null;
      return m_employeeSelfRelatedInfo[employeeCode];
    }

    #endregion

    #region "Param files"

    /// <summary>
    /// Loads one monthly and one yearly parameter record per branch; a missing one aborts the run.
    /// </summary>
    private void GatherParamFileRelatedData(Dalnoro.Business.Self.ZaltaVelEntityComponent.ZaltaVelSelfParamFileComponent zaltaVelParamFileComponent)
    {
      foreach (var branchCode in m_branchCodesWithStopEmpGroupMonBackDate)
      {
        var currentBranchDateInfo = GetSelfDateInfoByBranchCode(branchCode);
        // The salary period date, derived from the maximum date, selects the year and month to
        // load.
        var salaryPeriodDate = currentBranchDateInfo.SalaryPeriodDate;

        var paramFileMonthly = zaltaVelParamFileComponent.GetParamFileMonthly(branchCode, salaryPeriodDate.Year, salaryPeriodDate.Month);
        if (paramFileMonthly == null)
        {
          // The message names the branch, year and month that had no monthly record.
          throw new BusinessLogicException(OperationResultStatus.ParamFileMonthlyNotFound,
              string.Format(BusinessMessages.RequiredRecordNotFound, string.Format("BranchCode = {0}, Year = {1}, Month = {2}", branchCode, salaryPeriodDate.Year, salaryPeriodDate.Month)));
        }

        m_paramFileMonthlyInfo.Add(paramFileMonthly);

        var paramFileYearly = zaltaVelParamFileComponent.GetParamFileYearly(branchCode, salaryPeriodDate.Year);
        if (paramFileYearly == null)
        {
          // The message names the branch and year that had no yearly record.
          throw new BusinessLogicException(OperationResultStatus.ParamFileYearlyNotFound,
              string.Format(BusinessMessages.RequiredRecordNotFound, string.Format("BranchCode = {0}, Year = {1}", branchCode, salaryPeriodDate.Year)));
        }

        m_paramFileYearlyInfo.Add(paramFileYearly);
      }
    }

    #endregion

    #region "Groups"

    private void GatherGroupRelatedData(Dalnoro.Business.Self.EntityComponent.SelfGroupComponent groupComponent, Dalnoro.Business.Self.ZaltaVelEntityComponent.ZaltaVelSelfEmployeeComponent zaltaVelEmployeeComponent)
    {
      // Nothing to load when no active employee is assigned by group.
      if (CollectionHelper.IsCollectionNullOrEmpty(m_employeeBranchInfoOfEmployeeWorkDataWithDualGroup)) return;

      GrpShiftStandardFormat foundGroupShift;
      foreach (var branchCode in m_employeeBranchInfoOfEmployeeWorkDataWithDualGroup.Select(pEmployeeBranch => pEmployeeBranch.BranchCode).Distinct().ToList())
      {
        var branchEmployeeCodes = m_employeeBranchInfoOfEmployeeWorkDataWithDualGroup.Where(pEmployeeBranch => pEmployeeBranch.BranchCode == branchCode).Select(pEmployeeBranch => pEmployeeBranch.EmployeeId).ToList();
        var currentBranchDateInfo = GetSelfDateInfoByBranchCode(branchCode);
        PersianDateTime startDate, endDate;
        if (m_configuration.IsTreeProcess)
        {
          startDate = currentBranchDateInfo.ProcessStartDate;
          endDate = currentBranchDateInfo.ProcessEndDate;
        }
        else
        {
          // Outside tree process the range spans the lookback days before the cut-off start
          // through the lookahead days after the process end, covering all three daily loops.
          startDate = currentBranchDateInfo.CutOffStartDate.AddDays(m_configuration.TreeViewLookbackNumberOfDays * -1);
          endDate = currentBranchDateInfo.ProcessEndDate.AddDays(m_configuration.TreeViewLookaheadNumberOfDays);
        }

        // Group assignment rows of this branch's group employees within the range.
        var employeeGroups = zaltaVelEmployeeComponent.GetEmployeeGroupsInInterval(branchEmployeeCodes, startDate.ToShortDateInt(), endDate.ToShortDateInt());
        var groupNumbers = employeeGroups.Select(pEmployeeGroup => pEmployeeGroup.GroupNumber).Distinct().ToList();
        // Group details for every group number found in the assignment rows.
        foreach (var group in groupComponent.GetOrganizerGroups(groupNumbers))
        {
          // A group number already present, for example when two branches share a group within
          // one run, is overwritten with the same group.
          m_groupsInfo[group.GroupNumber] = group;
        }

        // Group shift rows within the range; the Add below throws if two rows share a group and a
        // date.
        var groupShifts = groupComponent.GetShiftStandardFormatsByPeriod(groupNumbers, startDate, endDate);
        var groupShiftInfo = new Dictionary<string, GrpShiftStandardFormat>();
        foreach (var groupShift in groupShifts)
        {
          groupShiftInfo.Add(string.Format(GroupUnitTimeInfoKey, groupShift.GroupNumber, groupShift.ProcessDate.ToShortDateInt()), groupShift);
        }

        // Collected so GatherShiftDefinitions loads these shift numbers.
        m_allShiftNumbersInInterval.AddRange(groupShifts.Select(pGroupShift => pGroupShift.ShiftNumber).Distinct().ToList());

        foreach (var employeeCode in branchEmployeeCodes)
        {
          // Newest start first, so FirstOrDefault below picks the latest assignment started on or
          // before the day. Example: group 3 starting on day A and group 5 on a later day B give
          // null before A, group 3 from A up to the day before B, and group 5 from B on.
          var currentEmployeeGroups = employeeGroups.Where(pEmployeeGroup => pEmployeeGroup.EmployeeId == employeeCode).OrderByDescending(pEmployeeGroup => pEmployeeGroup.StartDate).ToList();
          for (var rowAnalizeDate = startDate; rowAnalizeDate <= endDate; rowAnalizeDate = rowAnalizeDate.AddDays(1))
          {
            var analizeDateKey = rowAnalizeDate.ToShortDateInt();
            var assignmentKey = string.Format(GroupTimeInfoKey, employeeCode, analizeDateKey);
            // StartDate is compared directly with the short date int key.
            var currentEmployeeGroup = currentEmployeeGroups.FirstOrDefault(pEmployeeGroup => pEmployeeGroup.StartDate <= analizeDateKey);
            if (currentEmployeeGroup == null)
            {
              // A null is stored on purpose, so GetGroupDayAssignment finds the key and returns
              // null instead of throwing.
              m_repoBranchAssignedGroupInfo[assignmentKey] = null;
            }
            else
            {
              var groupDayAssignment = new GroupDayAssignment();
              groupDayAssignment.GroupNumber = currentEmployeeGroup.GroupNumber;
              // TryGetValue sets foundGroupShift to null when the group has no shift row that day,
              // so DayAssignedValue stays null.
              groupShiftInfo.TryGetValue(string.Format(GroupUnitTimeInfoKey, currentEmployeeGroup.GroupNumber, analizeDateKey), out foundGroupShift);
              if (foundGroupShift != null)
              {
                groupDayAssignment.DayAssignedValue = foundGroupShift.ShiftNumber;
              }

              m_repoBranchAssignedGroupInfo[assignmentKey] = groupDayAssignment;
            }
          }
        }
      }
    }

    /// <summary>
    /// دریافت تعلق گروه به کارمند در تاریخ مورد نظر
    /// </summary>
    /// <param name="employeeCode">کد کارمند</param>
    /// <param name="analizeDate">تاریخ تحلیل</param>
    private GroupDayAssignment GetGroupDayAssignment(int employeeCode, int analizeDate)
    {
      // Indexer read: throws for an employee or day not walked in GatherGroupRelatedData, returns
      // null for days with no group.
      return m_repoBranchAssignedGroupInfo[string.Format(GroupTimeInfoKey, employeeCode, analizeDate)];
    }

    private SelfDataOrganizerGroup GetGroupInfo(short groupNumber)
    {
      // Indexer read: throws for a group number not returned by GetOrganizerGroups.
      return m_groupsInfo[groupNumber];
    }

    #endregion

    #region "Calendar"

    private void GatherBranchCalendarData(Dalnoro.Business.Dalnoro.EntityComponents.CalendarComponent calendarComponent)
    {
      // Without the branch calendar nothing is loaded; GetCalendarInfo builds rows on the fly
      // instead.
      if (!m_configuration.UseBranchCalendar) return;

      foreach (var branchCode in m_branchCodesWithStopEmpGroupMonBackDate)
      {
        var currentBranchDateInfo = GetSelfDateInfoByBranchCode(branchCode);
        PersianDateTime startDate, endDate;
        if (m_configuration.IsTreeProcess)
        {
          startDate = currentBranchDateInfo.ProcessStartDate;
          endDate = currentBranchDateInfo.ProcessEndDate;
        }
        else
        {
          startDate = currentBranchDateInfo.CutOffStartDate.AddDays(m_configuration.TreeViewLookbackNumberOfDays * -1);
          endDate = currentBranchDateInfo.ProcessEndDate.AddDays(m_configuration.TreeViewLookaheadNumberOfDays);
        }

        // Rows for the range are fetched once per branch and then filtered by branch and date
        // below.
        var calendars = calendarComponent.GetCalendarStandardFormats(startDate, endDate);
        var currentDate = startDate;
        while (currentDate <= endDate)
        {
          // A linear search for each day, so the cost grows with days times rows.
          var foundCalendar = calendars.FirstOrDefault(pCalendar => pCalendar.BranchCode == branchCode && pCalendar.ProcessDate == currentDate);
          if (foundCalendar == null)
          {
            // A day without a calendar row for this branch aborts the run, naming the branch and
            // date.
            throw new BusinessLogicException(OperationResultStatus.RelatedCalendarRecordNotFoundInCache,
                string.Format(BusinessMessages.RequiredRecordNotFound, string.Format("BranchCode = {0}, Date = {1}", branchCode, currentDate.ToShortDateInt())));
          }

          // Add throws if a branch code repeats in the list.
          m_repoBranchCalendarInfo.Add(string.Format(BranchCalendarInfoKey, branchCode, currentDate.ToShortDateInt()), foundCalendar);
          currentDate = currentDate.AddDays(1);
        }
      }
    }

    /// <summary>
    /// دریافت اطلاعات مربوط به تقویم شعبه
    /// </summary>
    /// <param name="branchCode">شماره شعبه</param>
    /// <param name="processDate">تاریخ پردازش</param>
    /// <returns>حاصل در قالب استاندارد تقویم</returns>
    private CalendarStandardFormat GetCalendarInfo(int branchCode, int processDate)
    {
      // With the branch calendar on, the indexer throws for a branch or day not loaded in
      // GatherBranchCalendarData.
      if (m_configuration.UseBranchCalendar)
      {
        return m_repoBranchCalendarInfo[string.Format(BranchCalendarInfoKey, branchCode, processDate)];
      }

      // Otherwise a row is built from the short date int, with WorkDay status for every day.
      var processPersianDate = PersianDateTime.Parse(processDate);
      var retCalendarInfo = new CalendarStandardFormat();
      retCalendarInfo.BranchCode = branchCode;
      retCalendarInfo.GregorianDate = (DateTime)processPersianDate;
      retCalendarInfo.ProcessDate = processPersianDate;
      retCalendarInfo.DayStatus = DayStatusCalenEnumeration.WorkDay;
      return retCalendarInfo;
    }

    #endregion

    #region "Employee shifts"

    private void GatherShiftRelatedData(Dalnoro.Business.Self.ZaltaVelEntityComponent.ZaltaVelSelfEmployeeComponent zaltaVelEmployeeComponent)
    {
      // Nothing to load when no active employee uses non-group shift assignment.
      if (CollectionHelper.IsCollectionNullOrEmpty(m_employeeBranchInfoOfEmployeeWorkDataWithSingleGroup)) return;

      foreach (var branchCode in m_employeeBranchInfoOfEmployeeWorkDataWithSingleGroup.Select(pEmployeeBranch => pEmployeeBranch.BranchCode).Distinct().ToList())
      {
        var currentBranchDateInfo = GetSelfDateInfoByBranchCode(branchCode);
        PersianDateTime startDate, endDate;
        if (m_configuration.IsTreeProcess)
        {
          startDate = currentBranchDateInfo.ProcessStartDate;
          endDate = currentBranchDateInfo.ProcessEndDate;
        }
        else
        {
          // The same widened range as the group step, covering lookback and lookahead days.
          startDate = currentBranchDateInfo.CutOffStartDate.AddDays(m_configuration.TreeViewLookbackNumberOfDays * -1);
          endDate = currentBranchDateInfo.ProcessEndDate.AddDays(m_configuration.TreeViewLookaheadNumberOfDays);
        }

        var branchEmployeeCodes = m_employeeBranchInfoOfEmployeeWorkDataWithSingleGroup.Where(pEmployeeBranch => pEmployeeBranch.BranchCode == branchCode).Select(pEmployeeBranch => pEmployeeBranch.EmployeeId).ToList();
        var employeeShifts = zaltaVelEmployeeComponent.GetEmpShiftsInPersianInterval(branchEmployeeCodes, startDate, endDate);
        // Collected so GatherShiftDefinitions loads these shift numbers.
        m_allShiftNumbersInInterval.AddRange(employeeShifts.Select(pEmployeeShift => pEmployeeShift.ShiftNumber).Distinct().ToList());
        foreach (var employeeShift in employeeShifts)
        {
          // Add throws on two shift rows for the same employee and date; the stored value may
          // itself be null.
          m_repoEmployeeShiftInfo.Add(string.Format(EmpShiftTimeInfoKey, employeeShift.EmployeeId, employeeShift.ProcessDate.ToShortDateInt()), employeeShift.ShiftNumber);
        }
      }
    }

    private short? GetEmployeeShiftValue(int employeeCode, int analizeDate)
    {
      short? foundShiftValue;
      // TryGetValue yields null when no row exists, so a missing row and a null value both lead to
      // EmployeeShiftIsNotAssigned.
      m_repoEmployeeShiftInfo.TryGetValue(string.Format(EmpShiftTimeInfoKey, employeeCode, analizeDate), out foundShiftValue);
      return foundShiftValue;
    }

    #endregion

    #region "MorMam"

    private void GatherMorMamRelatedData(Dalnoro.Business.Self.ZaltaVelEntityComponent.ZaltaVelSelfMorMamComponent zaltaVelMorMamComponent)
    {
      // Nothing to load when MorMam participation is off or there are no active employees.
      if (!m_configuration.IsMorMamParticipation || CollectionHelper.IsCollectionNullOrEmpty(m_employeeBranchInfoOfEmployeeWorkData)) return;

      var employeeCodes = m_employeeBranchInfoOfEmployeeWorkData.Select(pEmployeeBranch => pEmployeeBranch.EmployeeId).ToList();
      // Loaded over the run's minimum and maximum dates, not the branch ranges; walked days
      // outside that window find no entry and get null.
      foreach (var rowMorMam in zaltaVelMorMamComponent.GetMorMamInfos(employeeCodes, m_minimumDate, m_maximumDate, null).ToList())
      {
        var morMamInfo = new SelfDataOrganizerMorMamInfo();
        morMamInfo.EmployeeId = rowMorMam.EmployeeId;
        morMamInfo.StartDate = rowMorMam.StartDate;
        morMamInfo.EndDate = rowMorMam.EndDate;
        morMamInfo.MorMamType = rowMorMam.MorMamType;

        var startDate = morMamInfo.StartDate;
        // Clips the start to the window. Example: a MorMam on days 5 to 20 with a window of days
        // 10 to 15 is stored under days 10 through 15 only.
        if (morMamInfo.StartDate < m_minimumDate)
        {
          startDate = m_minimumDate;
        }

        // The loop stops at the MorMam's end or the window's end, whichever comes first.
        for (var rowAnalizeDate = startDate; rowAnalizeDate <= morMamInfo.EndDate && rowAnalizeDate <= m_maximumDate; rowAnalizeDate = rowAnalizeDate.AddDays(1))
        {
          // Add throws if two MorMam rows cover the same employee on the same day.
          m_morMamInfo.Add(string.Format(MorMamInfoKey, morMamInfo.EmployeeId, rowAnalizeDate.ToShortDateInt()), morMamInfo);
        }
      }
    }

    /// <summary>
    /// دریافت اطلاعات مورمام کارمند در تاریخ مورد نظر
    /// </summary>
    /// <param name="employeeCode">کد کارمند</param>
    /// <param name="analizeDate">تاریخ تحلیل</param>
    private SelfDataOrganizerMorMamInfo GetMorMamInfo(int employeeCode, int analizeDate)
    {
      // Null when MorMam participation is off, without touching the map.
      if (!m_configuration.IsMorMamParticipation) return null;
      SelfDataOrganizerMorMamInfo foundMorMamInfo;
      // TryGetValue leaves null for days with no MorMam.
      m_morMamInfo.TryGetValue(string.Format(MorMamInfoKey, employeeCode, analizeDate), out foundMorMamInfo);
      return foundMorMamInfo;
    }

    #endregion

    #region "Data file"

    private void GatherDataFileRelatedData(Dalnoro.Business.Self.ZaltaVelEntityComponent.ZaltaVelSelfDataFileComponent zaltaVelDataFileComponent)
    {
      // Nothing to load when data-file participation is off.
      if (!m_configuration.IsDataFileParticipation) return;

      foreach (var branchCode in m_branchCodesWithStopEmpGroupMonBackDate)
      {
        var currentBranchDateInfo = GetSelfDateInfoByBranchCode(branchCode);
        PersianDateTime startDate, endDate;
        if (m_configuration.IsTreeProcess)
        {
          startDate = currentBranchDateInfo.ProcessStartDate;
          endDate = currentBranchDateInfo.ProcessEndDate;
        }
        else
        {
          // No lookback days here, since lookback records get no data files; the end is widened by
          // the lookahead days.
          startDate = currentBranchDateInfo.CutOffStartDate;
          endDate = currentBranchDateInfo.ProcessEndDate.AddDays(m_configuration.TreeViewLookaheadNumberOfDays);
        }

        var branchEmployeeCodes = m_employeeBranchInfoOfEmployeeWorkData.Where(pEmployeeBranch => pEmployeeBranch.BranchCode == branchCode).Select(pEmployeeBranch => pEmployeeBranch.EmployeeId).ToList();
        // Branches with no active employees are skipped without a query.
        if (CollectionHelper.IsCollectionNullOrEmpty(branchEmployeeCodes)) continue;

        foreach (var dataFileInfo in zaltaVelDataFileComponent.QueryDataFileInfos(branchEmployeeCodes, startDate, endDate))
        {
          var dataFileKey = string.Format(DataFileInfoKey, dataFileInfo.EmployeeId, dataFileInfo.ProcessDate, dataFileInfo.RecordNumber);
          var employeeDayKey = string.Format(DataFileDayKey, dataFileInfo.EmployeeId, dataFileInfo.ProcessDate);
          // The same record seen twice is stored once, and its key is listed once in the day's
          // key list below.
          if (!m_dataFileInfo.ContainsKey(dataFileKey))
          {
            // Each distinct record key is stored once, whatever number of times it is returned.
            m_dataFileInfo.Add(dataFileKey, dataFileInfo);
          }

          if (m_dataInfoPerMor.ContainsKey(employeeDayKey))
          {
            if (!m_dataInfoPerMor[employeeDayKey].Contains(dataFileKey))
            {
              m_dataInfoPerMor[employeeDayKey].Add(dataFileKey);
            }
          }
          else
          {
            // The first record of an employee day starts its key list.
            var dataFileKeys = new List<string>();
            dataFileKeys.Add(dataFileKey);
            m_dataInfoPerMor.Add(employeeDayKey, dataFileKeys);
          }
        }
      }
    }

    /// <summary>
    /// دریافت پرونده های داده کارمند در تاریخ مورد نظر
    /// </summary>
    /// <param name="employeeCode">کد کارمند</param>
    /// <param name="analizeDate">تاریخ تحلیل</param>
    private SelfDataOrganizerDataFileInfo[] GetDataFileInfos(int employeeCode, int analizeDate)
    {
      // Null when data-file participation is off; an empty array when the day has no records.
      if (!m_configuration.IsDataFileParticipation) return null;
      var employeeDayKey = string.Format(DataFileDayKey, employeeCode, analizeDate);
      List<string> foundDataInfo;
      m_dataInfoPerMor.TryGetValue(employeeDayKey, out foundDataInfo);
      var retDataInfo = new List<SelfDataOrganizerDataFileInfo>();
      if (CollectionHelper.IsCollectionNotNullOrEmpty(foundDataInfo))
      {
        foreach (var rowDataInfo in foundDataInfo)
        {
          // Every key in a day's list was stored in m_dataFileInfo in the same step, so the
          // indexer finds it.
          retDataInfo.Add(m_dataFileInfo[rowDataInfo]);
        }
      }

      // Records come back sorted by OrderNumber, not in the order they were loaded.
      return retDataInfo.OrderBy(pDataInfo => pDataInfo.OrderNumber).ToArray();
    }

    #endregion

    #region "Shifts"

    private void GatherShiftDefinitions(Dalnoro.Business.Self.ZaltaVelEntityComponent.ZaltaVelSelfShiftComponent zaltaVelShiftComponent)
    {
      // Removes repeats gathered from several branches and both shift sources.
      var shiftNumbers = m_allShiftNumbersInInterval.Distinct().ToList();
      // Builds one definition set per day type; each Add throws if a set returns the same shift
      // number twice.
      foreach (var shift in zaltaVelShiftComponent.BuildOrganizerShifts(shiftNumbers, DayTypeEnumeration.WorkDay))
      {
        m_regularShifts.Add(shift.ShiftNumber, shift);
      }

      foreach (var shift in zaltaVelShiftComponent.BuildOrganizerShifts(shiftNumbers, DayTypeEnumeration.WeekEnd))
      {
        m_weekEndHolidayShifts.Add(shift.ShiftNumber, shift);
      }

      foreach (var shift in zaltaVelShiftComponent.BuildOrganizerShifts(shiftNumbers, DayTypeEnumeration.Holiday))
      {
        m_holidayShifts.Add(shift.ShiftNumber, shift);
      }

      foreach (var shift in zaltaVelShiftComponent.BuildOrganizerShifts(shiftNumbers, DayTypeEnumeration.OffDay))
      {
        m_exceptionalShifts.Add(shift.ShiftNumber, shift);
      }
    }

    /// <summary>
    /// دریافت شیفت براساس شماره شیفت و نوع روز
    /// </summary>
    private SelfDataOrganizerShift GetShift(short shiftNumber, DayTypeEnumeration dayType)
    {
      // Stays null when the shift is missing from the chosen map.
      SelfDataOrganizerShift foundShift = null;
      switch (dayType)
      {
        case DayTypeEnumeration.WorkDay:
          m_regularShifts.TryGetValue(shiftNumber, out foundShift);
          return foundShift;
        case DayTypeEnumeration.WeekEnd:
          m_weekEndHolidayShifts.TryGetValue(shiftNumber, out foundShift);
          return foundShift;
        case DayTypeEnumeration.Holiday:
          m_holidayShifts.TryGetValue(shiftNumber, out foundShift);
          return foundShift;
        case DayTypeEnumeration.OffDay:
          m_exceptionalShifts.TryGetValue(shiftNumber, out foundShift);
          return foundShift;
        // Day types other than the four handled return null, which callers record as
        // ShiftIsNotDefined.
        default:
          return foundShift;
      }
    }

    #endregion

    #region "Dispose"

    /// <summary>
    /// Clears the result and the lookups; the entity contexts passed in are left open.
    /// </summary>
    public void Dispose()
    {
      ReleaseResources(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only the dispose path does any work.
    /// </summary>
    protected void ReleaseResources(bool isDispose)
    {
      if (!isDispose) return;
      ReleaseAllCache();
      m_employeeWorkData = EmptySet<SelfDataOrganizerEmployeeWorkData>.ValueAscending;
    }

    #endregion

    /// <summary>
    /// One employee's group outcome for one day, built in GatherGroupRelatedData.
    /// </summary>
    private sealed class GroupDayAssignment
    {
      /// <summary>
      /// Group active on that day: the latest assignment that started on or before it.
      /// </summary>
      public short GroupNumber { get; set; }

      /// <summary>
      /// The group's shift value for that day, or null when the group has no shift row, which leads
      /// to ConfigurationIsInvalidForCaptureShift.
      /// </summary>
      public short? DayAssignedValue { get; set; }
    }
  }
}
