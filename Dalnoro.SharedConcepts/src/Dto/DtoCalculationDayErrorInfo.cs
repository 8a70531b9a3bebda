/*
 * Pairs one date value with the error statuses recorded for that day.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoCalculationDayErrorInfo
    {
        public int Date { get; set; }
        public DalnoroDefinitions.OperationResultStatus[] Errors { get; set; }
    }
}
