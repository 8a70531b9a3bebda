/*
 * Pairs an employee predicate builder with a list of string-keyed values as one parameter object.
 */
using System;
using System.Collections.Generic;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    public class ParamsEmployeeBulkSaveWithKeyPair
    {
        public ServicePredicateBuilder<DtoEmployee> Predicate { get; set; }
        /// <summary>
        /// Values are typed as object, so their types are not checked here. The list itself is null
        /// until it is assigned.
        /// </summary>
        public List<KeyValuePair<string, object>> FieldAndValueForUpdate { get; set; }
    }
}
