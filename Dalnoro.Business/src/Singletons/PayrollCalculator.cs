/*
 * Holds the state of a payroll work-data calculation for a set of employees over a
 * Persian-calendar date range, with CalculateWorkData as its one public entry point. A call stores
 * the caller's employee list and dates in fields under a lock, then LoadWorkData assigns the
 * workData array and runs RegisterAllCollections, then RunCalculation runs and the workData field
 * is returned. All non-constant fields belong to the instance, so calls on one instance share them
 * and the lock makes those calls run one at a time. The constructor takes shared parameters,
 * engine configuration and two repository factories.
 */
using System;
using System.Collections.Generic;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Data;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using MD.PersianDateTime;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;

namespace Singletons
{
    internal sealed partial class PayrollCalculator
    {
        /// <summary>
        /// Composite format string that joins two values with a comma, so string.Format(PairFormat,
        /// 12, 3) yields "12,3"; each PairFormatAlt constant below holds the same pattern.
        /// </summary>
        private const string PairFormat = "{0},{1}";

        private const string PairFormatAlt1 = "{0},{1}";

        private const string PairFormatAlt2 = "{0},{1}";

        private const string PairFormatAlt3 = "{0},{1}";

        private const string PairFormatAlt4 = "{0},{1}";

        private const string PairFormatAlt5 = "{0},{1}";

        private const string PairFormatAlt6 = "{0},{1}";

        private const string PairFormatAlt7 = "{0},{1}";

        /// <summary>
        /// Joins three values with commas, so string.Format(ThreePartKeyFormat, 12, 3, 7) yields
        /// "12,3,7".
        /// </summary>
        private const string ThreePartKeyFormat = "{0},{1},{2}";

        #region fields related to Shared parameters

        /// <summary>
        /// The only constructor argument that is checked for null, so this field is non-null once
        /// construction succeeds.
        /// </summary>
        private readonly SharedParameters sharedParameters;

        #endregion

        #region fields related to whole Serivice process

        /// <summary>
        /// لیست کارکنانی که برای انها عملیات محاسبه انجام می شود
        /// </summary>
        private List<long> selectedEmployeeIds;

        /// <summary>
        /// تاریخ ابتدای بازه محاسبه
        /// </summary>
        private PersianDateTime StartDate;

        /// <summary>
        /// تاریخ انتهای بازه محاسبه
        /// </summary>
        private PersianDateTime EndDate;

        // کلیه متغیر هایی که برای مدت طولانی و در کلیه اجزای سرویس نیاز است تا بصورت فیلد نگهداری شوند
        private readonly IDalnoroRepositoryFactory dalnoroRepositoryFactory;
        /// <summary>
        /// Like the other repository factory, it is stored exactly as passed to the constructor,
        /// with no null check.
        /// </summary>
        private readonly ISharedRepositoryFactory sharedRepositoryFactory;

        #endregion

        #region fields related to engine calculation

        /// <summary>
        /// متغیرهای استانداردی که به ازای هر یک از کارکنان بدست می آید
        /// </summary>
        private NewCalculationEmployeeWorkData[] workData;

        #endregion

        #region Fields related to Configurations

        /// <summary>
        /// Assigned once in the constructor and never replaced; a null configuration is accepted
        /// and stored as is.
        /// </summary>
        private readonly NewCalculationEngineConfiguration Configuration;
        private DalnoroConfigInfo dalnoroConfig;
        #endregion

        #region fields that used by three part and are required

        /// <summary>
        /// Private lock object for CalculateWorkData; because the collections below are instance
        /// state, two overlapping runs on one instance would otherwise write to the same fields.
        /// </summary>
        private readonly object syncLock = new object();

        /// <summary>
        /// A list of int that is separate from the long-typed EmployeeIds below; inside
        /// CalculateWorkData the parameter of the same name hides this field, so that method never
        /// touches it.
        /// </summary>
        private List<int> employeeIds = new List<int>();


        /// <summary>
        /// Every collection from here on is readonly only in its reference: the contents can
        /// change, and they live as long as the instance rather than for a single call.
        /// </summary>
        private readonly Dictionary<long, NewEmployeeBranch> BranchesByEmployeeId =
            new Dictionary<long, NewEmployeeBranch>();

        /// <summary>
        /// لیست شعباتی که در محدوده مال محاسبات وجود دارند
        /// </summary>
        private readonly List<BranchConfigInfo> BranchConfigs = new List<BranchConfigInfo>();

        /// <summary>
        /// لیست اطلاعاتی که برای هر یک از روز های پرسنلی در مدت زمان محاسبات نگهداری می شوند
        /// </summary>
        private readonly Dictionary<int, NewCalculationDateInfo> DateInfosById =
            new Dictionary<int, NewCalculationDateInfo>();


        /// <summary>
        /// Not the same list as selectedEmployeeIds, which holds the caller's list for the current
        /// run.
        /// </summary>
        private readonly List<long> EmployeeIds = new List<long>();

        private readonly List<NewEmployeeBranch> EmployeeBranches = new List<NewEmployeeBranch>();

