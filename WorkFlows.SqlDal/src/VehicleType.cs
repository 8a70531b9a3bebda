/*
 * Wraps the WF_VehicleType table with text SQL run through the inherited BaseDAL helpers. Titles
 * pass through EscapeSql before they go into N'...' literals, and ids are ints formatted straight
 * into the command. IsExistInRequest checks whether WF_Requests refers to a vehicle id through
 * DeviceWent or DeviceBack, which a caller can test before Delete.
 */
using System;
using System.Data;

namespace WorkFlows.SqlDal
{
    public class VehicleType:BaseDAL
    {
        public VehicleType( WorkFlowsDatabase owner) : base(owner)
        {

        }
        /// <summary>
        /// Doubles each single quote so the text stays inside one N'...' literal, e.g. O'Neil
        /// becomes O''Neil; a null value stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }
        public int Delete(int ifVehicleId)
        {
            return ExecuteNonQuery(CommandType.Text, $"DELETE FROM WF_VehicleType WHERE VehicleId=" + ifVehicleId.ToString());
        }

        public int Insert(string Title)
        {
            var sql = $"INSERT INTO WF_VehicleType(Title) VALUES(N'{EscapeSql(Title)}')";
            return ExecuteNonQuery(CommandType.Text, sql);
        }

        public DataTable GetData()
        {
            return ExecuteDataTable(CommandType.Text, $"SELECT * FROM WF_VehicleType w");
        }

        public bool IsExist(int ifVehicleId)
        {
            // COUNT(1) always returns one row, so any count above zero means the id exists.
            return Convert.ToInt32(ExecuteScalar(CommandType.Text, $"SELECT COUNT(1) cnt  FROM WF_VehicleType w WHERE w.VehicleId=" + ifVehicleId.ToString())) > 0;
        }
        public bool IsExistInRequest(int ifVehicleId)
        {
            // A vehicle counts as used when it appears in either column of any request.
            return Convert.ToInt32(ExecuteScalar(CommandType.Text, $"SELECT COUNT(1) cnt FROM WF_Requests WHERE DeviceWent=" + ifVehicleId.ToString() + " OR DeviceBack=" + ifVehicleId.ToString())) > 0;
        }
        public int Update(int VehicleId, string Title)
        {
            return ExecuteNonQuery(CommandType.Text, $"UPDATE WF_VehicleType SET Title = N'{EscapeSql(Title)}' WHERE VehicleId={VehicleId}");
        }
    }
}
