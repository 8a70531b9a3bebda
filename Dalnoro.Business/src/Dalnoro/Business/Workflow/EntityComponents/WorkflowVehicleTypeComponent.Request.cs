using System.Collections.Generic;
using System.Data.SqlClient;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    /// <summary>
    /// Delete looks for the requests that use the vehicle type through RequestComponent.SearchRequest
    /// and a PagingData.NullableSetFilterAndSort of another version (RequestComponent and
    /// RequestBusinessObject.SearchAndCount are out), so it stays out with them.
    /// </summary>
    public partial class WorkflowVehicleTypeComponent
    {
        public bool Delete(int id)
        {
            var connection = _databaseEntities.Database.Connection as SqlConnection;
            {
                var requestService = new RequestComponent(_databaseEntities, SharedParameter);
                // A single-id request filter is built from defaults. Any matching request blocks
                // the delete.
                var pageData = new PagingData<RequestFilter, RequestSortEnumeration>().NullableSetFilterAndSort();
                pageData.Filters.Ids = new List<int>();
                pageData.Filters.Ids.Add(id);

                // The call returns false, and no row is removed, whenever the request search
                // returns one or more rows.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(requestService.SearchRequest(pageData)))
                    return false;

                return new WorkFlowVehicleTypeBusinessObject(connection).Delete(id);
            }
        }
    }
}