        private readonly List<NewEmployeeBranch> ActiveEmployeeBranches = new List<NewEmployeeBranch>();

        private readonly List<NewEmployeeBranch> BranchAssignments = new List<NewEmployeeBranch>();


        private readonly Dictionary<long, NewHospitalProductivity> HospitalProductivityById =
            new Dictionary<long, NewHospitalProductivity>();


        /// <summary>
        /// اطلاعاتی که به ازای هر یک از کارکنان نگهداری می شود
        /// </summary>
        private readonly Dictionary<long, NewCalculationEmployeeInfo> EmployeeInfoById =
            new Dictionary<long, NewCalculationEmployeeInfo>();


        /// <summary>
        /// This dictionary and EmployeeDayInfoExtra share both key and value types, so a lookup in
        /// the wrong one still compiles.
        /// </summary>
        private readonly Dictionary<long, NewCalculationEmployeeDayRelatedInfo>
            EmployeeDayInfoById =
                new Dictionary<long, NewCalculationEmployeeDayRelatedInfo>();
        private readonly Dictionary<long, NewCalculationEmployeeDayRelatedInfo> EmployeeDayInfoExtra =
            new Dictionary<long, NewCalculationEmployeeDayRelatedInfo>();

        private readonly Dictionary<long, EmployeeDayRecord> EmployeeRecordsById =
            new Dictionary<long, EmployeeDayRecord>();

        private readonly List<int> DateIds = new List<int>();

        private readonly Dictionary<int, NewCalculationEmpType> EmpTypesById =
            new Dictionary<int, NewCalculationEmpType>();

        /// <summary>
        /// لیست اطلاعاتی که در فایل تنظیمات بازه های زمانی هر یک از ماه های داده وجود دارد
        /// </summary>
        private readonly List<ParamFileMonthlyInfo> monthlyParamFiles =
            new List<ParamFileMonthlyInfo>();

        /// <summary>
        /// لیست اطلاعاتی سالانه که در فایلهای بازه های زمانی داده وجود دارد
        /// </summary>
        private readonly List<ParamFileYearlyInfo> YearlyParamFiles = new List<ParamFileYearlyInfo>();

        private readonly List<ParamFileMonthlyDayRelatedInfo> MonthlyDayParamFiles =
            new List<ParamFileMonthlyDayRelatedInfo>();

        private readonly List<ParamFileMonthlyDayRelatedInfo> MonthlyDayParamRecords =
            new List<ParamFileMonthlyDayRelatedInfo>();

        /// <summary>
        /// اطلاعاتی که به ازای هر یک از عملیات دستی در سطح کارکنان وجود دارد
        /// </summary>
        private readonly Dictionary<long, NewCalculationHandworkInfo> handworkInfos =
            new Dictionary<long, NewCalculationHandworkInfo>();

        /// <summary>
        /// Keyed by short, unlike the long-keyed employee maps and the int-keyed date and shift
        /// maps, so those keys cannot be passed here without a cast.
        /// </summary>
        private readonly Dictionary<short, NewCalculationGroupDayRelatedInfo> GroupDayInfosById =
            new Dictionary<short, NewCalculationGroupDayRelatedInfo>();

        private readonly Dictionary<short, NewCalculationGroupDayRelatedInfo> GroupDayInfos =
            new Dictionary<short, NewCalculationGroupDayRelatedInfo>();

        /// <summary>
        /// The string-keyed maps from here on take a plain string key and do not tie it to any of
        /// the format constants above.
        /// </summary>
        private readonly Dictionary<string, CacheEntry>
            CodedValuesByName =
                new Dictionary<string, CacheEntry>();

        private readonly Dictionary<string, NewCalendarStandardFormat> CalendarCache =
            new Dictionary<string, NewCalendarStandardFormat>();

        private readonly Dictionary<string, short?> NullableShortsByKey =
            new Dictionary<string, short?>();

        /// <summary>
        /// کارکنانی که دارای حالت صبح و عصر هستند
        /// </summary>
        private readonly Dictionary<string, NewCalculationMorMamInfo> MorMamInfos =
            new Dictionary<string, NewCalculationMorMamInfo>();

        /// <summary>
        /// لیست اطلاعاتی که برای هر یک از حالت های صبح عصر وجود دارد
        /// </summary>
        private readonly List<NewCalculationMorMamInfo> MorMamInfoList =
            new List<NewCalculationMorMamInfo>();

        private readonly Dictionary<string, NewCalculationOverInfo>
            OverInfosByKey = new Dictionary<string, NewCalculationOverInfo>();

        private readonly Dictionary<string, List<NewCalculationOverTimeInfo>>
            OverTimeInfosByKey = new Dictionary<string, List<NewCalculationOverTimeInfo>>();

        private readonly Dictionary<string, NewCalculationDataFileInfo> DataFileInfosByKey =
            new Dictionary<string, NewCalculationDataFileInfo>();

        private readonly Dictionary<string, List<string>>
            StringListsByKey = new Dictionary<string, List<string>>();

