/*
 * Carries an employee predicate builder, a date, integer start and end times, a current and a new
 * status, and an integer duration.
 */
using System;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    public class ParamsDataFilePutStatus
    {
        public ServicePredicateBuilder<DtoEmployee> Predicate { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// The times and the duration are plain ints with no unit or range enforced here. If unset,
        /// they are zero.
        /// </summary>
        public int StartTime { get; set; }
        public int EndTime { get; set; }
        public CardNumberEnumeration CurrentStatus { get; set; }
        public CardNumberEnumeration NewStatus { get; set; }
        public int Duration { get; set; }
    }
}
