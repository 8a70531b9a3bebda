/*
 * Pairs an employee predicate builder with a start date, an end date and a change type in one
 * parameter object.
 */
using System;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    public class ParamsDataFileGetChanges
    {
        public ServicePredicateBuilder<DtoEmployee> Predicate { get; set; }
        /// <summary>
        /// Nothing here requires the start date to come before the end date. An unset date is
        /// DateTime.MinValue.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public ReportLogDataFileTypeEnumeration ChangeType { get; set; }
    }
}
