/*
 * Creates workflow repositories that share the injected connection factory; each call returns a
 * new WorkflowCardTypeRepository built on it.
 */
using Dalnoro.Data.Assets;
using Dalnoro.Data.Shared;

namespace Dalnoro.Data.Repositories
{
    public class WorkFlowRepositoryFactory : IWorkFlowRepositoryFactory
    {

        #region Constants and Fields

        private readonly IConnectionFactory _connectionFactory;

        #endregion
        #region Constructor
        public WorkFlowRepositoryFactory(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
        #endregion

        public IWorkflowCardTypeRepository GetWorkflowCardTypeRepository()
        {
            return new WorkflowCardTypeRepository(_connectionFactory);
        }

    }
}
