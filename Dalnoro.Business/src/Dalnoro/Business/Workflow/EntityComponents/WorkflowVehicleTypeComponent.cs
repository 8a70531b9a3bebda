using System.Collections.Generic;
using System.Data.SqlClient;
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
    public partial class WorkflowVehicleTypeComponent : BaseComponent
    {
        public WorkflowVehicleTypeComponent(DalnoroEntities database, SharedParameters sharedParameter) : base(database, sharedParameter) { }
        public List<DtoVehicleType> GetAll()
        {

            // Each call opens a short-lived business object on the context's connection, which
            // stays with the context.
            var connection = _databaseEntities.Database.Connection as SqlConnection;
            {
                return new WorkFlowVehicleTypeBusinessObject(connection).SearchWorkflowVehicleType();
            }


        }

        public bool Update(DtoVehicleType vehicleType)
        {

            var connection = _databaseEntities.Database.Connection as SqlConnection;
            {
                return new WorkFlowVehicleTypeBusinessObject(connection).Update(vehicleType);
            }
        }

        public DtoVehicleType Add(DtoVehicleType vehicleType)
        {
            var connection = _databaseEntities.Database.Connection as SqlConnection;
            {
                // Add returns the stored vehicle type, so callers should use the returned object
                // rather than the one they passed in.
                return new WorkFlowVehicleTypeBusinessObject(connection).Add(vehicleType);
            }
        }

    }
}
