/*
 * Holds a predicate builder over DtoUser together with field values for an update, as settable
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;

using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.ApiParamModels {
    public class ParamsAccountUserBulkSave {
        public ParamsAccountUserBulkSave() { }

        public ServicePredicateBuilder<DtoUser> Predicate { get; set; }
        /// <summary>
        /// A list of key-value pairs, unlike a dictionary, can hold the same field key more than
        /// once.
        /// </summary>
        public List<KeyValuePair<string, object>> FieldAndValueForUpdate { get; set; }
    }
}
