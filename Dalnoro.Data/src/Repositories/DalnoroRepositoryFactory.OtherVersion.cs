using Dalnoro.Data.Assets;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// Stays out: DalnoroLogEmployeeRepository is another product's (Employeenum, EmprandOrgname's
    /// Kargahdesc/Isbime/Bank* columns, SharedParameters.User.Settings.RecordState, YearMonthHelper,
    /// and a LogEmployeeBaseRepository that stands nowhere); NewDalnoroLogEmployee and the LogEmployee
    /// table of this version hold none of them, and no caller here reads this repository.
    /// </summary>
    public partial class DalnoroRepositoryFactory
    {
        /// <summary>
        /// Returns LogEmployeeRepository typed as IDalnoroLogEmployeeRepository, so the method name
        /// drops the Dalnoro prefix that the interface keeps.
        /// </summary>
        public IDalnoroLogEmployeeRepository GetLogEmployeeRepository()
        {
            return new DalnoroLogEmployeeRepository(_connectionFactory);
        }
    }
}
