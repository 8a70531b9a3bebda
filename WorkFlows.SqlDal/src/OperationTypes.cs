/*
 * Reads operation types from stored procedure WF_OperationTypesGetData into a DataTable, and
 * inserts new ones with WF_OperationTypesInsert.
 */
using System.Data;
using System.Data.SqlClient;

namespace WorkFlows.SqlDal
{
    public class OperationTypes : BaseDAL
    {
        public OperationTypes(WorkFlowsDatabase owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Builds a three-column table, with FullNAME joining id and name with an underscore, so id
        /// 4 and name Edit give 4_Edit. When the procedure returns no rows, the table comes back
        /// empty but still has its columns.
        /// </summary>
        public DataTable OperationTypesGetData()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("OperationID", typeof(int));
            dataTable.Columns.Add("NAME", typeof(string));
            dataTable.Columns.Add("FullNAME", typeof(string));
            // The using block disposes the reader after every row has been copied into the table.
            using (SqlDataReader dr = this.ExecuteReader("WF_OperationTypesGetData", null))
            {
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        DataRow drViewTitle = dataTable.NewRow();
                        drViewTitle["OperationID"] = dr["OperationID"];
                        drViewTitle["NAME"] = dr["NAME"];
                        drViewTitle["FullNAME"] = dr["OperationID"]?.ToString() + "_" + dr["NAME"]?.ToString();
                        dataTable.Rows.Add(drViewTitle);
                    }                 
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Returns the affected-row count from the insert procedure.
        /// </summary>
        public int OperationTypesInsert(int OperationID, string name)
        {
            return ExecuteNonQuery("WF_OperationTypesInsert", OperationID, name); ;
        }
    }
}
