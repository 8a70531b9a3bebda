/*
 * Declares one void Insert keyed by a short shift number and a change type.
 */
using ServiceShared;

namespace Dalnoro.Data.Repositories
{
    public interface ILogShiftRepository
    {
        void Insert(short shiftNumber, SharedParameters sharedParameters, SharedConcepts.DalnoroDefinitions.ChangeTypesForLog changeType);
    }
}
