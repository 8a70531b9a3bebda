/*
 * Parameter objects for employee queries, each a set of public auto-properties with no validation
 * or behaviour. Every one builds its filter with a ServicePredicateBuilder over
 * DtoEmployeeSummaryInformation. They differ in the time window they take. The troubleshooting and
 * shift classes take a StartDate/EndDate range, and the ezafe and hozour classes take a single
 * Date with int time values and flags.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using System;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// This class has the same inputs as ParamsDailyTroubleshootingFullPreficate, except that its
    /// predicate targets DtoEmployeeSummaryInformation.
    /// </summary>
    public class ParamsDailyTroubleshooting
    {
        public ServicePredicateBuilder<DtoEmployeeSummaryInformation> Predicate { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool FilterManualWork { get; set; }
        public bool FilterCompleteWork { get; set; }

        public List<DtoCalculationDailyTrubleshootingCondition> Conditions { get; set; }
    }

    public class ParamsGetEmployeeInShift
    {
        public ServicePredicateBuilder<DtoEmployeeSummaryInformation> Predicate { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// Int16 is a short, so the shift number is limited to -32768..32767.
        /// </summary>
        public Int16 Shift_No { get; set; }
    }

    public class ParamsGetEmployeeInEzafe
    {
        public ServicePredicateBuilder<DtoEmployeeSummaryInformation> Predicate { get; set; }
        public DateTime Date { get; set; }
        public int Time { get; set; }
    }

    public class ParamsGetEmployeeHozourInInterval
    {
        public ServicePredicateBuilder<DtoEmployeeSummaryInformation> Predicate { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// StartTime and EndTime are plain ints paired with Date, and this type does not fix their
        /// unit or their order.
        /// </summary>
        public int StartTime { get; set; }
        public int EndTime { get; set; }
        public bool OnlyPresentEmployees { get; set; }
        public bool ReportHourlyMorMamUser { get; set; }
    }

    public class ParamsGetEzafeInDate
    {
        public ServicePredicateBuilder<DtoEmployeeSummaryInformation> Predicate { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// Either bound may be null so that only one side of the range is set.
        /// </summary>
        public int? MinimumEzafe { get; set; }
        public int? MaximumEzafe { get; set; }
        public bool ReturnIo { get; set; }
        public bool CalculateUnusedOvers { get; set; }
    }
}
