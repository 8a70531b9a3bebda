/*
 * Describes one request over a date interval: a ServicePredicateBuilder over DtoEmployee, a start
 * and end date, and an IsStatisticsOnly flag. The class only stores these values through
 * pass-through properties and acts on none of them.
 */
namespace Dalnoro.SharedConcepts.ApiParamModels
{
    using System;
    using System.Diagnostics;
    using Dalnoro.Common.Predicate;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.SharedConcepts.Dto;
    public class ParamsOverDeleteInInterval
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ServicePredicateBuilder<DtoEmployee> predicate;
        /// <summary>
        /// Both dates default to DateTime.MinValue and are stored without any check that StartDate
        /// precedes EndDate.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime startDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime endDate;
        /// <summary>
        /// This flag is false after construction, so a caller that wants the statistics-only case
        /// must set it explicitly.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isStatisticsOnly;
        public ParamsOverDeleteInInterval() : 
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
        public bool IsStatisticsOnly
        {
            get
            {
                return this.isStatisticsOnly;
            }
            set
            {
                this.isStatisticsOnly = value;
            }
        }
    }
}
