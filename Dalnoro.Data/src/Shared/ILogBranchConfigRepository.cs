using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations LogBranchConfigRepository offers to its callers.
    /// </summary>
    public interface ILogBranchConfigRepository
    {
        /// <summary>
        /// Takes the branch code, the caller's SharedParameters and the change type to log.
        /// </summary>
        void InsertNewLogBranchConfig(int branchCode, SharedParameters sharedParameters, ChangeTypesForLog changeType);
    }
}
