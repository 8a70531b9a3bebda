/*
 * Defines one insert that logs a group change with its change type.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;

namespace Dalnoro.Data.Repositories
{
    public interface ILogGroupRepository
    {
        void Insert(short groupNumber, SharedParameters sharedParameters, ChangeTypesForLog changeType);
    }
}
