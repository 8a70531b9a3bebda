/*
 * Holds the per-employee working state for one calculation run. The range constructor sizes three
 * day arrays: before, inside and after the interval. The error constructor only records one error,
 * so the arrays and the spec table stay unset. Year-spec records are loaded once through
 * SetYearSpec, and the numbered SpecCode properties then read and write them in place by spec
 * code. The rest of the class is settable slots that callers fill and read between calculation
 * steps.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    using System.Collections.Generic;
    using System.Linq;

    using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    //  Do not Change this file. This is a Script Template

    public partial class CalculationEmployeeWorkData
    {
        /// <summary>
        /// Errors and flags live in readonly lists, so the references never change after
        /// construction and callers can only add to or clear the same instances.
        /// </summary>
        private readonly List<CalculationProcessErrors> employeeErrors = new List<CalculationProcessErrors>();

        /// <summary>
        /// The list is created with a capacity of 256, so adding up to that many flags needs no
        /// regrowth.
        /// </summary>
        private readonly List<CalculationProcessFlags> employeeFlags = new List<CalculationProcessFlags>(256);

        /// <summary>
        /// Builds an error-only instance. Only the error list is filled, and every day array,
        /// CurrentStates and yearSpecs are left null, so this object must not go through the
        /// day-based or spec-based members.
        /// </summary>
        public CalculationEmployeeWorkData(CalculationProcessErrors error)
        {
            this.employeeErrors.Add(error);
        }

        /// <summary>
        /// Each count sets the fixed length of its array. For example, (3, 30, 2) gives 3
        /// before-interval slots, 30 in-interval slots and 2 after-interval slots, and the lengths
        /// cannot change later because the fields are readonly.
        /// </summary>
        public CalculationEmployeeWorkData(int beforeIntervalCount, int inIntervalCount, int afterIntervalCount)
        {
            this.employeeErrors = new List<CalculationProcessErrors>();
            this.employeeFlags = new List<CalculationProcessFlags>(256);

            this.dayDataInInterval = new CalculationDayRelatedDataInInterval[inIntervalCount];
            this.afterIntervalData = new CalculationDayRelatedDataAfterInterval[afterIntervalCount];
            this.beforeIntervalData = new CalculationDayRelatedDataBeforeInterval[beforeIntervalCount];

            this.CurrentStates = new CalculationCurrentStateParameters();
        }

        //  Do not Add new Fields Here. Use CalculationCurrentStateParameters instead

        // calculation process variables

        public int[] CalculationIndexesFromMonthStart { get; set; }

        public int[] CalculationIndexesInInterval { get; set; }

        public int[] AllDayIndexesInInterval { get; set; }

        //  To keep current working employee number
        public int EmployeeNumber { get; set; }

        public int EstehDayTime { get; set; }

        public bool AllDaysNotEmployee { get; set; }

        public CalculationEmployeeInfo Employee { get; set; }

        public CalculationHandworkInfo Handwork { get; set; }

        public CalculationGroupDayRelatedInfo StartDayGroup { get; set; }

        public CalculationGroupDayRelatedInfo EndDayGroup { get; set; }

        public void SetYearSpec(List<EmpYearSpecStandardFormat> empYearSpecs)
        {
            // A null or empty list becomes an empty array, so the lookups below return null or an
            // empty list instead of throwing. The array copies the list, but the records it holds
            // are the caller's own objects. This must be called before any GetEmpYearSpec or
            // SpecCode access, because yearSpecs is null until then.
            this.yearSpecs = empYearSpecs?.Any() == true ? empYearSpecs.ToArray() : new EmpYearSpecStandardFormat[0];
        }

        public EmpYearSpecStandardFormat GetEmpYearSpec(int specCode)
        {
            // Matches on spec code alone, whatever the year or month. If two records share a code,
            // the first in the order passed to SetYearSpec wins, and null comes back when none
            // matches.
            return this.yearSpecs.FirstOrDefault(c => c.SpecCode == specCode);
        }

        public List<EmpYearSpecStandardFormat> GetEmpYearSpec(int year, int month)
        {
            // Returns a new list every time, which is empty when no record has both the given year
            // and the given month.
            return this.yearSpecs.Where(c => c.Year == year && c.Month == month).ToList();
        }

        /// <summary>
        /// SpecCode1Value to SpecCode10Value each wrap GetEmpYearSpec with a fixed code. The getter
        /// gives 0 when no record has that code. The setter writes straight into the shared record,
        /// so the change is also seen through the list given to SetYearSpec. For example, if code 3
        /// is missing, SpecCode3Value reads 0, and assigning 5 to it is silently dropped.
        /// </summary>
        public int SpecCode1Value
        {
            get
            {
                var val = this.GetEmpYearSpec(1);
                return val?.SpecCodeValue ?? 0;
            }

            set
            {
                var val = this.GetEmpYearSpec(1);
                if (val != null) val.SpecCodeValue = value;
            }
        }

        public int SpecCode2Value
        {
            get
            {
                var val = this.GetEmpYearSpec(2);
                return val?.SpecCodeValue ?? 0;
            }

            set
            {
                var val = this.GetEmpYearSpec(2);
                if (val != null) val.SpecCodeValue = value;
            }
        }

        public int SpecCode3Value
        {
            get
            {
                var val = this.GetEmpYearSpec(3);
                return val?.SpecCodeValue ?? 0;
            }

            set
            {
                var val = this.GetEmpYearSpec(3);
                if (val != null) val.SpecCodeValue = value;
            }
        }

        public int SpecCode4Value
        {
            get
            {
                var val = this.GetEmpYearSpec(4);
                return val?.SpecCodeValue ?? 0;
            }

            set
            {
                var val = this.GetEmpYearSpec(4);
                if (val != null) val.SpecCodeValue = value;
            }
        }

        public int SpecCode5Value
        {
            get
            {
                var val = this.GetEmpYearSpec(5);
                return val?.SpecCodeValue ?? 0;
            }

            set
            {
                var val = this.GetEmpYearSpec(5);
                if (val != null) val.SpecCodeValue = value;
            }
        }

        public int SpecCode6Value
        {
            get
            {
                var val = this.GetEmpYearSpec(6);
                return val?.SpecCodeValue ?? 0;
            }

            set
            {
                var val = this.GetEmpYearSpec(6);
                if (val != null) val.SpecCodeValue = value;
            }
        }

        public int SpecCode7Value
        {
            get
            {
                var val = this.GetEmpYearSpec(7);
                return val?.SpecCodeValue ?? 0;
            }

            set
            {
                var val = this.GetEmpYearSpec(7);
                if (val != null) val.SpecCodeValue = value;
            }
        }

        public int SpecCode8Value
        {
            get
            {
                var val = this.GetEmpYearSpec(8);
                return val?.SpecCodeValue ?? 0;
            }

            set
            {
                var val = this.GetEmpYearSpec(8);
                if (val != null) val.SpecCodeValue = value;
            }
        }

        public int SpecCode9Value
        {
            get
            {
                var val = this.GetEmpYearSpec(9);
                return val?.SpecCodeValue ?? 0;
            }

            set
            {
                var val = this.GetEmpYearSpec(9);
                if (val != null) val.SpecCodeValue = value;
            }
        }

        public int SpecCode10Value
        {
            get
            {
                var val = this.GetEmpYearSpec(10);
                return val?.SpecCodeValue ?? 0;
            }

            set
            {
                var val = this.GetEmpYearSpec(10);
                if (val != null) val.SpecCodeValue = value;
            }
        }

        public int RemainKardexAtEndDateForScript { get; set; }

        public int RemainKardexAtEndDate { get; set; }

        /// <summary>
        /// Returns RemainKardexAtEndDate as it is, with no reformatting.
        /// </summary>
        public int RemianKardexAtEndDateShowFormat => this.RemainKardexAtEndDate;

        public CalculationKardexValue KardexAutoIncreament { get; set; }

        public CalculationKardexValue KardexAutoIncreamentNew { get; set; }

        public CalculationKardexValue KardexHourlyDecreament { get; set; }

        public CalculationKardexValue KardexHourlyDecreamentNew { get; set; }

        public CalculationKardexValue JanbaziMorIncreament { get; set; }

        public CalculationKardexValue JanbaziMorIncreamentNew { get; set; }

        public CalculationKardexValue KardexScriptValue { get; set; }

        /// <summary>
        /// Unlike the other Kardex slots, this one holds a plain int rather than a
        /// CalculationKardexValue.
        /// </summary>
        public int KardexScriptValueNew { get; set; }

        private EmpYearSpecStandardFormat[] yearSpecs;

        private CalculationKardexValue kardexKasrDecreamentValue;

        private CalculationKardexValue kardexKasrDecreamentNewValue;

        private CalculationMonthlyWorkParameter monthlyWorkParameter;

        private CalculationCurrentStateParameters currentStateParameters;

        private MorMam1To30Status morMamStatus;

        private MorMam1To30Status morMamStatusNew;

        private CalculationMorMamInfo[] dailyBim1To30MorMamsValue;

        private CalculationMorMamInfo[] dailyZa1To30MorMamsValue;

        private byte countDailyZa1To30Value;

        private byte countDailyBim1To30Value;

        private CalculationDateInfo dateInfo;

        /// <summary>
        /// The three day arrays get their lengths only from the range constructor.
        /// </summary>
        private readonly CalculationDayRelatedDataBeforeInterval[] beforeIntervalData;

        private readonly CalculationDayRelatedDataInInterval[] dayDataInInterval;

        private readonly CalculationDayRelatedDataAfterInterval[] afterIntervalData;

        private Dictionary<int, int> dateIndexMap;

        private ParamFileMonthlyInfo paramFileMonthlyInEndDate;

        private ParamFileYearlyInfo paramFileYearlyInEndDate;

        private BranchConfigInfo branchConfigInfo;

        private DalnoroConfigInfo dalnoroConfig;
    }
}
