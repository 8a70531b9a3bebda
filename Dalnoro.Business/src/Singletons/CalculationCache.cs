/*
 * Builds an array of employee work data for a list of employee ids over a date range, keeping the
 * whole run's state in instance fields. GetEmployeeWorkData holds syncLock for the full run: it
 * may throw when QuillGrid returns true for the two dates, then stores the ids, dates and handwork
 * ids in fields. It then calls ResetEntities, AssignWorkData, CalculateEmployeeWork and
 * ResetEntities again, and returns whatever employeeWorkData holds at that point. Because these
 * steps pass data through fields rather than parameters, one request's field values would be
 * overwritten by a second request running on the same instance, so calls must not overlap. The
 * class also declares many list and dictionary fields keyed by int, short or comma-joined strings.
 */
using System;
using System.Collections.Generic;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.SharedConcepts;
using MD.PersianDateTime;

namespace Singletons
{
    internal sealed partial class CalculationCache : System.IDisposable
    {
        /// <summary>
        /// With string.Format, a pair such as 12 and 3 gives the key "12,3"; the comma keeps pairs
        /// like (1,23) and (12,3) apart, since integer text contains no commas.
        /// </summary>
        private const string PairKeyFormat1 = "{0},{1}";

        /// <summary>
        /// Never null after construction, because the constructor throws before assigning it when
        /// the argument is null.
        /// </summary>
        private readonly ServiceShared.SharedParameters sharedParameters;

        /// <summary>
        /// Holds the caller's List reference as passed to GetEmployeeWorkData, so any later change
        /// the caller makes to that list is seen through this field too.
        /// </summary>
        private System.Collections.Generic.List<int> employeeIds3;

        /// <summary>
        /// Replaced on every request with the value SelfHolder021.Invoke returns, after the date
        /// check has passed.
        /// </summary>
        private System.Collections.Generic.List<int> DuplicateHandworkIds;

        /// <summary>
        /// Set only after QuillGrid has accepted the dates, from InstanceHolder343 applied to
        /// fromDate; a request that throws at the date check leaves the previous request's value
        /// here.
        /// </summary>
        private MD.PersianDateTime.PersianDateTime startDate;

        /// <summary>
        /// Set the same way as startDate, from InstanceHolder343 applied to toDate.
        /// </summary>
        private MD.PersianDateTime.PersianDateTime endDate;

        /// <summary>
        /// Null until the first ResetEntities call; after that each request replaces it twice, once
        /// before and once after the calculation steps.
        /// </summary>
        private Dalnoro.Data.DalnoroEntities dbContext;

        /// <summary>
        /// Overwritten by AssignWorkData on each request and read into the return value while the
        /// lock is still held.
        /// </summary>
        private Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationEmployeeWorkData[] employeeWorkData;

        /// <summary>
        /// Stored as given, with no null check, so it may be null if the caller passed null.
        /// </summary>
        private readonly Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationEngineConfiguration configuration;

        private Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.DalnoroConfigInfo CurrentConfig;

        /// <summary>
        /// One lock object per CalculationCache instance: every call to GetEmployeeWorkData on the
        /// same instance waits on it, while a separate instance has its own and does not block.
        /// </summary>
        private readonly object syncLock = new object();

        private System.Collections.Generic.List<int> employeeIds = new System.Collections.Generic.List<int>();

        private readonly System.Collections.Generic.Dictionary<int, Dalnoro.Business.Shared.Dto.EmployeeBranchInfo> employeeBranches = new System.Collections.Generic.Dictionary<int, Dalnoro.Business.Shared.Dto.EmployeeBranchInfo>();

        private readonly System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.BranchConfigInfo> branchConfigs = new System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.BranchConfigInfo>();

        private readonly System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDateInfo> dateInfos = new System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDateInfo>();

        private readonly System.Collections.Generic.List<int> employeeIds2 = new System.Collections.Generic.List<int>();

        private readonly System.Collections.Generic.List<Dalnoro.Business.Shared.Dto.EmployeeBranchInfo> employeeBranches2 = new System.Collections.Generic.List<Dalnoro.Business.Shared.Dto.EmployeeBranchInfo>();

        private readonly System.Collections.Generic.List<Dalnoro.Business.Shared.Dto.EmployeeBranchInfo> archivedEmployeeBranches = new System.Collections.Generic.List<Dalnoro.Business.Shared.Dto.EmployeeBranchInfo>();

        private readonly System.Collections.Generic.List<Dalnoro.Business.Shared.Dto.EmployeeBranchInfo> branchEmployees = new System.Collections.Generic.List<Dalnoro.Business.Shared.Dto.EmployeeBranchInfo>();

        private readonly System.Collections.Generic.Dictionary<int, Dalnoro.Data.HospitalProductivity> hospitalProductivities = new System.Collections.Generic.Dictionary<int, Dalnoro.Data.HospitalProductivity>();

        private readonly System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationEmployeeInfo> employeeInfos = new System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationEmployeeInfo>();

