/*
 * Carries the inputs of one summary request as a mutable property bag: a list of integer filter
 * values, a start and end year-month pair, a list of CardNumberEnumeration fields, three grouping
 * flags, a grouping type and a function type. Each public property reads and writes its own
 * private field directly. The object therefore holds no logic, no validation and no link between
 * its members, and whatever reads it decides how the flags, the range and the enumerations
 * combine.
 */
namespace Dalnoro.SharedConcepts.ApiParamModels
{
    using System.Diagnostics;
    using System.Collections.Generic;
    using Dalnoro.Common.Predicate;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.SharedConcepts.Dto;
    public class ParamsKarkardGetSummaryInfo
    {
        /// <summary>
        /// Every backing field carries DebuggerBrowsable Never, so a debugger window lists each
        /// value once, under its property, and not a second time under the field.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<int> listForFilter;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int startYearPersian;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int startMonthPersian;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int endYearPersian;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int endMonthPersian;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<CardNumberEnumeration> fields;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool groupByYearAndMonth;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool groupByMainField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool groupByYear;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private KarkerdGroupingFieldEnumeration groupingType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private KarkerdFunctionEnumeration functionType;
        /// <summary>
        /// Leaves every field at its default: both lists null, the four year and month numbers
        /// zero, the three flags false and both enumeration fields at the member whose underlying
        /// number is zero. A caller that needs any of them must set it after construction.
        /// </summary>
        public ParamsKarkardGetSummaryInfo() : 
                base()
        {
        }
        /// <summary>
        /// The setter stores the list reference it is given, not a copy, so later changes the
        /// caller makes to that list show through this property; null is accepted as well.
        /// </summary>
        public List<int> ListForFilter
        {
            get
            {
                return this.listForFilter;
            }
            set
            {
                this.listForFilter = value;
            }
        }
        /// <summary>
        /// No setter here checks the range, so a start after the end, or a month of zero or
        /// thirteen, is stored exactly as given and reaches the reader unchanged.
        /// </summary>
        public int StartYearPersian
        {
            get
            {
                return this.startYearPersian;
            }
            set
            {
                this.startYearPersian = value;
            }
        }
        public int StartMonthPersian
        {
            get
            {
                return this.startMonthPersian;
            }
            set
            {
                this.startMonthPersian = value;
            }
        }
        public int EndYearPersian
        {
            get
            {
                return this.endYearPersian;
            }
            set
            {
                this.endYearPersian = value;
            }
        }
        public int EndMonthPersian
        {
            get
            {
                return this.endMonthPersian;
            }
            set
            {
                this.endMonthPersian = value;
            }
        }
        public List<CardNumberEnumeration> Fields
        {
            get
            {
                return this.fields;
            }
            set
            {
                this.fields = value;
            }
        }
        /// <summary>
        /// The three grouping flags are independent booleans, and nothing stops all of them being
        /// true or all of them false at once, so their combined meaning rests on the code that
        /// reads them.
        /// </summary>
        public bool GroupByYearAndMonth
        {
            get
            {
                return this.groupByYearAndMonth;
            }
            set
            {
                this.groupByYearAndMonth = value;
            }
        }
        public bool GroupByMainField
        {
            get
            {
                return this.groupByMainField;
            }
            set
            {
                this.groupByMainField = value;
            }
        }
        public bool GroupByYear
        {
            get
            {
                return this.groupByYear;
            }
            set
            {
                this.groupByYear = value;
            }
        }
        public KarkerdGroupingFieldEnumeration GroupingType
        {
            get
            {
                return this.groupingType;
            }
            set
            {
                this.groupingType = value;
            }
        }
        public KarkerdFunctionEnumeration FunctionType
        {
            get
            {
                return this.functionType;
            }
            set
            {
                this.functionType = value;
            }
        }
    }
}
