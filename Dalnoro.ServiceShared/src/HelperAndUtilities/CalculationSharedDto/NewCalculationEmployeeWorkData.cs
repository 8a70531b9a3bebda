/*
 * Holds one employee's working data for a calculation run: arrays of per-day data for the days
 * before, inside and after the calculated interval, index arrays, employee and group-day info,
 * yearly spec records and kardex values. One constructor builds an instance that carries only an
 * error, and the other sizes the three day arrays. Yearly specs are loaded through SetYearSpec and
 * then read or changed by spec code, through GetEmpYearSpec or through the SpecCodeNValue
 * properties, which all search the same array. SetYearSpec has to run before any spec lookup,
 * because the spec array starts as null.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;


namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public partial class NewCalculationEmployeeWorkData
    {
        /// <summary>
        /// Set only by SetYearSpec. It is null until then, and not null afterwards, because a null
        /// or empty input becomes an empty array.
        /// </summary>
        private NewEmpYearSpecStandardFormat[] empYearSpecs;
        private NewCalculationMonthlyWorkParameter monthlyWorkParameter;
        private NewCalculationCurrentStateParameters currentStateParameters;
        private MorMam1To30Status morMamStatusPrimary;
        private MorMam1To30Status morMamStatusSecondary;
        private NewCalculationMorMamInfo[] dailyBim1To30MorMams;
        private NewCalculationMorMamInfo[] dailyZa1To30MorMams;
        private byte countDailyZa1To30;
        private byte countDailyBim1To30;
        private NewCalculationDateInfo dateInfo;
        private readonly NewCalculationDayRelatedDataBeforeInterval[] beforeIntervalData;
        private readonly NewCalculationDayRelatedDataInInterval[] dayDataInInterval;
        private readonly NewCalculationDayRelatedDataAfterInterval[] afterIntervalData;
        private Dictionary<int, int> dayValueByKey;
        private ParamFileMonthlyInfo paramFileMonthly;
        private ParamFileYearlyInfo paramFileYearly;
        private BranchConfigInfo branchConfig;
        private DalnoroConfigInfo dalnoroConfig;
        /// <summary>
        /// Both lists are created by field initializers, so even the error-only constructor has a
        /// usable error list. The flag list starts with room for 256 entries and grows past that as
        /// needed.
        /// </summary>
        private readonly List<CalculationProcessErrors> employeeErrors = new List<CalculationProcessErrors>();
        private readonly List<CalculationProcessFlags> employeeFlags = new List<CalculationProcessFlags>(256);

        /// <summary>
        /// Builds an instance that carries just the given error. The day arrays, the year specs and
        /// the other state stay null, so callers should check the error list before touching that
        /// data. On such an instance, GetEmpYearSpec throws ArgumentNullException from
        /// FirstOrDefault.
        /// </summary>
        public NewCalculationEmployeeWorkData(CalculationProcessErrors error)
        {
            employeeErrors.Add(error);
        }

        /// <summary>
        /// Each count sets the length of its array, so 0 gives an empty array and a negative count
        /// throws OverflowException. The slots start at their default value and are filled later by
        /// other code.
        /// </summary>
        public NewCalculationEmployeeWorkData(int beforeIntervalCount, int inIntervalCount, int afterIntervalCount)
        {
            // Replaces the lists made by the field initializers with new empty ones, so the
            // outcome is the same: no errors and a flag list with capacity 256.
            employeeErrors = new List<CalculationProcessErrors>();
            employeeFlags = new List<CalculationProcessFlags>(256);

            dayDataInInterval = new NewCalculationDayRelatedDataInInterval[inIntervalCount];
            afterIntervalData = new NewCalculationDayRelatedDataAfterInterval[afterIntervalCount];
            beforeIntervalData = new NewCalculationDayRelatedDataBeforeInterval[beforeIntervalCount];
            CurrentStates = new NewCalculationCurrentStateParameters();
        }

        #region DayIndexes
        /// <summary>
        /// These index arrays have no logic of their own and stay null until the code that builds
        /// the calculation assigns them.
        /// </summary>
        public int[] CalculationIndexesFromMonthStart { get; set; }
        public int[] CalculationIndexesInInterval { get; set; }
        public int[] AllDayIndexesInInterval { get; set; }
        #endregion

        #region GeneralProps
        public long EmployeeNumber { get; set; }
        public int EstehDayTime { get; set; }
        public bool AllDaysNotEmployee { get; set; }

        public NewCalculationEmployeeInfo Employee { get; set; }
        public NewCalculationHandworkInfo Handwork { get; set; }

        public NewCalculationGroupDayRelatedInfo StartDayGroup { get; set; }

        public NewCalculationGroupDayRelatedInfo EndDayGroup { get; set; }
        /// <summary>
        /// ToArray copies the list into a new array but keeps the same spec objects. Later writes
        /// through the SpecCodeNValue setters therefore also show in the caller's list. Calling
        /// this again replaces the whole set.
        /// </summary>
        public void SetYearSpec(List<NewEmpYearSpecStandardFormat> empYearSpecs)
        {
            if (empYearSpecs != null && empYearSpecs.Any())
                this.empYearSpecs = empYearSpecs.ToArray();
            else
                this.empYearSpecs = new NewEmpYearSpecStandardFormat[] { };
        }

        /// <summary>
        /// Scans the array in order and returns the first spec whose SpecCode matches, or null when
        /// none does. With duplicate codes, the one that came earlier in the loaded list wins.
        /// </summary>
        public NewEmpYearSpecStandardFormat GetEmpYearSpec(int specCode)
        {

            return empYearSpecs.FirstOrDefault(empYearSpec => empYearSpec.SpecCode == specCode);
        }

        /// <summary>
        /// Returns every spec whose SpecCode equals the first argument and whose Month equals the
        /// second, in loaded order. No match gives an empty list, not null. For example, arguments
        /// 3 and 7 return only specs with SpecCode 3 and Month 7.
        /// </summary>
        public List<NewEmpYearSpecStandardFormat> GetEmpYearSpec(int year,int month)
        {
            return empYearSpecs.Where(empYearSpec => empYearSpec.SpecCode == year && empYearSpec.Month == month)
                .ToList();
        }

        /// <summary>
        /// When no spec with code 1 exists, the getter returns 0 and the
        /// setter does nothing, so a value written for a missing code is dropped and reading it
        /// back gives that default. The properties for codes 2 to 10 follow the same rule.
        /// </summary>
        public int SpecCode1Value
        {
            get
            {
                // Each read repeats the lookup, so it reflects the current array contents rather
                // than a cached value.
                var empYearSpec1 = GetEmpYearSpec(1);
                return empYearSpec1 == null ? 0 : empYearSpec1.SpecCodeValue;
            }

            set
            {
                // The setter writes into the object the lookup found. With two specs coded 1, only
                // the first is changed, and that same object is the one the getter reads back.
                var empYearSpec1 = GetEmpYearSpec(1);
                if (empYearSpec1 == null) return;
                empYearSpec1.SpecCodeValue = value;
            }
        }

        public int SpecCode2Value
        {
            get
            {
                var empYearSpec2 = GetEmpYearSpec(2);
                return empYearSpec2 == null ? 0 : empYearSpec2.SpecCodeValue;
            }

            set
            {
                var empYearSpec2 = GetEmpYearSpec(2);
                if (empYearSpec2 == null) return;
                empYearSpec2.SpecCodeValue = value;
            }
        }
        public int SpecCode3Value
        {
            get
            {
                var empYearSpec3 = GetEmpYearSpec(3);
                return empYearSpec3 == null ? 0 : empYearSpec3.SpecCodeValue;
            }

            set
            {
                var empYearSpec3 = GetEmpYearSpec(3);
                if (empYearSpec3 == null) return;
                empYearSpec3.SpecCodeValue = value;
            }
        }

        public int SpecCode4Value
        {
            get
            {
                var empYearSpec4 = GetEmpYearSpec(4);
                return empYearSpec4 == null ? 0 : empYearSpec4.SpecCodeValue;
            }

            set
            {
                var empYearSpec4 = GetEmpYearSpec(4);
                if (empYearSpec4 == null) return;
                empYearSpec4.SpecCodeValue = value;
            }
        }

        public int SpecCode5Value
        {
            get
            {
                var empYearSpec5 = GetEmpYearSpec(5);
                return empYearSpec5 == null ? 0 : empYearSpec5.SpecCodeValue;
            }

            set
            {
                var empYearSpec5 = GetEmpYearSpec(5);
                if (empYearSpec5 == null) return;
                empYearSpec5.SpecCodeValue = value;
            }
        }

        public int SpecCode6Value
        {
            get
            {
                var empYearSpec6 = GetEmpYearSpec(6);
                return empYearSpec6 == null ? 0 : empYearSpec6.SpecCodeValue;
            }

            set
            {
                var empYearSpec6 = GetEmpYearSpec(6);
                if (empYearSpec6 == null) return;
                empYearSpec6.SpecCodeValue = value;
            }
        }

        public int SpecCode7Value
        {
            get
            {
                var empYearSpec7 = GetEmpYearSpec(7);
                return empYearSpec7 == null ? 0 : empYearSpec7.SpecCodeValue;
            }

            set
            {
                var empYearSpec7 = GetEmpYearSpec(7);
                if (empYearSpec7 == null) return;
                empYearSpec7.SpecCodeValue = value;
            }
        }

        public int SpecCode8Value
        {
            get
            {
                var empYearSpec8 = GetEmpYearSpec(8);
                return empYearSpec8 == null ? 0 : empYearSpec8.SpecCodeValue;
            }

            set
            {
                var empYearSpec8 = GetEmpYearSpec(8);
                if (empYearSpec8 == null) return;
                empYearSpec8.SpecCodeValue = value;
            }
        }

        public int SpecCode9Value
        {
            get
            {
                var empYearSpec9 = GetEmpYearSpec(9);
                return empYearSpec9 == null ? 0 : empYearSpec9.SpecCodeValue;
            }

            set
            {
                var empYearSpec9 = GetEmpYearSpec(9);
                if (empYearSpec9 == null) return;
                empYearSpec9.SpecCodeValue = value;
            }
        }
        public int SpecCode10Value
        {
            get
            {
                var empYearSpec10 = GetEmpYearSpec(10);
                return empYearSpec10 == null ? 0 : empYearSpec10.SpecCodeValue;
            }

            set
            {
                var empYearSpec10 = GetEmpYearSpec(10);
                if (empYearSpec10 == null) return;
                empYearSpec10.SpecCodeValue = value;
            }
        }


        #endregion

        #region Kardex

        /// <summary>
        /// K_Kardex value(IncreamentValue) field for comparing with kardex calculated value in calculation end
        /// </summary>
        public int RemainKardexAtEndDateForScript { get; set; }

        /// <summary>
        /// K_Kardex value(IncreamentValue) field for comparing with kardex calculated value in calculation end
        /// </summary>
        public int RemainKardexAtEndDate { get; set; }

        /// <summary>
        /// Each kardex property is plain storage with no logic in this class. A property and its
        /// New-suffixed counterpart are independent, so setting one leaves the other unchanged.
        /// </summary>
        public NewCalculationKardexValue KardexAutoIncreament { get; set; }
        public NewCalculationKardexValue KardexAutoIncreamentNew { get; set; }

        public NewCalculationKardexValue KardexHourlyDecreament { get; set; }
        public NewCalculationKardexValue KardexHourlyDecreamentNew { get; set; }
        public NewCalculationKardexValue JanbaziMorIncreament { get; set; }
        public NewCalculationKardexValue JanbaziMorIncreamentNew { get; set; }

        public NewCalculationKardexValue KardexScriptValue { get; set; }

        public int KardexScriptValueNew { get; set; }

        public NewCalculationKardexValue KardexKasrDecreament { get; set; }
        public NewCalculationKardexValue KardexKasrDecreamentNew { get; set; }
        #endregion

    }
}
