using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// A day's calculation error as the general operation status: both enums carry the same
    /// numeric codes (the 8001.. calculation-process block), so the code is kept as it is.
    /// </summary>
    public static class CalculationProcessErrorsExtensions
    {
        public static OperationResultStatus Convert(this CalculationProcessErrors processError)
        {
            return (OperationResultStatus)(int)processError;
        }
    }
}
