/*
 * Carries a lookup request for one year and month across several branches: a list of integer
 * branch codes plus an integer YearPersian and MonthPersian, each stored through a pass-through
 * property.
 */
namespace Dalnoro.SharedConcepts.ApiParamModels
{
    using System.Diagnostics;
    using System.Collections.Generic;
    public class ParamsParamFileGetForYearAndMonthWithNearestReplace
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<int> branchCodes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int yearPersian;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int monthPersian;
        public ParamsParamFileGetForYearAndMonthWithNearestReplace() : 
                base()
        {
        }
        /// <summary>
        /// The setter keeps the caller's list reference, so edits to that list after assignment
        /// show here. The field starts null, and an empty list is accepted as given.
        /// </summary>
        public List<int> BranchCodes
        {
            get
            {
                return this.branchCodes;
            }
            set
            {
                this.branchCodes = value;
            }
        }
        public int YearPersian
        {
            get
            {
                return this.yearPersian;
            }
            set
            {
                this.yearPersian = value;
            }
        }
        public int MonthPersian
        {
            get
            {
                return this.monthPersian;
            }
            set
            {
                this.monthPersian = value;
            }
        }
    }
}
