/*
 * Pairs an employee predicate builder with a start and an end date. The builder is null until it
 * is assigned.
 */
using System;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    public class ParamsEmployeeAndInterval
    {
        public ServicePredicateBuilder<DtoEmployee> Predicate { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
