/*
 * Holds a shift number and a DateTime for one day-level query, each read and written through a
 * pass-through property with no checks.
 */
namespace Dalnoro.SharedConcepts.ApiParamModels
{
    using System;
    using System.Diagnostics;
    using Dalnoro.Common.Predicate;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.SharedConcepts.Dto;
    public class ParamsShiftGetDayRelatedInfo
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int shiftNumber;
        /// <summary>
        /// This field defaults to DateTime.MinValue, and any time of day set here is kept as given
        /// rather than cut to the date.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime dateTime;
        public ParamsShiftGetDayRelatedInfo() : 
                base()
        {
        }
        public int ShiftNumber
        {
            get
            {
                return this.shiftNumber;
            }
            set
            {
                this.shiftNumber = value;
            }
        }
        public DateTime DateTime
        {
            get
            {
                return this.dateTime;
            }
            set
            {
                this.dateTime = value;
            }
        }
    }
}