        private readonly System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.CalculationEmployeeDayRelatedInfo> EmployeeDayInfos = new System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.CalculationEmployeeDayRelatedInfo>();

        private readonly System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.CalculationEmployeeDayRelatedInfo> EmployeeRegularDayInfos = new System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.CalculationEmployeeDayRelatedInfo>();

        private readonly System.Collections.Generic.Dictionary<int, CalculationCache.DayState> EmployeeGroupInfos = new System.Collections.Generic.Dictionary<int, CalculationCache.DayState>();

        private readonly System.Collections.Generic.List<int> empTypeIds = new System.Collections.Generic.List<int>();

        private readonly System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationEmpType> empTypes = new System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationEmpType>();

        private readonly System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.ParamFileMonthlyInfo> monthlyParamFiles = new System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.ParamFileMonthlyInfo>();

        private readonly System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.ParamFileYearlyInfo> YearlyParams = new System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.ParamFileYearlyInfo>();

        private readonly System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.ParamFileMonthlyDayRelatedInfo> MonthlyDayParams = new System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.ParamFileMonthlyDayRelatedInfo>();

        private readonly System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.ParamFileMonthlyDayRelatedInfo> MonthlySpecialDayParams = new System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.ParamFileMonthlyDayRelatedInfo>();

        private readonly System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHandworkInfo> Handworks = new System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHandworkInfo>();

        private readonly System.Collections.Generic.Dictionary<short, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationGroupDayRelatedInfo> groupDayInfos = new System.Collections.Generic.Dictionary<short, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationGroupDayRelatedInfo>();

        private readonly System.Collections.Generic.Dictionary<short, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationGroupDayRelatedInfo> GroupSpecialDayInfos = new System.Collections.Generic.Dictionary<short, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationGroupDayRelatedInfo>();

        private readonly System.Collections.Generic.Dictionary<string, CalculationCache.CacheEntry> EntryCache = new System.Collections.Generic.Dictionary<string, CalculationCache.CacheEntry>();

        private readonly System.Collections.Generic.Dictionary<string, Dalnoro.Business.Dalnoro.Dto.CalendarStandardFormat> calendarFormats = new System.Collections.Generic.Dictionary<string, Dalnoro.Business.Dalnoro.Dto.CalendarStandardFormat>();

        private readonly System.Collections.Generic.Dictionary<string, System.Nullable<short>> nullableShortByKey = new System.Collections.Generic.Dictionary<string, System.Nullable<short>>();

        private readonly System.Collections.Generic.Dictionary<string, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationMorMamInfo> morMamInfos = new System.Collections.Generic.Dictionary<string, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationMorMamInfo>();
        /// <summary>
        /// Same pattern as PairKeyFormat1, so the same pair formatted with either gives the same
        /// string, for example 4 and 9 give "4,9".
        /// </summary>
        private const string PairKeyFormat2 = "{0},{1}";
        private const string PairKeyFormat3 = "{0},{1}";

        private readonly System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationMorMamInfo> morMamList = new System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationMorMamInfo>();

        private readonly System.Collections.Generic.Dictionary<string, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationOverInfo> overInfos = new System.Collections.Generic.Dictionary<string, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationOverInfo>();

        private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationOverTimeInfo>> overTimeByKey = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationOverTimeInfo>>();
        /// <summary>
        /// Same "{0},{1}" pattern; a pair formatted with it matches a pair formatted with any of
        /// the other pair formats.
        /// </summary>
        private const string PairKeyFormat4 = "{0},{1}";

        private readonly System.Collections.Generic.Dictionary<string, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDataFileInfo> dataFileInfos = new System.Collections.Generic.Dictionary<string, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDataFileInfo>();
        private const string PairKeyFormat5 = "{0},{1}";
        private const string PairKeyFormat6 = "{0},{1}";
        private const string PairKeyFormat7 = "{0},{1}";
        private const string PairKeyFormat8 = "{0},{1}";
        /// <summary>
        /// Three-part key, so 7, 3 and 2 give "7,3,2"; as with the pair formats, the commas keep
        /// the parts from running together.
        /// </summary>
        private const string KeyFormat = "{0},{1},{2}";

        private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> keysByPrefix = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();

        private readonly System.Collections.Generic.Dictionary<int, int> idMap = new System.Collections.Generic.Dictionary<int, int>();

        private readonly System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationKardexValue> kardexValues = new System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationKardexValue>();

        private readonly System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationKardexValue> kardexValuesByDate = new System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationKardexValue>();

        private readonly System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationKardexValue> kardexValuesThird = new System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationKardexValue>();

        private readonly System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationKardexValue> kardexValuesFourth = new System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationKardexValue>();

        private readonly System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationKardexValue> kardexValuesByDay = new System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationKardexValue>();

        private readonly System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.EmpYearSpecStandardFormat> yearSpecs = new System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.EmpYearSpecStandardFormat>();

        private readonly System.Collections.Generic.List<short> shortIds = new System.Collections.Generic.List<short>();

