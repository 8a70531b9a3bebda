/*
 * Wraps an employee DTO with an optional integer log id, which is null unless it is set.
 */
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    public class ParamsEmployeeEdit
    {
        public DtoEmployee Entity { get; set; }
        public int? LogId { get; set; }
    }
}
