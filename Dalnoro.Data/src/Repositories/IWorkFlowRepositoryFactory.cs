/*
 * Declares one factory method that hands out an IWorkflowCardTypeRepository.
 */
namespace Dalnoro.Data.Repositories
{
    public interface IWorkFlowRepositoryFactory
    {
        IWorkflowCardTypeRepository GetWorkflowCardTypeRepository();
    }
}