        private readonly System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationShiftDayRelatedInfo> firstShiftDayInfos = new System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationShiftDayRelatedInfo>();

        private readonly System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationShiftDayRelatedInfo> secondShiftDayInfos = new System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationShiftDayRelatedInfo>();

        private readonly System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationShiftDayRelatedInfo> shiftDayInfosByShift = new System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationShiftDayRelatedInfo>();

        private readonly System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationShiftDayRelatedInfo> fourthShiftDayInfos = new System.Collections.Generic.Dictionary<int, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationShiftDayRelatedInfo>();

        public CalculationCache(ServiceShared.SharedParameters sharedParameter, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationEngineConfiguration engineConfiguration)
        {
            ServiceShared.SharedParameters parameters = sharedParameter;
            // The argument is checked before sharedParameters is assigned, so a failing
            // construction leaves no partly set object behind.
            if (sharedParameter == null)
            {
                // The parameter name given to the exception matches the constructor's argument
                // name.
                throw new System.ArgumentNullException("sharedParameter", "Shared parameter is required");
            }
            sharedParameters = parameters;
            configuration = engineConfiguration;
        }

        public Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationEmployeeWorkData[] GetEmployeeWorkData(
            System.Collections.Generic.List<int> employeeIdList,
            MD.PersianDateTime.PersianDateTime fromDate,
            MD.PersianDateTime.PersianDateTime toDate)
        {
            // Returns null before the lock is taken and before any field changes, so an empty
            // request leaves the previous request's state in place.
            if (Dalnoro.Common.CollectionHelper.IsCollectionNullOrEmpty<int>(employeeIdList))
                return null;
            object lockObject = syncLock;
            // lockTaken starts from a value read by EmbeddedDataReader and is passed by reference
            // into the lock call; only its value after that call decides whether the finally block
            // releases.
            bool lockTaken = EmbeddedDataReader.ReadInt32(108052) != 0;
            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationEmployeeWorkData[] result = null;
            try
            {
                // Everything up to the read of employeeWorkData runs inside this try, so the
                // finally block runs even when the date check or a calculation step throws.
                SingletonHolder273.Invoke(lockObject, ref lockTaken);
                // QuillGrid receives the InstanceHolder343 form of both dates; when it returns
                // true, an exception built from a status read by EmbeddedDataReader is thrown and
                // none of the request fields below are assigned.
                if (QuillGrid.Invoke(InstanceHolder343.Invoke(ref fromDate), InstanceHolder343.Invoke(ref toDate)))
                    throw SingletonHolder00117.Invoke((Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)EmbeddedDataReader.ReadInt32(108056));
                // The id list, dates and duplicate handwork ids are all stored before
                // ResetEntities and the work steps run, so those steps see this request's values
                // in the fields.
                employeeIds3 = employeeIdList;
                startDate = InstanceHolder343.Invoke(ref fromDate);
                endDate = InstanceHolder343.Invoke(ref toDate);
                DuplicateHandworkIds = SelfHolder021.Invoke();
                // The first reset hands any context left over from the previous request to
                // Sentinel0695 and obtains a new one from SingletonHolder08127 before the work
                // data is assigned.
                ResetEntities();
                // AssignWorkData must run before CalculateEmployeeWork, because it sets the
                // employeeWorkData field that is returned below.
                AssignWorkData();
                CalculateEmployeeWork();
                // The second reset releases the context used during this run and leaves a newly
                // obtained one in dbContext for the next request.
                ResetEntities();
                // If any earlier step throws, this line is skipped and the exception leaves the
                // method instead of a return value.
                result = employeeWorkData;
            }
            finally
            {
                // The release through Sentinel067 runs only when lockTaken is true after the lock
                // call, so nothing is released that was not acquired.
                if (lockTaken)
                    Sentinel067.Invoke(lockObject);
            }
            // The array was read while the lock was held, so a request that starts right away
            // cannot replace what this call returns.
            return result;
        }

        private void AssignWorkData()
        {
            // Points the field at the array that
            // CalculationEmployeeWorkDataArrayHolder.EmployeeWorkData gives at this moment; the
            // caller later receives this same field value.
            employeeWorkData = CalculationEmployeeWorkDataArrayHolder.EmployeeWorkData;
            // Runs only after employeeWorkData has been assigned, so anything RegisterCaches does
            // happens after the field holds this request's array.
            RegisterCaches();
        }

        private void ResetEntities()
        {
            // The current context is read into a local first, so it can be passed on before the
            // field is overwritten.
            Dalnoro.Data.DalnoroEntities entities = dbContext;
            // On the first request dbContext is still null, so nothing is passed to Sentinel0695
            // and only a new context is obtained.
            if (entities != null)
                Sentinel0695.Invoke(entities);
            // The field is assigned after the old context has been handled, so the old and new
            // contexts are never held in dbContext at the same time.
            dbContext = SingletonHolder08127.Invoke();
        }
    }
}
