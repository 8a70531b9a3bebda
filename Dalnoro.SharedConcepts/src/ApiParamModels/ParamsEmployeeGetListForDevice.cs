/*
 * Pairs an employee predicate builder with an integer device number, which is zero when unset.
 */
using System;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    public class ParamsEmployeeGetListForDevice
    {
        public ServicePredicateBuilder<DtoEmployee> Predicate { get; set; }
        public int DeviceNumber { get; set; }
    }
}
