/*
 * Loads a DataTable of payroll rows into a SQL Server table inside a per-branch database named
 * "Branch" plus the branch code. The pay structure list drives the work by position: entry i gives
 * column i's name, its SQL type and parameter @Pi. Each value is read from column i of the row, so
 * the DataTable's column order must match the list. The database is created first over the base
 * resource connection. A second connection to that database then drops and recreates the table and
 * inserts every row in one transaction, and the caller gets back only a descriptor naming the
 * table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Dalnoro.Framework;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business;
using Dalnoro.Data;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using System.Data.Common;
using Newtonsoft.Json;
using Dalnoro.SharedConcepts;
using Dalnoro.Common;
using System.ServiceModel;
using System.Transactions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewPayrollComponent : NewBaseComponent
    {
        /// <summary>
        /// Returns a descriptor marked as Excel with the given table name. Any exception from
        /// creating the database, creating the table or converting a row goes to the caller.
        /// </summary>
        private NewPayrollFile ImportPayrollTable(DataTable tmpDt, List<NewPayStructure> payStructure, string tableName, NewDalnoroBranchConfig dalnoroBranchConfig)
        {
            var resourceDatabase = string.Format("Branch{0}", dalnoroBranchConfig.BranchCode);
            var columnNames = new List<string>();
            var columnParametersName = new List<string>();
            var parameterNames = new List<string>();
            // Builds three lists in step with each other: quoted column names, column definitions
            // for CREATE TABLE and positional parameter names.
            for (int i = 0; i < payStructure.Count; i++)
            {
                var payroll = payStructure[i];
                parameterNames.Add(string.Format("@P{0}", i));
                var columnName = QuoteName(payroll.Column_Name);
                columnNames.Add(columnName);
                // Date becomes nvarchar(10) text, and Combo and Logical are stored as int.
                // AlphaNumeric and Numeric become fixed-width nchar sized by Field_Length_Digit,
                // so a length of 6 gives nchar(6). A type not listed here adds no definition.
                switch (payroll.Field_Type)
                {
                    case PayrollFieldTypeEnumeration.Int:
                        {
                            columnParametersName.Add(columnName + " int");
                            break;
                        }
                    case PayrollFieldTypeEnumeration.Float:
                        {
                            columnParametersName.Add(columnName + " float");
                            break;
                        }
                    case PayrollFieldTypeEnumeration.Date:
                        {
                            columnParametersName.Add(columnName + " nvarchar(10)");
                            break;
                        }
                    case PayrollFieldTypeEnumeration.AlphaNumeric:
                        {
                            columnParametersName.Add(columnName + " " + $"nchar({payroll.Field_Length_Digit})");
                            break;
                        }
                    case PayrollFieldTypeEnumeration.Numeric:
                        {
                            columnParametersName.Add(columnName + " " + $"nchar({payroll.Field_Length_Digit})");
                            break;
                        }
                    case PayrollFieldTypeEnumeration.Text:
                        {
                            columnParametersName.Add(columnName + " nvarchar(max)");
                            break;
                        }
                    case PayrollFieldTypeEnumeration.Combo:
                        {
                            columnParametersName.Add(columnName + " int");
                            break;
                        }
                    case PayrollFieldTypeEnumeration.Logical:
                        {
                            columnParametersName.Add(columnName + " int");
                            break;
                        }
                    default:
                        break;
                }
            }
            var mainSb = new StringBuilder();
            // The name is escaped twice: single quotes are doubled for the N'' literal, and
            // closing brackets are doubled for the bracketed identifier.
            mainSb.Append($"IF  NOT EXISTS (SELECT name FROM sys.databases WHERE name = N'{resourceDatabase.Replace("'", "''")}') CREATE DATABASE [{resourceDatabase.Replace("]", "]]")}]");
            var databaseConnection = new SqlConnection(DefinedConstant.GetBaseResourceConnectionString);
            // The branch connection takes only the server, user ID and password from the base
            // string, so no other base setting carries over. Pooling is off, so each Open makes a
            // new physical connection.
            var baseConnectionString = new SqlConnectionStringBuilder(databaseConnection.ConnectionString);
            var connectionString = new SqlConnectionStringBuilder();
            connectionString.DataSource = databaseConnection.DataSource;
            connectionString.InitialCatalog = resourceDatabase;
            connectionString.Pooling = false;
            connectionString.UserID = baseConnectionString.UserID;
            connectionString.Password = baseConnectionString.Password;
            var connStr = connectionString.ConnectionString;

            // The base connection is disposed once the database exists and is not used again.
            using (databaseConnection)
            {
                using (var command = new SqlCommand(mainSb.ToString(), databaseConnection))
                {
                    databaseConnection.Open();
                    var result = command.ExecuteNonQuery();
                }
            }
            var sb = new StringBuilder();

            var quotedTableName = QuoteObjectName(tableName);
            // Any existing table of that name is dropped first, so each import replaces the
            // earlier content instead of adding to it. The quoted name is also escaped for the
            // OBJECT_ID string literal.
            sb.Append($"IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'{quotedTableName.Replace("'", "''")}') AND type in (N'U')) DROP TABLE {quotedTableName}");
            sb.Append($" CREATE TABLE {quotedTableName} ({String.Join(", ", columnParametersName)})");

            var insertCommandText = $"INSERT INTO {quotedTableName} ({String.Join(", ", columnNames)}) VALUES ({String.Join(", ", parameterNames)}) ";
            using (var conn = new SqlConnection(connStr))
            {
                // The command starts with the database-creation batch as its text, but that text
                // is replaced before anything runs on this connection.
                using (var command = new SqlCommand(mainSb.ToString(), conn))
                {
                    conn.Open();
                    // SqlClient requires a command on a connection with an open local transaction
                    // to carry that transaction, so it is set before the first execute.
                    command.Transaction = conn.BeginTransaction();
                    command.CommandText = sb.ToString();
                    command.ExecuteNonQuery();
                    command.CommandText = insertCommandText;
                    var parameters = new List<SqlParameter>(payStructure.Count);
                    // Each row runs as its own insert on one reused command. The drop, create and
                    // inserts share one transaction, so if a row throws, nothing is committed.
                    foreach (DataRow item in tmpDt.Rows)
                    {
                        parameters.Clear();

                        for (int i = 0; i < payStructure.Count; i++)
                        {
                            // Both null and DBNull become a DBNull parameter, so the column is
                            // written as SQL NULL.
                            if (item[i] != null)
                            {
                                if (item[i] != DBNull.Value)
                                {
                                    switch (payStructure[i].Field_Type)
                                    {
                                        case PayrollFieldTypeEnumeration.Int:
                                            {
                                                // Int values go through FormatPayCode with the
                                                // branch code before they are sent.
                                                parameters.Add(new SqlParameter(string.Format("@P{0}", i), FormatPayCode(item[i].ToString(), dalnoroBranchConfig.BranchCode)));
                                                break;
                                            }
                                        case PayrollFieldTypeEnumeration.Float:
                                            {
                                                double value;
                                                // The TryParse result is ignored, so text that fails
                                                // to parse is written as 0.
                                                Double.TryParse(item[i].ToString(), out value);
                                                parameters.Add(new SqlParameter(string.Format("@P{0}", i), value));
                                                break;
                                            }
                                        case PayrollFieldTypeEnumeration.AlphaNumeric:
                                            {
                                                // The digit count comes from the parsed unsigned
                                                // value. Zeros are then appended to the right of the
                                                // original text until that count reaches
                                                // Field_Length_Digit, so "42" with length 5 has 2
                                                // digits and becomes "42000". Text that is not an
                                                // unsigned integer throws here, and the whole import
                                                // is rolled back.
                                                var integer = Convert.ToUInt32(item[i].ToString());
                                                var integerLength = Convert.ToUInt32(integer == 0 ? 1 : ((int)Math.Floor(Math.Log10(integer) + 1)));
                                                parameters.Add(new SqlParameter(string.Format("@P{0}", i), item[i] + new String('0', Math.Max(0, Convert.ToInt32(payStructure[i].Field_Length_Digit - integerLength)))));
                                                break;
                                            }
                                        case PayrollFieldTypeEnumeration.Numeric:
                                            {
                                                // Uses the same digit count as above, but the zeros
                                                // go in front: "42" with length 5 becomes "00042". A
                                                // value already at or over the length gets no
                                                // padding.
                                                var integer = Convert.ToUInt32(item[i].ToString());
                                                var integerLength = Convert.ToUInt32(integer == 0 ? 1 : ((int)Math.Floor(Math.Log10(integer) + 1)));
                                                parameters.Add(new SqlParameter(string.Format("@P{0}", i), new String('0', Math.Max(0, Convert.ToInt32(payStructure[i].Field_Length_Digit - integerLength))) + item[i]));
                                                break;
                                            }
                                        default:
                                            {
                                                // Other types, such as Date and Text, pass the cell
                                                // object through unchanged.
                                                parameters.Add(new SqlParameter(String.Format("@P{0}", i), item[i]));
                                                break;
                                            }
                                    }
                                }
                                else
                                {
                                    parameters.Add(new SqlParameter(String.Format("@P{0}", i), DBNull.Value));
                                }
                            }
                            else
                            {
                                parameters.Add(new SqlParameter(String.Format("@P{0}", i), DBNull.Value));
                            }
                        }
                        // Parameters are rebuilt for each row and swapped into the command, so @Pi
                        // always holds that row's value at position i.
                        command.Parameters.Clear();
                        command.Parameters.AddRange(parameters.ToArray());
                        var re = command.ExecuteNonQuery();
                    }
                    // The commit runs only after every row has been inserted.
                    command.Transaction.Commit();
                }
            }
            var result1 = new NewPayrollFile();
            result1.Format = PayFormatEnumeration.Excel;
            result1.TableName = tableName;
            return result1;
        }

        private static string QuoteName(string name)
        {
            // Closing brackets are doubled so the name stays one identifier: "a]b" becomes
            // "[a]]b]".
            return "[" + name.Replace("]", "]]") + "]";
        }

        private static string QuoteObjectName(string name)
        {
            // Each dot-separated part is quoted on its own, so "dbo.Pay" becomes "[dbo].[Pay]".
            // This also means a single name here cannot contain a dot.
            return string.Join(".", name.Split('.').Select(QuoteName));
        }
    }
}
