/*
 * Calls two stored procedures through Dapper on the database behind a DalnoroEntities context,
 * passing table and column names as parameters. Each method opens a fresh SqlConnection from the
 * context's connection string, disposes it when done, and applies the context's command timeout.
 * The context is only read for these settings and is not used for the queries.
 */
using System.Data.SqlClient;
using Dapper;
using JetBrains.Annotations;
using Dalnoro.Data;
using ServiceShared.EntityFrameworkBase;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class UtilityBussinessObject
    {
        #region Constants

        private const string SpCheckIdExistance = "dalnoro_util_CheckIdExistance";
        private const string SpGetFirstUnusedId = "dalnoro_util_GetFirstUnusedId";

        #endregion

        #region Fields

        private readonly DalnoroEntities _db;

        #endregion

        public UtilityBussinessObject([NotNull] DalnoroEntities database)
        {
            // The context is stored as given; with null, the failure surfaces at the first method
            // call, when its Database is read.
            _db = database;
        }

        public string CheckIdExist(string tableName, string columnName, string valueForCheck)
        {
            using (var sqlConnection = new SqlConnection(_db.Database.Connection.ConnectionString))
            {
                // QueryFirstOrDefault yields null when the procedure returns no rows, and
                // otherwise reads only the first column of the first row.
                return
                    sqlConnection.QueryFirstOrDefault<string>(SpCheckIdExistance,
                        new
                        {
                            TableName = tableName,
                            ColumnName = columnName,
                            ValueForCheck = valueForCheck
                        },
                        commandType: System.Data.CommandType.StoredProcedure,
                        commandTimeout: _db.Database.CommandTimeout);
            }
        }

        public long? GetFirstUnusedId(string tableName, string columnName)
        {
            using (var sqlConnection = new SqlConnection(_db.Database.Connection.ConnectionString))
            {
                // With no rows, or a NULL first column, the result is null rather than an
                // exception.
                return
                    sqlConnection.QueryFirstOrDefault<long?>(SpGetFirstUnusedId,
                        new
                        {
                            TableName = tableName,
                            ColumnName = columnName
                        },
                        commandType: System.Data.CommandType.StoredProcedure,
                        commandTimeout: _db.Database.CommandTimeout);
            }
        }
    }
}
