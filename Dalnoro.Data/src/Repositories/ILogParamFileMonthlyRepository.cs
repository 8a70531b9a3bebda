/*
 * Declares one void Insert keyed by branch code, year and month, with a change type.
 */
using ServiceShared;

namespace Dalnoro.Data.Repositories
{
    public interface ILogParamFileMonthlyRepository
    {
        void Insert(int branchCode, int year, int month, SharedParameters sharedParameters, SharedConcepts.DalnoroDefinitions.ChangeTypesForLog changeType);
    }
}
