
namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations SharedRepositoryFactory offers to its callers.
    /// </summary>
    public interface ISharedRepositoryFactory
    {
        /// <summary>
        /// Each member returns one repository by its interface. Whether calls share an instance is
        /// left to the implementing class.
        /// </summary>
        ILogChangeDataRepository GetLogChangeDataRepository();

        ICommandRunnerRepository GetCommandRunnerRepository();

        IGradeRepository GetGradeRepository();

        ISystemConfigRepository GetSystemConfigRepository();

        IPositionRepository GetPositionRepository();

        IEmpTypeRepository GetEmpTypeRepository();

        ICalenRepository GetCalenRepository();

        IBranchConfigRepository GetBranchConfigRepository();

        ILogBranchConfigRepository GetLogBranchConfigRepository();

        IUserRepository GetUserRepository();

        IUserAccessGroupRepository GetUserAccessGroupRepository();

        IUserProfileRepository GetUserProfileRepository();

        IUserActivityRepository GetUserActivityRepository();

        IEmployeeMobileDataRepository GetEmployeeMobileDataRepository();

        IUserSectionRepository GetUserSectionRepository();

        IUserEmployeeRepository GetUserEmployeeRepository();

        IUserFunctionRepository GetUserFunctionRepository();

        ISpecialGroupRepository GetSpecialGroupRepository();

        ISpecialGroupValueRepository GetSpecialGroupValueRepository();

        IEmployeeRepository GetEmployeeRepository();

        IBranchRepository GetBranchRepository();

        ISectionRepository GetSectionRepository();

        IRadehRepository GetRadehRepository();

        IServiceRepository GetServiceRepository();

        IVisitCardRepository GetVisitCardRepository();

        IVisitorRepository GetVisitorRepository();

        IEmployeeExtendedInfoRepository GetEmployeeExtendedInfoRepository();

        INotificationRepository GetNotificationRepository();

        /// <summary>
        /// The method name says EmpNote, while the returned type is IEmpNotRepository.
        /// </summary>
        IEmpNotRepository GetEmpNoteRepository();

        IEmployeeTemplateRepository GetEmployeeTemplateRepository();

        IProductRepository GetProductRepository();

        /// <summary>
        /// The returned type is IEmpBranchRepository.
        /// </summary>
        IEmpBranchRepository GetEmpBranchRepositoryRepository();

        IReportSubtitleRepository GetReportSubtitleRepository();

        IMessageRepository GetMessageRepository();

        ISurveyServRepository GetSurveyServRepository();

        IServOpinionRepository GetServOpinionRepository();
    }
}
