/*
 * Bundles one bulk-save request: a ServicePredicateBuilder over DtoEmployee, a start and end date,
 * four nullable integer time values and a non-nullable OutOfWork integer. Each property passes
 * straight through to its field, so the class keeps values only and leaves their meaning and any
 * checks to its reader.
 */
namespace Dalnoro.SharedConcepts.ApiParamModels
{
    using System;
    using System.Diagnostics;
    using Dalnoro.Common.Predicate;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.SharedConcepts.Dto;
    public class ParamsOverSaveBulkWithPredicate
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ServicePredicateBuilder<DtoEmployee> predicate;
        /// <summary>
        /// Both dates start at DateTime.MinValue, and neither setter checks the range or that
        /// StartDate comes before EndDate.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime startDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime endDate;
        /// <summary>
        /// OverTime, PrevTime, BainTime and AfterTime are Nullable&lt;int&gt;, so each can be left
        /// unset (null) as a state distinct from an explicit zero. All four are null after
        /// construction.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> overTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> prevTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> bainTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> afterTime;
        /// <summary>
        /// Unlike the four time values, outOfWork is a plain int and cannot express "unset", so
        /// after construction it reads zero, the same as an explicit zero.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int outOfWork;
        public ParamsOverSaveBulkWithPredicate() : 
                base()
        {
        }
        public ServicePredicateBuilder<DtoEmployee> Predicate
        {
            get
            {
                return this.predicate;
            }
            set
            {
                this.predicate = value;
            }
        }
        public DateTime StartDate
        {
            get
            {
                return this.startDate;
            }
            set
            {
                this.startDate = value;
            }
        }
        public DateTime EndDate
        {
            get
            {
                return this.endDate;
            }
            set
            {
                this.endDate = value;
            }
        }
        /// <summary>
        /// The setters apply no bounds, so a negative value such as -30 is stored and read back
        /// unchanged.
        /// </summary>
        public Nullable<int> OverTime
        {
            get
            {
                return this.overTime;
            }
            set
            {
                this.overTime = value;
            }
        }
        public Nullable<int> PrevTime
        {
            get
            {
                return this.prevTime;
            }
            set
            {
                this.prevTime = value;
            }
        }
        public Nullable<int> BainTime
        {
            get
            {
                return this.bainTime;
            }
            set
            {
                this.bainTime = value;
            }
        }
        public Nullable<int> AfterTime
        {
            get
            {
                return this.afterTime;
            }
            set
            {
                this.afterTime = value;
            }
        }
        public int OutOfWork
        {
            get
            {
                return this.outOfWork;
            }
            set
            {
                this.outOfWork = value;
            }
        }
    }
}
