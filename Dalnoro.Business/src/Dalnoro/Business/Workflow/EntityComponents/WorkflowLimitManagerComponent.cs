using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;
using Dalnoro.SharedConcepts.WorkflowDto;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace Dalnoro.Business.Workflow.EntityComponents
{
    /// <summary>
    /// Handler of Limit Manager
    /// </summary>
    public class WorkflowLimitManagerComponent : BaseComponent
    {
        /// <summary>
        /// Business Object
        /// </summary>
        private readonly WorkflowLimitManagerBusinessObject _limitManagerBusinessObject;

        /// <summary>
        /// Limit Manager CTOR 
        /// </summary>
        /// <param name="database"> Database Entities </param>
        /// <param name="sharedParameter"> Shared Properties </param>
        public WorkflowLimitManagerComponent(DalnoroEntities database, global::ServiceShared.SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {
            var sqlConnection = GConnection.ConnectionString();
            _limitManagerBusinessObject = new WorkflowLimitManagerBusinessObject(sqlConnection);
        }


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
            // The current user's branch is read from the account cache. It is passed as the third
            // argument together with the requested section.
            var component = new AccountComponent(_databaseEntities, SharedParameter);
            try
            {
                var userCache = component.GetUserCache();

                return _limitManagerBusinessObject.GetWorkflowCardTypeLimitForSectionAndManager(secNo, managerEmpNo, userCache.BranchCode);
            }
            finally
            {
                // Runs even if reading the user cache or the query throws.
                component?.Dispose();
            }
        }


        /// <summary>
        /// Gets Workflow Card Type For Special Cartable
        /// </summary>
        /// <param name="managerEmpNo"> Manager Employee Number</param>
        /// <returns>
        /// List of Workflow Limit Manager Entities
        /// </returns>
        public List<DtoWorkflowLimitManager> GetWorkflowCardTypeForSpecialCartable(int managerEmpNo)
        {
            return _limitManagerBusinessObject.GetWorkflowCardTypeForSpecialCartable(managerEmpNo);
        }


        /// <summary>
        /// Gets Limit Manager By Requests
        /// </summary>
        /// <param name="requestList">Request List</param>
        /// <returns>
        /// Data Table
        /// </returns>
        public DataTable GetLimitManagerByRequests(string requestList)
        {
            // The request list is handed over as one string, unparsed.
            return _limitManagerBusinessObject.GetLimitManagerByRequests(requestList);
        }


        /// <summary>
        /// Insert Limit Manager to Database
        /// </summary>
        /// <param name="limitManagers"> Collection of Limit Manager Entities </param>
        /// <returns>
        /// False if the collection is empty, otherwise true.
        /// </returns>
        public bool InsertLimitManager(List<DtoWorkflowLimitManager> limitManagers)
        {
            // A null or empty list returns false before anything is deleted.
            if (CollectionHelper.IsCollectionNullOrEmpty(limitManagers))
                return false;

            // Old rows are deleted using only the first item's Sec_No and ManagerEmp_No.
            // Every item in the list is expected to share those values, or other rows stay in
            // place.
            var first = limitManagers.First();
            bool oldLimitsDeleted = _limitManagerBusinessObject.DeleteLimitManager(first.Sec_No, first.ManagerEmp_No);

            // Inserts run one by one after the delete. Their individual results are not checked,
            // so true is returned whenever the list was non-empty.
            foreach (var limitManager in limitManagers)
            {
                bool inserted = _limitManagerBusinessObject.InsertLimitManager(limitManager);
            }
            return true;
        }
    }
}
