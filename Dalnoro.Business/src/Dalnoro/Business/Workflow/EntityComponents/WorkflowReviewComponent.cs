/*
 * Reads and writes manager reviews on workflow requests through WorkflowReviewBusinessObject. Each
 * call gets a fresh connection from GConnection and a new business object. Insert and Update pass
 * the current user's employee number, which they look up through an AccountComponent built on the
 * same context and shared parameters.
 */
using System.Collections.Generic;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;
using Dalnoro.SharedConcepts.DtoMobile;
using ServiceShared;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public class WorkflowReviewComponent : BaseComponent
    {
        public WorkflowReviewComponent(DalnoroEntities database, SharedParameters sharedParameter) : base(database, sharedParameter) { }

        /// <summary>
        /// isShowPersonFilter is passed through unchanged, and no filtering happens here.
        /// </summary>
        public List<DtoMobileReview> GetManagerReviewsByRequestId(int requestId, bool isShowPersonFilter)
        {
            // The workflow business objects' own connection (GConnection), disposed when this
            // block ends.
            using (var connection = GConnection.ConnectionString())
            {
                return new WorkflowReviewBusinessObject(connection).GetManagerReviewsByRequestId(requestId, isShowPersonFilter);
            }
        }

        public int Insert(int requestId, string description, bool isShowPersonal)
        {
            using (var connection = GConnection.ConnectionString())
            {
                using (var accountComponent = new AccountComponent(_databaseEntities, SharedParameter))
                {
                    // The account component is disposed as soon as the user is read. If the cached
                    // user has no employee number, GetValueOrDefault passes 0 in its place.
                    var createrUser = accountComponent.GetUserCache();
                    return new WorkflowReviewBusinessObject(connection).Insert(requestId, description, isShowPersonal, createrUser.Emp_No.GetValueOrDefault());
                }
            }
        }

        /// <summary>
        /// Follows the same flow as Insert but is keyed by the review id instead of the request id.
        /// The current user's employee number is looked up and passed again.
        /// </summary>
        public int Update(int reviewId, string description, bool isShowPersonal)
        {
            using (var connection = GConnection.ConnectionString())
            {
                using (var accountComponent = new AccountComponent(_databaseEntities, SharedParameter))
                {
                    var createrUser = accountComponent.GetUserCache();
                    return new WorkflowReviewBusinessObject(connection).Update(reviewId, description, isShowPersonal, createrUser.Emp_No.GetValueOrDefault());
                }
            }
        } 
    }
}
