/*
 * Groups data access behind a single factory that has one parameterless getter per repository
 * interface, so callers get every repository from one object. The interface is partial, so the
 * language allows more getters to be declared in other parts of the same interface. Besides
 * repositories, it hands out an IConnectionFactory, drawing on types from the Assets and Shared
 * namespaces imported above. All getters take no arguments, so any configuration a repository
 * needs must come from the implementing factory.
 */
using Dalnoro.Data.Assets;
using Dalnoro.Data.Shared;

namespace Dalnoro.Data.Repositories
{
    public partial interface IDalnoroRepositoryFactory
    {
        /// <summary>
        /// Each getter only fixes the interface type returned. Whether a call yields a fresh or a
        /// reused instance is decided by the implementing class.
        /// </summary>
        ILogChangeDataRepository GetLogChangeDataRepository();
        ICommandRunnerRepository GetCommandRunnerRepository();
        IGroupRepository GetGroupRepository();
        ILogGroupRepository GetLogGroupRepository();
        IGrpShiftRepository GetGrpShiftRepository();
        IShiftRepository GetShiftRepository();
        ILogShiftRepository GetLogShiftRepository();
        IHpShiftRepository GetHpShiftRepository();
        ICardTypeRepository GetCardTypeRepository();
        IWorkflowCardTypeRepository GetWorkflowCardTypeRepository();
        ICardRepository GetCardRepository();
        IParamFileMonthlyRepository GetParamFileMonthlyRepository();
        IParamFileYearlyRepository GetParamFileYearlyRepository();
        ILogParamFileMonthlyRepository GetLogParamFileMonthlyRepository();
        ILogParamFileYearlyRepository GetLogParamFileYearlyRepository();
        /// <summary>
        /// Returns the branch configuration repository, which holds the Dalnoro and workflow update
        /// and search methods.
        /// </summary>
        IDalnoroBranchConfigRepository GetDalnoroBranchConfigRepository();
        IBranchCardRepository GetBranchCardRepository();
        IUserCardRepository GetUserCardRepository();
        IUserGateRepository GetUserGateRepository();
        IUserSectionRepository GetUserSectionRepository();
        IDalnoroUserRepository GetDalnoroUserRepository();
        /// <summary>
        /// Returns the employee repository, whose queries all take the currentState flag.
        /// </summary>
        IDalnoroEmployeeRepository GetDalnoroEmployeeRepository();
        ISectionShiftRepository GetSectionShiftRepository();
        IDalnoroSectionRepository GetDalnoroSectionRepository();
        IEmpGrpRepository GetEmpGrpRepository();
        IEmpShiftRepository GetEmpShiftRepository();
        IMonthSpecTitleRepository GetMonthSpecTitleRepository();
        IEmpYearSpecRepository GetEmpYearSpecRepository();
        IGateRepository GetGateRepository();
        IDeviceRepository GetDeviceRepository();
        IDeviceSpecialCardRepository GetDeviceSpecialCardRepository();
        IDeviceDeactiveTimeRepository GetDeviceDeactiveTimeRepository();
        IDataFileRepository GetDataFileRepository();
        ILogDataFileRepository GetLogDataFileRepository();
        IOverTimeRepository GetOverTimeRepository();
        IOversRepository GetOversRepository();
        ILogOversRepository GetLogOversRepository(); 
        IEzReasonRepository GetEzReasonRepository();
        IPayStructureRepository GetPayStructureRepository();
        IPartTimeRepository GetPartTimeRepository();
        ISampleRepository GetSampleRepository();
        IHandworkRepository GetHandworkRepository();
        IDailyWorkRepository GetDailyWorkRepository();
        IKarkardRepository GetKarkardRepository();
        /// <summary>
        /// This is the only getter here that returns a connection factory rather than a repository
        /// interface.
        /// </summary>
        IConnectionFactory GetConnectionFactory();
        IMorMamRepository GetMorMamRepository();
        ILogMorMamRepository GetLogMorMamRepository();
        IHospitalProductivityRepository GetHospitalProductivityRepository();
    }
}
