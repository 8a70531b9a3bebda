/*
 * Builds data-access repositories on request, each one created over the single connection factory
 * passed to the constructor. Every getter works the same way: it reads the stored factory, passes
 * it to a new concrete repository, and returns that object through its interface. No instance is
 * cached or tracked, so the factory is the only state the repositories built here have in common.
 * The constructor is the only call that must come first. The class is declared partial, so its
 * members can be split across several declarations.
 */
using Dalnoro.Data.Assets;
using Dalnoro.Data.Shared;

namespace Dalnoro.Data.Repositories
{
     /// <summary>
     /// Hands out repositories that all share the one connection factory given at construction;
     /// every Get call builds a fresh repository, so callers never share repository instances, only
     /// the factory.
     /// </summary>
     public partial class DalnoroRepositoryFactory : IDalnoroRepositoryFactory
    {
        /// <summary>
        /// Set once in the constructor and readonly after that, so every repository built by one
        /// factory instance receives this same reference for as long as that instance lives.
        /// </summary>
        private readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// The factory is stored as given, with no null check; a null here only surfaces later,
        /// when a repository first uses it.
        /// </summary>
        public DalnoroRepositoryFactory(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
        public ILogChangeDataRepository GetLogChangeDataRepository()
        {
            // Nothing is stored after construction, so two calls return two distinct repository
            // objects. A caller that wants one instance reused must keep the returned reference
            // itself. The factory keeps no reference to the repository, so the caller alone
            // decides how long it lives.
            return new LogChangeDataRepository(_connectionFactory);
        }
        public ICommandRunnerRepository GetCommandRunnerRepository()
        {
            // The command runner is built like the entity repositories and receives the same
            // factory, so it gets no connection settings of its own.
            return new CommandRunnerRepository(_connectionFactory);
        }
        public IGroupRepository GetGroupRepository()
        {
            return new GroupRepository(_connectionFactory);
        }
        
        public ILogGroupRepository GetLogGroupRepository()
        {
            // The main repository and the Log-prefixed repository for one entity, such as group,
            // shift or param file, are separate getters returning independent objects. The shared
            // connection factory is the only thing linking them.
            return new LogGroupRepository(_connectionFactory);
        }
       
        public IGrpShiftRepository GetGrpShiftRepository()
        {
            return new GrpShiftRepository(_connectionFactory);
        }

        public IShiftRepository GetShiftRepository()
        {
            return new ShiftRepository(_connectionFactory);
        }

        public ILogShiftRepository GetLogShiftRepository()
        {
            return new LogShiftRepository(_connectionFactory);
        }
        public IHpShiftRepository GetHpShiftRepository()
        {
            return new HpShiftRepository(_connectionFactory);
        }
        /// <summary>
        /// The interface name and the concrete class name differ here: IEmpTypeRepository is served
        /// by EmployeeTypeRepository.
        /// </summary>
        public IEmpTypeRepository GetEmpTypeRepository()
        {
            // The concrete type created here is EmpTypeRepository, returned as IEmpTypeRepository.
            // Changing the class constructed here changes what every caller of this getter
            // receives, while their code stays the same.
            return new EmpTypeRepository(_connectionFactory);
        }
       
        public ICardTypeRepository GetCardTypeRepository()
        {
            return new CardTypeRepository(_connectionFactory);
        }
        /// <summary>
        /// WorkFlowRepositoryFactory builds the same repository type, so both factories give
        /// equivalent instances when handed the same connection factory.
        /// </summary>
        public IWorkflowCardTypeRepository GetWorkflowCardTypeRepository()
        {
            return new WorkflowCardTypeRepository(_connectionFactory);
        }
        public ICardRepository GetCardRepository()
        {
            return new CardRepository(_connectionFactory);
        }
        public IParamFileMonthlyRepository GetParamFileMonthlyRepository()
        {
            return new ParamFileMonthlyRepository(_connectionFactory);
        }

        public IParamFileYearlyRepository GetParamFileYearlyRepository()
        {
            return new ParamFileYearlyRepository(_connectionFactory);
        }
        public ILogParamFileMonthlyRepository GetLogParamFileMonthlyRepository()
        {
            return new LogParamFileMonthlyRepository(_connectionFactory);
        }

        public ILogParamFileYearlyRepository GetLogParamFileYearlyRepository()
        {
            return new LogParamFileYearlyRepository(_connectionFactory);
        }

        public IBranchCardRepository GetBranchCardRepository()
        {
            return new BranchCardRepository(_connectionFactory);
        }
        public IUserCardRepository GetUserCardRepository()
        {
            return new UserCardRepository(_connectionFactory);
        }
        public IUserGateRepository GetUserGateRepository()
        {
            return new UserGateRepository(_connectionFactory);
        }
        public IUserSectionRepository GetUserSectionRepository()
        {
            return new UserSectionRepository(_connectionFactory);
        }
        public IDalnoroBranchConfigRepository GetDalnoroBranchConfigRepository()
        {
            return new DalnoroBranchConfigRepository(_connectionFactory);
        }

       
        public IDalnoroUserRepository GetDalnoroUserRepository()
        {
            return new DalnoroUserRepository(_connectionFactory);
        }

     
        public IDalnoroEmployeeRepository GetDalnoroEmployeeRepository()
        {
            return new DalnoroEmployeeRepository(_connectionFactory);
        }

        /// <summary>
        /// This and GetDalnoroSectionRepository build the same DalnoroSectionRepository type, so either
        /// name gives an equivalent repository.
        /// </summary>
        public IDalnoroSectionRepository GetSectionRepository()
        {
            return new DalnoroSectionRepository(_connectionFactory);
        }

        public ISectionShiftRepository GetSectionShiftRepository()
        {
            return new SectionShiftRepository(_connectionFactory);
        }

        public IDalnoroSectionRepository GetDalnoroSectionRepository()
        {
            // Returns a new DalnoroSectionRepository on each call, just as GetSectionRepository
            // does. A repository obtained from one getter is therefore never the same object as
            // one from the other, or as one from an earlier call to the same getter.
            return new DalnoroSectionRepository(_connectionFactory);
        }
        public IEmpGrpRepository GetEmpGrpRepository()
        {
            return new EmpGrpRepository(_connectionFactory);
        }

        public IEmpShiftRepository GetEmpShiftRepository()
        {
            return new EmpShiftRepository(_connectionFactory);
        }
        public IMonthSpecTitleRepository GetMonthSpecTitleRepository()
        {
            return new MonthSpecTitleRepository(_connectionFactory);
        }
        public IEmpYearSpecRepository GetEmpYearSpecRepository()
        {
            return new EmpYearSpecRepository(_connectionFactory);
        }

        public IGateRepository GetGateRepository()
        {
            return new GateRepository(_connectionFactory);
        }


        public IDeviceRepository GetDeviceRepository()
        {
            // Only the connection factory is passed to each repository, so no entity, user, device
            // or branch context is attached at construction. Any such context has to be supplied
            // later, in the calls made on the returned object.
            return new DeviceRepository(_connectionFactory);
        }
        public IDeviceSpecialCardRepository GetDeviceSpecialCardRepository()
        {
            return new DeviceSpecialCardRepository(_connectionFactory);
        }
        public IDeviceDeactiveTimeRepository GetDeviceDeactiveTimeRepository()
        {
            return new DeviceDeactiveTimeRepository(_connectionFactory);
        }

        public IDataFileRepository GetDataFileRepository()
        {
            return new DataFileRepository(_connectionFactory);
        }

        public ILogDataFileRepository GetLogDataFileRepository()
        {
            return new LogDataFileRepository(_connectionFactory);
        }

        public IOverTimeRepository GetOverTimeRepository()
        {
            // Each getter is a single constructor call with no branching or error handling. An
            // exception can only come from the repository's own constructor, and it reaches the
            // caller unchanged.
            return new OverTimeRepository(_connectionFactory);

        }

        public IOversRepository GetOversRepository()
        {
            return new OversRepository(_connectionFactory);

        }

        public ILogOversRepository GetLogOversRepository()
        {
            return new LogOversRepository(_connectionFactory);
        }

        public IEzReasonRepository GetEzReasonRepository()
        {
            return new EzReasonRepository(_connectionFactory);
        }

        public IPayStructureRepository GetPayStructureRepository()
        {
            return new PayStructureRepository(_connectionFactory);
        }
        public IPartTimeRepository GetPartTimeRepository()
        {
            return new PartTimeRepository(_connectionFactory);
        }

        public ISampleRepository GetSampleRepository()
        {
            return new SampleRepository(_connectionFactory);
        }
        public IHandworkRepository GetHandworkRepository()
        {
            return new HandworkRepository(_connectionFactory);
        }
        public IDailyWorkRepository GetDailyWorkRepository()
        {
            return new DailyWorkRepository(_connectionFactory);
        }
        public IKarkardRepository GetKarkardRepository()
        {
            return new KarkardRepository(_connectionFactory);
        }

        /// <summary>
        /// Returns the shared factory itself rather than a copy, so callers can open connections
        /// beside the repositories built here.
        /// </summary>
        public IConnectionFactory GetConnectionFactory()
        {
            return _connectionFactory;
        }

        public IMorMamRepository GetMorMamRepository()
        {
            return new MorMamRepository(_connectionFactory);
        }

        public ILogMorMamRepository GetLogMorMamRepository()
        {
            return new LogMorMamRepository(_connectionFactory);
        }
        public IHospitalProductivityRepository GetHospitalProductivityRepository()
        {
            // Like the other getters, this one returns the repository through its interface, so
            // callers depend only on IHospitalProductivityRepository. The concrete class can be
            // swapped on this line without changing them.
            return new HospitalProductivityRepository(_connectionFactory);
        }
    }
}
