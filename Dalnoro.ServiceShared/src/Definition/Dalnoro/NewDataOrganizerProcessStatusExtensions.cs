using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.Definition.Dalnoro
{
    /// <summary>
    /// A data-organizer status as the general operation status: both enums carry the same numeric
    /// codes (the 7001.. data-organizer block), so the code is kept as it is.
    /// </summary>
    public static class NewDataOrganizerProcessStatusExtensions
    {
        public static OperationResultStatus Convert(this NewDataOrganizerProcessStatus processStatus)
        {
            return (OperationResultStatus)(int)processStatus;
        }
    }
}
