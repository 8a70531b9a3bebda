/*
 * Holds the inputs for editing one date span keyed by branch and year: an integer branch code, an
 * integer YearPersian, and a start and end DateTime. Each property only reads or writes its
 * private field.
 */
namespace Dalnoro.SharedConcepts.ApiParamModels
{
    using System;
    using System.Diagnostics;
    public class ParamsParamFileEditRamezanDates
    {
        /// <summary>
        /// branchCode and yearPersian start at zero and accept any int. Nothing here ties
        /// YearPersian to the years of StartDateOfRamezan or EndDateOfRamezan, nor puts the two
        /// dates in order.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int branchCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int yearPersian;
        /// <summary>
        /// Both dates hold DateTime.MinValue until they are set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime startDateOfRamezan;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime endDateOfRamezan;
        public ParamsParamFileEditRamezanDates() : 
                base()
        {
        }
        public int BranchCode
        {
            get
            {
                return this.branchCode;
            }
            set
            {
                this.branchCode = value;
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
        public DateTime StartDateOfRamezan
        {
            get
            {
                return this.startDateOfRamezan;
            }
            set
            {
                this.startDateOfRamezan = value;
            }
        }
        public DateTime EndDateOfRamezan
        {
            get
            {
                return this.endDateOfRamezan;
            }
            set
            {
                this.endDateOfRamezan = value;
            }
        }
    }
}
