/*
 * Like the monthly variant, but keyed by branch code and year only.
 */
using ServiceShared;

namespace Dalnoro.Data.Repositories
{
    public interface ILogParamFileYearlyRepository
    {
        void Insert(int branchCode, int year, SharedParameters sharedParameters, SharedConcepts.DalnoroDefinitions.ChangeTypesForLog changeType);
    }
}
