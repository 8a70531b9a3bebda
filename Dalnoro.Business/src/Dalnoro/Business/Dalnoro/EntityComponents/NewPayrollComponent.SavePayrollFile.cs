/*
 * Writes a list of part-time payroll items into a table in a per-branch SQL Server database and
 * returns a record pointing at that table. The database name is built from the branch code and is
 * created on the server of the component's base connection string if it does not yet exist. The
 * table is then dropped and recreated with one int column per required property, and one
 * parameterised insert is run for each item.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using System.Collections.Concurrent;
using Dalnoro.Business.Shared.Components;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewPayrollComponent : NewBaseComponent
    {
        private NewPayrollFile SavePayrollFile(List<NewPartTime> items,string tablename,NewDalnoroBranchConfig branchconfig)
        {
            var filename = string.Format("Branch{0}", branchconfig.Code);
            // The property order fixed here links each column name to its @P index, both in the
            // table definition and in the insert parameters below.
            var itemprops = FindRequiredProperties();
            var columnamelist = new List<string>();
            var columntypelist = new List<string>();
            var valuelist = new List<string>();

            for (var i = 0; i < itemprops.Length; i++)
            {
                columnamelist.Add(itemprops[i].Name);
                valuelist.Add(string.Format("@P{0}", i));
                columntypelist.Add(itemprops[i].Name + " int");
            }

            var connectionstring = new StringBuilder();
            // The name appears twice with different escaping: as a string literal in the existence
            // check and as a bracketed identifier after CREATE DATABASE.
            connectionstring.Append(String.Format("IF  NOT EXISTS (SELECT name FROM sys.databases WHERE name = N'{0}') CREATE DATABASE {1}", QuoteLiteral(filename), QuoteIdentifier(filename)));

            var initCatalogConnection = new SqlConnection(string.Format(this.dalnoroConnectionstring));
            var initCatalogConnectionString = new SqlConnectionStringBuilder(initCatalogConnection.ConnectionString);
            // Copies the server and credentials from the base connection but points InitialCatalog
            // at the branch database, so the table work below runs inside it.
            var catalogSqlConnection = new SqlConnectionStringBuilder();
            catalogSqlConnection.DataSource = initCatalogConnectionString.DataSource;
            catalogSqlConnection.InitialCatalog = filename;
            catalogSqlConnection.MultipleActiveResultSets = true;
            catalogSqlConnection.IntegratedSecurity = initCatalogConnectionString.IntegratedSecurity == true;
            catalogSqlConnection.UserID = initCatalogConnectionString.UserID;
            catalogSqlConnection.Password = initCatalogConnectionString.Password;


            // The database must exist before the catalog connection below can open, so this
            // command runs first on its own connection.
            using (var connection = initCatalogConnection)
            {
                using (var command = new SqlCommand(connectionstring.ToString(), connection))
                {
                    connection.Open();
                    var result = command.ExecuteNonQuery();
                }
            }

            var dropcommand = new StringBuilder();
            // OBJECT_ID receives the bracketed name as a literal, so a table name containing dots
            // or spaces is looked up as a single object.
            dropcommand.AppendLine(String.Format("IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'{0}') AND type in (N'U')) DROP TABLE {1}", QuoteLiteral(QuoteIdentifier(tablename)), QuoteIdentifier(tablename)));
            dropcommand.Append(String.Format("CREATE TABLE {0} ({1})", QuoteIdentifier(tablename), string.Join(", ", columntypelist)));

            var insertCommand = String.Format("INSERT INTO {0} ({1}) VALUES ({2}) ", QuoteIdentifier(tablename),
                string.Join(", ", columnamelist), string.Join(", ", valuelist));

            using (var connection = new SqlConnection(catalogSqlConnection.ConnectionString))
            {
                using (var command = new SqlCommand(connectionstring.ToString(), connection))
                {
                    connection.Open();
                    // The text passed to the constructor is replaced here before anything runs, so
                    // only the drop and create script executes on this connection.
                    command.CommandText = dropcommand.ToString();
                    var result2 = command.ExecuteNonQuery();
                    command.CommandText = insertCommand;
                    var sqlParameters = new List<SqlParameter>(itemprops.Length);

                    // With an empty list the table is still created, but no rows are inserted.
                    for (var j = 0; j < items.Count; j++)
                    {
                        sqlParameters.Clear();
                        for (var i = 0; i < itemprops.Length; i++)
                        {
                            sqlParameters.Add(new SqlParameter(String.Format("@P{0}", i), itemprops[i].GetValue(items[j], null)));
                        }
                        // Parameters are cleared for each row so the @P names from the previous
                        // item are not added a second time.
                        command.Parameters.Clear();
                        command.Parameters.AddRange(sqlParameters.ToArray());
                        var result = command.ExecuteNonQuery();
                    }
                }
            }

            var newpayrollfile = new NewPayrollFile();
            newpayrollfile.payFormat = PayFormatEnumeration.PartTime;
            newpayrollfile.fileFullName = tablename;
            return newpayrollfile;
        }

        private static string QuoteIdentifier(string name)
        {
            // Brackets the name and doubles any closing bracket, so "a]b" becomes "[a]]b]"; null
            // becomes "[]".
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        private static string QuoteLiteral(string value)
        {
            // Doubles single quotes for use inside N'...', so "O'Neil" becomes "O''Neil".
            return (value ?? string.Empty).Replace("'", "''");
        }
    }
}
