/*
 * Declares a single insert of one NewEmpBranch entity.
 */
using Dalnoro.ServiceShared.Dto.Shared;

namespace Dalnoro.Data.Shared
{
    public interface IEmpBranchRepository
    {
        void Insert(NewEmpBranch entity);
    }
}
