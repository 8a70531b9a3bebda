/*
 * Packs the inputs of one summary calculation: a ServicePredicateBuilder over
 * DtoEmployeeSummaryInformation, a GeoupingFieldForOverSumEnumeration grouping choice, and a start
 * and end date. Each property simply reads or writes its own field, so the object holds state only
 * and imposes no order or relation between its members.
 */
namespace Dalnoro.SharedConcepts.ApiParamModels
{
    using System;
    using System.Diagnostics;
    using Dalnoro.Common.Predicate;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.SharedConcepts.Dto;
    public class ParamsOverCalculateSummaryInfo
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GeoupingFieldForOverSumEnumeration groupingField;
        /// <summary>
        /// DateTime is a value type, so an unset StartDate or EndDate reads as DateTime.MinValue
        /// rather than null, and nothing here requires StartDate to fall on or before EndDate.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime startDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime endDate;
        public ParamsOverCalculateSummaryInfo() : 
                base()
        {
        }
        public ServicePredicateBuilder<DtoEmployeeSummaryInformation> Predicate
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
        public GeoupingFieldForOverSumEnumeration GroupingField
        {
            get
            {
                return this.groupingField;
            }
            set
            {
                this.groupingField = value;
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
    }
}
