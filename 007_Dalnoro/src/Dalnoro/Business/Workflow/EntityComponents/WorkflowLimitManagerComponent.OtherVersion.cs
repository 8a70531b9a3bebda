using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.SharedConcepts.WorkflowDto;
using System.Collections.Generic;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    /// <summary>
    /// Reads the current user's section from AccountComponent.GetUserCache (UserCache.SecNo), both
    /// of another version; the business object here takes the user's branch code. Stays out.
    /// </summary>
    public partial class WorkflowLimitManagerComponent
    {
        /// <summary>
        /// Gets Workflow Card Type Limit For Section And Manager
        /// </summary>
        /// <param name="secNo"> Section Number </param>
        /// <param name="managerEmpNo"> Manager Employee Number </param>
        /// <returns>
        /// List of Workflow Limit Manager Entities
        /// </returns>
        public List<DtoWorkflowLimitManager> GetWorkflowCardTypeLimitForSectionAndManager(int secNo, long managerEmpNo)
        {
            // The current user's section is read from the account cache. It is passed as the third
            // argument together with the requested section.
            var component = new AccountComponent(_databaseEntities, SharedParameter);
            try
            {
                var userCache = component.GetUserCache();

                return _workflow.GetWorkflowCardTypeLimitForSectionAndManager(secNo, managerEmpNo, userCache.SecNo);
            }
            finally
            {
                // Runs even if reading the user cache or the query throws.
                component?.Dispose();
            }
        }
    }
}
