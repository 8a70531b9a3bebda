/*
 * Hands out data-access objects for shared records, one getter per repository type. Every getter
 * builds a new repository with new and passes it the one connection factory given to the
 * constructor. All repositories made by one factory therefore get their connections and command
 * timeouts from the same source. Nothing is cached: each call yields a separate object, and the
 * factory keeps no reference to what it returns. The factory holds no other state, so its getters
 * can be called in any order and any number of times.
 */
namespace Dalnoro.Data.Shared
{
    using Dalnoro.Data.Assets;

    /// <summary>
    /// Works purely by construction. A new getter added here reaches callers that use the interface
    /// only if ISharedRepositoryFactory declares it too.
    /// </summary>
    public class SharedRepositoryFactory : ISharedRepositoryFactory
    {
        /// <summary>
        /// Set once by the constructor and never replaced; every repository built here receives
        /// this same reference.
        /// </summary>
        private readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// No null check is made, so a null argument is stored and handed on unchanged to every
        /// repository the getters create.
        /// </summary>
        public SharedRepositoryFactory(IConnectionFactory connectionFactory)
        {
            // This is the only assignment to the readonly field, so using a different connection
            // source means building a new factory.
            _connectionFactory = connectionFactory;
        }

        public ILogChangeDataRepository GetLogChangeDataRepository()
        {
            // Returns a new instance on every call. Calling this getter twice gives two distinct
            // objects that share only the connection factory.
            return new LogChangeDataRepository(_connectionFactory);
        }

        public ICommandRunnerRepository GetCommandRunnerRepository()
        {
            return new CommandRunnerRepository(_connectionFactory);
        }

        public IGradeRepository GetGradeRepository()
        {
            return new GradeRepository(_connectionFactory);
        }

        /// <summary>
        /// The settings store made here reads only the first row of DalnoroConfig, and its updates
        /// have no WHERE clause. Read that class before letting the table hold more than one row.
        /// </summary>
        public ISystemConfigRepository GetSystemConfigRepository()
        {
            return new SystemConfigRepository(_connectionFactory);
        }

        public IPositionRepository GetPositionRepository()
        {
            return new PositionRepository(_connectionFactory);
        }

        public IEmpTypeRepository GetEmpTypeRepository()
        {
            return new EmpTypeRepository(_connectionFactory);
        }

        public ICalenRepository GetCalenRepository()
        {
            return new CalenRepository(_connectionFactory);
        }

        public IBranchConfigRepository GetBranchConfigRepository()
        {
            return new BranchConfigRepository(_connectionFactory);
        }

        public ILogBranchConfigRepository GetLogBranchConfigRepository()
        {
            return new LogBranchConfigRepository(_connectionFactory);
        }

        public IUserRepository GetUserRepository()
        {
            return new UserRepository(_connectionFactory);
        }

        public IUserAccessGroupRepository GetUserAccessGroupRepository()
        {
            return new UserAccessGroupRepository(_connectionFactory);
        }

        public IUserProfileRepository GetUserProfileRepository()
        {
            return new UserProfileRepository(_connectionFactory);
        }

        public IUserActivityRepository GetUserActivityRepository()
        {
            return new UserActivityRepository(_connectionFactory);
        }

        public IEmployeeMobileDataRepository GetEmployeeMobileDataRepository()
        {
            return new EmployeeMobileDataRepository(_connectionFactory);
        }

        public IUserSectionRepository GetUserSectionRepository()
        {
            return new UserSectionRepository(_connectionFactory);
        }

        public IUserEmployeeRepository GetUserEmployeeRepository()
        {
            return new UserEmployeeRepository(_connectionFactory);
        }

        public IUserFunctionRepository GetUserFunctionRepository()
        {
            return new UserFunctionRepository(_connectionFactory);
        }

        public ISpecialGroupRepository GetSpecialGroupRepository()
        {
            return new SpecialGroupRepository(_connectionFactory);
        }

        public ISpecialGroupValueRepository GetSpecialGroupValueRepository()
        {
            return new SpecialGroupValueRepository(_connectionFactory);
        }

        public IEmployeeRepository GetEmployeeRepository()
        {
            return new EmployeeRepository(_connectionFactory);
        }

        public IBranchRepository GetBranchRepository()
        {
            return new BranchRepository(_connectionFactory);
        }

        public ISectionRepository GetSectionRepository()
        {
            return new SectionRepository(_connectionFactory);
        }

        public IRadehRepository GetRadehRepository()
        {
            return new RadehRepository(_connectionFactory);
        }

        public IServiceRepository GetServiceRepository()
        {
            return new ServiceRepository(_connectionFactory);
        }

        public IVisitCardRepository GetVisitCardRepository()
        {
            return new VisitCardRepository(_connectionFactory);
        }

        public IVisitorRepository GetVisitorRepository()
        {
            return new VisitorRepository(_connectionFactory);
        }

        public IEmployeeExtendedInfoRepository GetEmployeeExtendedInfoRepository()
        {
            return new EmployeeExtendedInfoRepository(_connectionFactory);
        }

        public INotificationRepository GetNotificationRepository()
        {
            return new NotificationRepository(_connectionFactory);
        }

        public IEmpNotRepository GetEmpNoteRepository()
        {
            return new EmpNotRepository(_connectionFactory);
        }

        public IEmployeeTemplateRepository GetEmployeeTemplateRepository()
        {
            return new EmployeeTemplateRepository(_connectionFactory);
        }

        public IProductRepository GetProductRepository()
        {
            return new ProductRepository(_connectionFactory);
        }

        public IEmpBranchRepository GetEmpBranchRepositoryRepository()
        {
            return new EmpBranchRepository(_connectionFactory);
        }

        public IReportSubtitleRepository GetReportSubtitleRepository()
        {
            return new ReportSubtitleRepository(_connectionFactory);
        }

        public IMessageRepository GetMessageRepository()
        {
            return new MessageRepository(_connectionFactory);
        }

        public ISurveyServRepository GetSurveyServRepository()
        {
            return new SurveyServRepository(_connectionFactory);
        }

        public IServOpinionRepository GetServOpinionRepository()
        {
            // As with every getter here, the caller owns the returned object: the factory neither
            // tracks nor disposes it.
            return new ServOpinionRepository(_connectionFactory);
        }
    }
}
