/*
 * Combines an employee predicate builder, a start and an end date, and a data organizer
 * configuration DTO into one parameter object.
 */
using System;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    public class ParamsEmployeeGetDayRelatedDataWithConfig
    {
        public ServicePredicateBuilder<DtoEmployee> Predicate { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// Like the predicate, this configuration is null until a caller assigns it.
        /// </summary>
        public DtoDataOrganizerConfiguration Config { get; set; }
    }
}
