/*
 * Pairs an employee predicate builder with a single integer EsteSaveValue, which is zero if unset.
 */
using Dalnoro.Common.Predicate;
using System;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    public class ParamsEmployeeBulkSaveForEstehSaveMain
    {
        public ServicePredicateBuilder<DtoEmployee> Predicate { get; set; }
        public int EsteSaveValue { get; set; }
    }
}