        private readonly Dictionary<long, int> IndexByEmployeeId = new Dictionary<long, int>();


        #region Fields Related to Kardex Data

        /// <summary>
        /// The Kardex maps all use a long key and the same value type; they differ only in which
        /// map an entry is put in.
        /// </summary>
        private readonly Dictionary<long, NewCalculationKardexValue> KardexValues =
            new Dictionary<long, NewCalculationKardexValue>();

        private readonly Dictionary<long, NewCalculationKardexValue> KardexValuesSecondary =
            new Dictionary<long, NewCalculationKardexValue>();

        private readonly Dictionary<long, NewCalculationKardexValue> kardexType6Map =
            new Dictionary<long, NewCalculationKardexValue>();

        private readonly Dictionary<long, NewCalculationKardexValue> kardexOverrides =
            new Dictionary<long, NewCalculationKardexValue>();

        private readonly Dictionary<long, NewCalculationKardexValue> KardexValuesTertiary =
            new Dictionary<long, NewCalculationKardexValue>();

        #endregion


        private readonly List<NewEmpYearSpecStandardFormat> EmpYearSpecs =
            new List<NewEmpYearSpecStandardFormat>();

        private readonly List<short> ShiftIds = new List<short>();

        /// <summary>
        /// The four shift maps share an int key and value type; ShiftIds next to them holds short
        /// values.
        /// </summary>
        private readonly Dictionary<int, NewCalculationShiftDayRelatedInfo>
            ShiftDayInfos =
                new Dictionary<int, NewCalculationShiftDayRelatedInfo>();

        private readonly Dictionary<int, NewCalculationShiftDayRelatedInfo> ShiftDayInfosB =
            new Dictionary<int, NewCalculationShiftDayRelatedInfo>();

        private readonly Dictionary<int, NewCalculationShiftDayRelatedInfo> ShiftDayInfosC =
            new Dictionary<int, NewCalculationShiftDayRelatedInfo>();

        private readonly Dictionary<int, NewCalculationShiftDayRelatedInfo> ShiftDayInfosD =
            new Dictionary<int, NewCalculationShiftDayRelatedInfo>();

        #endregion


        /// <summary>
        /// Only a null sharedParameter is rejected; both factories and the configuration are stored
        /// as given, null included.
        /// </summary>
        public PayrollCalculator(SharedParameters sharedParameter,
            NewCalculationEngineConfiguration configuration,
            IDalnoroRepositoryFactory dalnoroRepositoryFactory,
            ISharedRepositoryFactory sharedRepositoryFactory)
        {
            // Throws before any field is assigned, so a failed construction leaves no partly built
            // instance.
            if (sharedParameter == null)
                throw new ArgumentNullException("sharedParameter", "Shared parameter is required");

            sharedParameters = sharedParameter;
            this.dalnoroRepositoryFactory = dalnoroRepositoryFactory;
            this.sharedRepositoryFactory = sharedRepositoryFactory;
            Configuration = configuration;
        }

        /// <summary>
        /// The returned array is the workData field after RunCalculation, not a new array built for
        /// the caller.
        /// </summary>
        public NewCalculationEmployeeWorkData[] CalculateWorkData(List<long> employeeIds, PersianDateTime fromDate,
            PersianDateTime toDate)
        {
            // Runs before the lock is taken, so an empty request returns null right away without
            // waiting for another run or changing any field.
            if (employeeIds.IsCollectionNullOrEmpty())
                return null;


            // Everything from storing the inputs to reading workData happens inside this lock, so
            // one run's ids and dates cannot be overwritten halfway through by another caller.
            lock (syncLock)
            {
                // Checked only after the id check: a call with an empty id list and null dates
                // returns null, while a call with ids and a null toDate throws
                // DalnoroTechnicalException with EmptyDateInterval.
                if (fromDate == null || toDate == null)
                    throw new DalnoroTechnicalException(OperationResultStatus.EmptyDateInterval);


                // Keeps the caller's list reference, not a copy, so changes the caller makes to
                // that list while the run is going on are visible through this field.
                selectedEmployeeIds = employeeIds;
                StartDate = fromDate;
                EndDate = toDate;

                // Must come before RunCalculation, because workData is assigned here and the
                // fields set just above are already in place when it runs.
                LoadWorkData();
                RunCalculation();

                // The array is read while the lock is held, so a concurrent run on the same
                // instance cannot replace what this call returns.
                return workData;
            }

        }

        /// <summary>
        /// آغاز عملیات اجرایی محاسبات
        /// </summary>
        private void LoadWorkData()
        {
            // workData takes whatever array
            // NewCalculationEmployeeWorkDataArrayHolder.NewEmployeeWorkData yields; this
            // assignment is what CalculateWorkData later returns unless RunCalculation replaces
            // it.
            workData = NewCalculationEmployeeWorkDataArrayHolder.NewEmployeeWorkData;

            // Runs after workData is assigned, so it sees the array for the current run and not
            // the one from a previous call.
            RegisterAllCollections();
        }
    }
}
