/*
 * Parameter objects that carry a request's inputs as plain settable properties, with no logic of
 * their own. Each pairs a ServicePredicateBuilder over an employee DTO type with further filters.
 * Three of them add a StartDate/EndDate range, and the last one takes SpecCode and PersianYear
 * instead.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using System;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    public class ParamsKarkardGetHozourTimeInDay
    {
        public ServicePredicateBuilder<DtoEmployeeSummaryInformation> Predicate { get; set; }
        
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        /// <summary>
        /// These bounds are nullable, so a caller can leave either end of the shift range unset;
        /// the same holds for the ezafe pair below.
        /// </summary>
        public int? MinShiftHozour { get; set; }
        public int? MaxShiftHozour { get; set; }

        public int? MinEzafeHozour { get; set; }
        public int? MaxEzafeHozour { get; set; }
    }

    public class ParamsKarkerdMonthlyTroubleshooting
    {
        public ServicePredicateBuilder<DtoEmployeeSummaryInformation> Predicate { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public DtoCalculationMonthlyTrubleshootingCondition Condition { get; set; }
    }

    public class ParamsDailyTroubleshootingFullPreficate
    {
        /// <summary>
        /// Unlike the two classes above, this predicate is built over DtoEmployee rather than
        /// DtoEmployeeSummaryInformation.
        /// </summary>
        public ServicePredicateBuilder<DtoEmployee> Predicate { get; set; }
        public bool FilterManualWork { get; set; }
        public bool FilterCompleteWork { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// Several daily conditions can be passed at once; the list is null unless the caller sets
        /// it, since there is no initializer.
        /// </summary>
        public List<DtoCalculationDailyTrubleshootingCondition> Conditions { get; set; }
    }

    public class ParamsEmployeeGetListForEmpYearSpecSummaryInformations
    {
        public ServicePredicateBuilder<DtoEmployee> Predicate { get; set; }
        public int SpecCode { get; set; }
        public int PersianYear { get; set; }
    }
}
