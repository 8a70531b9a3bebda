namespace Dalnoro.Data.Repositories
{
    /// <summary>See DalnoroRepositoryFactory.OtherVersion.cs: another product's employee log store; stays out.</summary>
    public partial interface IDalnoroRepositoryFactory
    {
        IDalnoroLogEmployeeRepository GetLogEmployeeRepository();
    }
}
