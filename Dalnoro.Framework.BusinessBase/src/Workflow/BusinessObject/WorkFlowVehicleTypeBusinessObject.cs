/*
 * Reads and writes rows of the WF_VehicleType table with Dapper, using the base class's
 * Connection. Every query aliases VehicleId to Id, so rows map onto DtoVehicleType, and that
 * object's Id and Title properties bind the @Id and @Title parameters. Search returns all rows,
 * Update and Delete report whether any row changed, and Add hands back the passed object carrying
 * its new database key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.SharedConcepts.WorkflowDto;

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    public class WorkFlowVehicleTypeBusinessObject : SharedBaseBusinessObject
    {
        private const string C_ID = "Id";
        private const string C_TITLE = "Title";
        /// <summary>
        /// The alias is what lets Dapper fill DtoVehicleType.Id; without it the VehicleId column
        /// would match no property.
        /// </summary>
        private const string C_F_ID = "[VehicleId] AS Id";
        private const string C_F_TITLE = "[Title] AS Title";

        private readonly string C_SELECT_QUERY = "SELECT " + C_F_ID + "," + C_F_TITLE +
                    " FROM WF_VehicleType AS wvt";

        private readonly string C_UPDATE_ROW_QUERY = "UPDATE WF_VehicleType SET [Title]=@Title WHERE [VehicleId] = @Id";
        private readonly string C_DELETE_ROW_QUERY = "DELETE FROM WF_VehicleType WHERE [VehicleId] = @Id";

        /// <summary>
        /// OUTPUT INSERTED returns the generated VehicleId as a one-row, one-column result, which
        /// ExecuteScalar reads.
        /// </summary>
        private readonly string C_INSERT_ROW_QUERY = "INSERT INTO WF_VehicleType ([Title]) OUTPUT INSERTED.[VehicleId] VALUES (@Title)";

        private readonly string C_CALL_GET_COUNT_FROM_WF_REQUEST= "SELECT  COUNT(1)  cnt FROM WF_Requests WHERE DeviceWent=\" + ifVehicleId + \" OR DeviceBack=\" + ifVehicleId";


        public WorkFlowVehicleTypeBusinessObject(

            SqlConnection connection

            ) : base(connection)
        {
        }

        public List<DtoVehicleType> SearchWorkflowVehicleType()
        {
            // There is no WHERE clause, so every row is returned, and an empty table gives an
            // empty list.
            return Connection.Query<DtoVehicleType>(C_SELECT_QUERY,
                commandType: CommandType.Text
                ).ToList<DtoVehicleType>();
        }

        public bool Update(DtoVehicleType vehicleType)
        {
            // Comparing the affected row count with zero turns an Id that matches no row into
            // false rather than an error.
            return Connection.Execute(
               C_UPDATE_ROW_QUERY,
               param: vehicleType,
               commandType: CommandType.Text
               ) > 0;
        }

        public bool Delete(Int32 VehicleId)
        {
            return Connection.Execute(
                C_DELETE_ROW_QUERY,
                param: new { Id = VehicleId },
                commandType: CommandType.Text
                ) > 0;
        }

        public DtoVehicleType Add(DtoVehicleType vehicleType)
        {
            int id = Connection.ExecuteScalar<int>(C_INSERT_ROW_QUERY,
                param: vehicleType,
                commandType: CommandType.Text
                );
            // The instance passed in is changed and returned, so the caller's own object now
            // carries the database key.
            vehicleType.Id = id;

            return vehicleType;
        }
    }
}
