using System.Collections.Generic;
using System.Data;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using ServiceShared;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    /// <summary>
    /// Vehicle types, kept while requests still use them.
    /// </summary>
    public class WorkflowVehicleTypeComponent : BaseComponent
    {
        public WorkflowVehicleTypeComponent(DalnoroEntities database, SharedParameters sharedParameter) : base(database, sharedParameter) { }
        public List<DtoVehicleType> GetAll()
        {

            // Each call opens a short-lived business object on the context's connection, and the
            // using block disposes that connection.
            using (var connection = _databaseEntities.Database.Connection as IDbConnection)
            {
                return new WorkflowVehicleTypeBusinessObject(connection).GetAll();
            }


        }

        public bool Update(DtoVehicleType vehicleType)
        {

            using (var connection = _databaseEntities.Database.Connection as IDbConnection)
            {
                return new WorkflowVehicleTypeBusinessObject(connection).Update(vehicleType);
            }
        }

        public bool Delete(int id)
        {
            using (var connection = _databaseEntities.Database.Connection as IDbConnection)
            {
                var requestService = new RequestComponent(_databaseEntities, CurrentCallSharedParameter);
                // A single-id request filter is built from defaults. Any matching request blocks
                // the delete.
                var pageData = new PagingData<RequestFilter, RequestSortEnumeration>().NullableSetFilterAndSort();
                pageData.Filters.Ids = new List<int>();
                pageData.Filters.Ids.Add(id);

                // The call returns false, and no row is removed, whenever the request search
                // returns one or more rows.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(requestService.SearchRequest(pageData)))
                    return false;

                return new WorkflowVehicleTypeBusinessObject(connection).Delete(id);
            }
        }

        public DtoVehicleType Add(DtoVehicleType vehicleType)
        {
            using (var connection = _databaseEntities.Database.Connection as IDbConnection)
            {
                // Save returns the stored vehicle type, so callers should use the returned object
                // rather than the one they passed in.
                return new WorkflowVehicleTypeBusinessObject(connection).Save(vehicleType);
            }
        }

    }
}
