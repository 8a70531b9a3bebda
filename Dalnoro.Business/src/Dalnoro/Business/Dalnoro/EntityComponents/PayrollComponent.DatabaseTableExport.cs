/*
 * Exports payroll rows from a DataTable into a SQL Server table inside a per-branch database.
 * BuildPayrollFile first turns the pay structure into parallel lists of column names, column
 * definitions and positional @P parameters. It then creates the branch database through the
 * current context's connection if it is missing. Next it connects to that database, drops and
 * recreates the table, and inserts each row with values converted by field type. QuoteIdentifier
 * and QuoteName bracket-escape every name placed in the generated SQL, and the returned
 * PayrollFile marks the output as SQL and carries the table name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Dalnoro.Data;
using Dalnoro.Business.Dalnoro.Dto;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
	public partial class PayrollComponent : BaseComponent
	{
        PayrollFile BuildPayrollFile(DataTable data, List<PayStructure> payStructure, string tableName, BranchConfig branchConfig)
        {
			List<string> fieldSetValues = new List<string>();
			List<string> fieldNames = new List<string>();
			List<string> fieldDefine = new List<string>();
			
			// The three lists grow together, so index i in each refers to the same field; the
			// INSERT and CREATE TABLE statements rely on that alignment.
			for (int i = 0; i < payStructure.Count; i++)
			{
				PayStructure fld = payStructure[i];

                // add field names.

                fieldSetValues.Add(string.Format("@P{0}", i));
                var columnName = QuoteIdentifier(fld.FieldName);
                fieldNames.Add(columnName);

                // add field set & define

                switch (fld.PayrollFieldType)
                {
                    // All four decimal variants become float columns, STATEM is a fixed
                    // nvarchar(10), and any type not listed falls back to int.
                    case SharedConcepts.DalnoroDefinitions.PayrollFieldTypeEnumeration.Int:
                        fieldDefine.Add(columnName + " int");
                        break;
                    case SharedConcepts.DalnoroDefinitions.PayrollFieldTypeEnumeration.DECIMAL1:
                    case SharedConcepts.DalnoroDefinitions.PayrollFieldTypeEnumeration.DECIMAL2:
                    case SharedConcepts.DalnoroDefinitions.PayrollFieldTypeEnumeration.DECIMAL3:
                    case SharedConcepts.DalnoroDefinitions.PayrollFieldTypeEnumeration.DECIMAL5:
                        fieldDefine.Add(columnName + " float");
                        break;
                    case SharedConcepts.DalnoroDefinitions.PayrollFieldTypeEnumeration.STATEM:
                        fieldDefine.Add(columnName + " nvarchar(10)");
                        break;
                    case SharedConcepts.DalnoroDefinitions.PayrollFieldTypeEnumeration.XVARCHAR:
                    case SharedConcepts.DalnoroDefinitions.PayrollFieldTypeEnumeration.STATE:
                        // nchar is fixed-width, so stored text is padded with spaces up to
                        // FieldLength.
                        fieldDefine.Add(columnName + " nchar(" + Convert.ToInt32(fld.FieldLength) + ")");
                        break;
                    default:
                        fieldDefine.Add(columnName + " int");
                        break;
                }


			}

            // The database name comes from the branch id, e.g. MasterID 7 gives Branch7.
            var branchName = string.Format("Branch{0}", branchConfig.MasterID);
            // Inside the sys.databases lookup the name is an N'' string literal, so single quotes
            // are doubled; the CREATE uses the bracketed identifier instead.
            var createDbCommandText = string.Format("IF  NOT EXISTS (SELECT name FROM sys.databases WHERE name = N'{0}') CREATE DATABASE {1}", branchName.Replace("'", "''"), QuoteIdentifier(branchName));

            var currentDbConnection = GetContext().Database.Connection;
            var sqlConnection = new SqlConnection(currentDbConnection.ConnectionString);
            var currentConnectionStringBuilder = new SqlConnectionStringBuilder(sqlConnection.ConnectionString);
            // Only the server, user id, password and integrated-security flag are carried over,
            // with Initial Catalog pointed at the branch database; other settings in the context's
            // connection string are dropped.
            var sqlConnectionStringBuilder = new SqlConnectionStringBuilder();
            sqlConnectionStringBuilder.DataSource = sqlConnection.DataSource;
            sqlConnectionStringBuilder.InitialCatalog = branchName;
            sqlConnectionStringBuilder.IntegratedSecurity = branchConfig.IsIntegratedSecurity;
            sqlConnectionStringBuilder.UserID = currentConnectionStringBuilder.UserID;
            sqlConnectionStringBuilder.Password = currentConnectionStringBuilder.Password;

            var finalcon = sqlConnectionStringBuilder;

            // This connection uses the context's own catalog because the branch database may not
            // exist yet, and it must finish before the branch connection opens.
            using (sqlConnection)
            using (var createDbCommand = new SqlCommand(createDbCommandText, sqlConnection))
            {
                sqlConnection.Open();
                createDbCommand.ExecuteNonQuery();
            }

            

			// drop table if exists
			var sb = new StringBuilder();
			var quotedTableName = QuoteName(tableName);
			// OBJECT_ID takes the bracketed name as a literal, so its quotes are doubled; type U
			// limits the match to user tables. Drop and create run as one batch, so each export
			// discards earlier rows.
			sb.AppendFormat("IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'{0}') AND type in (N'U')) DROP TABLE {1} ", quotedTableName.Replace("'", "''"), quotedTableName);
			sb.AppendFormat("CREATE TABLE {0} ({1})", quotedTableName, string.Join(", ", fieldDefine));
			
			var sql = string.Format("INSERT INTO {0} ({1}) VALUES ({2}) ", quotedTableName, string.Join(", ", fieldNames), string.Join(", ", fieldSetValues));

            using (var connection = new SqlConnection(finalcon.ConnectionString))
            using (var command = new SqlCommand(createDbCommandText, connection))
            { 
                connection.Open();
                command.CommandText = sb.ToString();
                command.ExecuteNonQuery();
                command.CommandText = sql;

                var parameters = new List<SqlParameter>(payStructure.Count);

                // Each row becomes one INSERT with no surrounding transaction, so a conversion
                // failure part way leaves the rows before it in the table.
                foreach (DataRow dr in data.Rows)
                {
                    parameters.Clear();
                    for (int i = 0; i < payStructure.Count; i++)
                    {
                        // Null and DBNull cells are bound as DBNull whatever the field type.
                        if (dr[i] == null || dr[i] == DBNull.Value)
                            parameters.Add(new SqlParameter(string.Format("@P{0}", i), System.DBNull.Value));
                        else
                        {
                            switch (payStructure[i].PayrollFieldType)
                            {
                                case SharedConcepts.DalnoroDefinitions.PayrollFieldTypeEnumeration.Int:
                                    parameters.Add(new SqlParameter(string.Format("@P{0}", i), FormatPaddedCode(Convert.ToString(dr[i]), branchConfig.MainUserMachineVersionCode)));
                                    break;
                                case SharedConcepts.DalnoroDefinitions.PayrollFieldTypeEnumeration.DECIMAL1:
                                    // Values pass through their string form, so a non-numeric cell
                                    // makes Convert.ToDecimal throw.
                                    var gfsval = Convert.ToDecimal(Convert.ToString(dr[i]));
                                    parameters.Add(new SqlParameter(string.Format("@P{0}", i), gfsval));
                                    break;
                                case SharedConcepts.DalnoroDefinitions.PayrollFieldTypeEnumeration.DECIMAL2:
                                    // DECIMAL2 and DECIMAL3 treat the source as having implied
                                    // decimals: "12345" becomes 123.45 here and 12.345 for
                                    // DECIMAL3; DECIMAL5 is not listed and reaches the default
                                    // unscaled.
                                    var gfsval2 = Convert.ToDecimal(Convert.ToString(dr[i])) / 100;
                                    parameters.Add(new SqlParameter(string.Format("@P{0}", i), gfsval2));
                                    break;
                                case SharedConcepts.DalnoroDefinitions.PayrollFieldTypeEnumeration.DECIMAL3:
                                    var gfsval3 = Convert.ToDecimal(Convert.ToString(dr[i])) / 1000;
                                    parameters.Add(new SqlParameter(string.Format("@P{0}", i), gfsval3));
                                    break;
                                default:
                                    parameters.Add(new SqlParameter(string.Format("@P{0}", i), dr[i]));
                                    break;
                            }
                        }
                    }
                    // Parameters are cleared and re-added for every row so the same INSERT text
                    // can be reused with fresh values.
                    command.Parameters.Clear();
                    command.Parameters.AddRange(parameters.ToArray());
                    var rec = command.ExecuteNonQuery();

                }
            }            

			PayrollFile pf = new PayrollFile();
			pf.payFormat = SharedConcepts.DalnoroDefinitions.PayFormatEnumeration.SQL;
			pf.fileName = tableName;
			
			return pf;

		}

        private static string QuoteIdentifier(string name)
        {
            // The name is wrapped in brackets and each ] is doubled, e.g. a]b becomes [a]]b].
            return "[" + name.Replace("]", "]]") + "]";
        }

        private static string QuoteName(string name)
        {
            // Each dot-separated part is quoted on its own, so dbo.Pay becomes [dbo].[Pay], and a
            // name containing a dot is split into parts.
            var parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
                parts[i] = QuoteIdentifier(parts[i]);
            return string.Join(".", parts);
        }
    }
}
