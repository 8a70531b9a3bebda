/*
 * Holds the shared request parameters and two repository factories for workflow components. The
 * parameters can be read by any caller, while the workflow and shared repository factories are
 * reachable only from derived classes.
 */
using ServiceShared;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public class NewWorkflowBaseComponent
    {
        // ReSharper disable once InconsistentNaming
        private readonly SharedParameters _sharedParameter;
        private readonly IWorkFlowRepositoryFactory _workFlowRepoDb;
        private readonly ISharedRepositoryFactory _sharedRepoDb;

        public SharedParameters SharedParameter => _sharedParameter;

        protected IWorkFlowRepositoryFactory WorkFlowRepoFactory => _workFlowRepoDb;

        protected ISharedRepositoryFactory SharedRepoFactory => _sharedRepoDb;
    }
}
