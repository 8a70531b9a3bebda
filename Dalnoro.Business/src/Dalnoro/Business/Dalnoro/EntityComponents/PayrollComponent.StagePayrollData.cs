/*
 * Copies part-time records into a freshly built SQL Server table and returns a PayrollFile that
 * points at it. StagePayrollData takes its columns from GetMappedProperties and makes sure a
 * per-branch database named Branch plus the branch id exists. It then drops and recreates the
 * named table there and inserts one row per record.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class PayrollComponent : BaseComponent
    {
        private PayrollFile StagePayrollData(List<PartTime> parttimes, string TableName, BranchConfig branch)
        {
            List<string> colName = new List<string>();
            List<string> colParams = new List<string>();
            List<string> createcolumns = new List<string>();

            //creating table

            var properties = GetMappedProperties();

            // Names, parameters and definitions share index i, so mapped properties A, B, C give
            // columns A, B, C filled from @P0, @P1, @P2, each created as int.
            for (int i = 0; i < properties.Count(); i++)
            {
                colName.Add(properties[i].Name);
                colParams.Add("@P" + i);
                createcolumns.Add(properties[i].Name + " int");
            }

            var targetDb = $"Branch{branch.BranchId}";
            string createsql = $"IF  NOT EXISTS (SELECT name FROM sys.databases WHERE name = N'{targetDb}') CREATE DATABASE {targetDb}";
            var csb = new SqlConnectionStringBuilder(this.GetConnection().ConnectionString);
            var builder = new SqlConnectionStringBuilder();
            builder.DataSource = csb.DataSource;
            builder.InitialCatalog = targetDb;
            // With integrated security off, the branch connection logs in with the user name and
            // password copied from the original connection string.
            builder.IntegratedSecurity = false;
            builder.UserID = csb.UserID;
            builder.Password = csb.Password;
            // This runs on the original connection's catalog, because the branch database may not
            // exist until this statement creates it.
            using (var connection = new SqlConnection(csb.ConnectionString))
            using (var command = new SqlCommand(createsql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
            var newConStr = builder;


            StringBuilder strb = new StringBuilder();
            // Dropping the table first discards any rows staged earlier under the same table name.
            strb.AppendLine($"IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'{TableName}') AND type in (N'U')) DROP TABLE {TableName}");
            strb.Append($"CREATE TABLE {TableName} ({String.Join(", ", createcolumns)})");
            var createsql2 = $"INSERT INTO {TableName} ({String.Join(", ", colName)}) VALUES ({String.Join(", ", colParams)}) ";

            using (var connection = new SqlConnection(newConStr.ConnectionString))
            using (var command = new SqlCommand(createsql, connection))
            {
                connection.Open();
                // The command was built with the create-database text, which is replaced here
                // before anything runs on the branch connection.
                command.CommandText = strb.ToString();
                command.ExecuteNonQuery();
                command.CommandText = createsql2;

                List<SqlParameter> parameters = new List<SqlParameter>(properties.Count());

                // An empty list leaves an empty table, and the file is still returned.
                for (int i = 0; i < parttimes.Count; i++)
                {
                    parameters.Clear();
                    for (int j = 0; j < properties.Count(); j++)
                    {
                        parameters.Add(new SqlParameter("@P" + j, properties[j].GetValue(parttimes[i], null)));
                    }
                    command.Parameters.Clear();
                    command.Parameters.AddRange(parameters.ToArray());
                    var result = command.ExecuteNonQuery();

                }
            }


            var payrollfile = new PayrollFile();
            payrollfile.PayFormat = PayFormatEnumeration.SimpleWithTime;
            payrollfile.SQLDatabase4Import = TableName;
            return payrollfile;

        }
    }
}
