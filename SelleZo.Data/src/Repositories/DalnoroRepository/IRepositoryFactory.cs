/*
 * Declares thirteen parameterless accessors, one for each repository interface, so a caller can
 * obtain every repository from one object.
 */
namespace SelleZo.Data.Repositories.DalnoroRepository
{
    public interface IRepositoryFactory
    {
        IBranchRepository BranchRepository();
        IBranchCardRepository BranchCardRepository();
        IBranchConfigRepository BranchConfigRepository();
        IDataFileRepository DataFileRepository();
        IDataFileURepository DataFileURepository();
        IDeviceRepository DeviceRepository();
        IDeviceDeActiveTimeRepository DeviceDeActiveTimeRepository();
        IEmployeeRepository EmployeeRepository();
        IEmployeeExtendedInfoRepository EmployeeExtendedInfoRepository();
        IEmployeeTemplateRepository EmployeeTemplateRepository();
        IDalnoroConfigRepository DalnoroConfigRepository();
        ILogDataFileRepository LogDataFileRepository();
        /// <summary>
        /// This is the only accessor whose interface declares no Search, just an Insert that
        /// returns nothing.
        /// </summary>
        ITimeRecordsRepository TimeRecordsRepository();
    }
}
