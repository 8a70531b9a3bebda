/*
 * Runs setup-time SQL Server work: listing and checking databases on master, restoring a backup,
 * running GO-separated scripts, rebuilding indexes, rewriting stored password values and inserting
 * workflow menu rows for active users. Each public method builds its own
 * SqlConnectionStringBuilder from server, catalog, login and password, and opens a fresh
 * connection for each step. No connection is kept between calls; the only outside state read is
 * the SetupParameters flags, at the moment a call runs. Most methods catch failures and report
 * false or an empty result, logging through MyLogger in most cases. RestoreDatabase and
 * ConnectToSqlServer let exceptions reach the caller, and so does
 * GiveWorkFlowAccessToAllActiveUsers when it cannot read the user list.
 */
using System.Collections.Generic;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;
using System.Data;
using ZENMEFEN.WebSetup.Definitions;

namespace ZENMEFEN.WebSetup.Utilities
{
    public static class DatabaseHelper
    {
        /// <summary>
        /// Timeout in seconds: 900 is 15 minutes, matching the literal used by the index rebuild
        /// and password steps.
        /// </summary>
        private const int CommandTimeoutLong = 900;
        /// <summary>
        /// Timeout in seconds: 180 is 3 minutes, matching the literal used for script batches and
        /// user queries.
        /// </summary>
        private const int CommandTimeoutShort = 180;
        /// <summary>
        /// Format template where {0} is replaced by the database name, so "Sales" gives
        /// "Sales.mdf".
        /// </summary>
        private const string MdfFileName = "{0}.mdf";
        /// <summary>
        /// Same template for the log file, with an upper-case extension, so "Sales" gives
        /// "Sales.LDF".
        /// </summary>
        private const string LdfFileName = "{0}.LDF";
        /// <summary>
        /// The prefix is joined to '%' inside SQL, so any % or _ in the prefix also act as LIKE
        /// wildcards.
        /// </summary>
        private const string GetDatabaseNames = "SELECT name FROM sys.databases WHERE name LIKE @Prefix + '%'";
        /// <summary>
        /// Restores only when no database of that name exists, so calling it again for an existing
        /// database does nothing and raises no error. The two MOVE clauses place the backup's
        /// logical data and log files at the given physical paths, and STATS = 10 makes the server
        /// report progress every 10 percent.
        /// </summary>
        private const string ResoreDatabase = " \tIF NOT EXISTS(SELECT name FROM sys.databases WHERE name = @DatabaseName)\t\t \n  BEGIN\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t \n \t\tRESTORE DATABASE @DatabaseName FROM  DISK = @BackupAddress\t\t\t \n \t\tWITH FILE = 1,\t\t\t\t\t\t\t\t\t\t\t\t \n \t\tMOVE @DataLogicalName TO @MdfFileAddress,\t\t\t\t\t\t\t \n \t\tMOVE @LogLogicalName TO @LdfFileAddress, NOUNLOAD, STATS = 10\t \n  END\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t";
        /// <summary>
        /// Returns the count of databases with this exact name, which on a single server is 0 or 1.
        /// </summary>
        private const string CheckDalnoroDatabaseExists = " \tSELECT COUNT(name) FROM sys.databases WHERE name = N'Dalnoro'\t\t";
        /// <summary>
        /// Used in place of the previous query when SetupParameters.IsForZaltaVel is set.
        /// </summary>
        private const string CheckZaltaVelDatabaseExists = " \tSELECT COUNT(name) FROM sys.databases WHERE name = N'ZaltaVel'\t\t";
        private const string CheckObriliaSelfDatabaseExists = " \tSELECT COUNT(name) FROM sys.databases WHERE name = N'ObriliaSelf'\t\t";
        /// <summary>
        /// Name of a stored procedure that must already exist in the target catalog; it is run with
        /// CommandType.StoredProcedure.
        /// </summary>
        private const string RebuildIndexes = "general_RebuildAllIndexedInDatabase";
        private const string HasSelfFalse = "SET @HasSelf = 0;";
        private const string HasNonCorpFalse = "SET @HasNonCorp = 0;";
        private const string HasSelfTrue = "SET @HasSelf = 1;";
        private const string HasNonCorpTrue = "SET @HasNonCorp = 1;";
        /// <summary>
        /// Returns the declared maximum length of Users.Password, or no row when that column does
        /// not exist.
        /// </summary>
        private const string SelectUserTableName = " SELECT c.CHARACTER_MAXIMUM_LENGTH\t\t\t \n  FROM INFORMATION_SCHEMA.COLUMNS c\t \n  \tWHERE c.TABLE_NAME = 'Users'\t \n  AND c.COLUMN_NAME = 'Password'\t\t";
        /// <summary>
        /// Widens the column so it can hold the rewritten values before any row is updated.
        /// </summary>
        private const string ChangeUserTablePasswordFieldName = "\tALTER TABLE Users ALTER COLUMN Password NVARCHAR(128) ";
        private const string SelectAllUserRows = "\tSELECT UserId, Username, Password FROM Users ";
        private const string UpdatePasswordToSha512 = " UPDATE Users\t\t \n  SET Password = @Password\t \n  WHERE UserId = @UserId\t\t";
        private const string GetActiveUserIds = "SELECT F1 From Users";

        /// <summary>
        /// All database names that contains given prefix
        /// </summary>
        /// <param name="dataSourceName">server name</param>
        /// <param name="longInName">username</param>
        /// <param name="passwordName">password</param>
        /// <param name="prefix">database prefix</param>
        public static string[] GetAllDatabasesWithPrefix(string dataSourceName, string longInName, string passwordName,
            string prefix)
        {
            var result = new List<string>();

            var connectionString = new SqlConnectionStringBuilder
            {
                DataSource = dataSourceName,
                InitialCatalog = "master",
                UserID = longInName,
                Password = passwordName
            };

            try
            {
                using (var myConnection = new SqlConnection(connectionString.ConnectionString))
                {
                    using (var myCommand = new SqlCommand(GetDatabaseNames, myConnection))
                    {
                        // A null prefix becomes an empty string, which turns the pattern into '%'
                        // and lists every database.
                        myCommand.Parameters.Add(new SqlParameter("Prefix", prefix ?? string.Empty));
                        myConnection.Open();
                        SqlDataReader sqlDataReader = myCommand.ExecuteReader();
                        while (sqlDataReader.Read())
                        {
                            // Column 0 is the only selected column, name.
                            result.Add(sqlDataReader[0].ToString());
                        }

                        return result.ToArray();
                    }
                }
            }
            catch (Exception e)
            {
                // On failure the names read before the error are still returned, so the result may
                // be partial rather than empty.
                MyLogger.LogError(e, "Error on run script file");
            }

            return result.ToArray();
        }

        /// <summary>
        /// Check for Dalnoro Database exist
        /// </summary>
        public static bool CheckForDalnoroDatabaseExist(string dataSourceName, string longInName, string passwordName)
        {
            var connectionString = new SqlConnectionStringBuilder
            {
                DataSource = dataSourceName,
                InitialCatalog = "master",
                UserID = longInName,
                Password = passwordName
            };

            try
            {
                using (var myConnection = new SqlConnection(connectionString.ConnectionString))
                {

                    // When this flag is set, the ZaltaVel name is checked instead, and the Dalnoro
                    // check below is never reached.
                    if (SetupParameters.IsForZaltaVel)
                    {
                        using (var myCommand = new SqlCommand(CheckZaltaVelDatabaseExists, myConnection))
                        {
                            myConnection.Open();
                            // COUNT returns 0 or 1 here, so greater than zero means the database
                            // is present.
                            return Convert.ToInt32(myCommand.ExecuteScalar()) > 0;
                        }
                    }

                    using (var myCommand = new SqlCommand(CheckDalnoroDatabaseExists, myConnection))
                    {
                        myConnection.Open();
                        return Convert.ToInt32(myCommand.ExecuteScalar()) > 0;
                    }
                }

            }
            catch (Exception e)
            {
                // ignored
            }

            return false;
        }

        /// <summary>
        /// Check for ObriliaSelf Database exist
        /// </summary>
        public static bool CheckForObriliaSelfDatabaseExist(string dataSourceName, string longInName, string passwordName)
        {
            var connectionString = new SqlConnectionStringBuilder
            {
                DataSource = dataSourceName,
                InitialCatalog = "master",
                UserID = longInName,
                Password = passwordName
            };

            try
            {
                using (var myConnection = new SqlConnection(connectionString.ConnectionString))
                {
                    using (var myCommand = new SqlCommand(CheckObriliaSelfDatabaseExists, myConnection))
                    {
                        myConnection.Open();
                        return Convert.ToInt32(myCommand.ExecuteScalar()) > 0;
                    }
                }

            }
            catch (Exception e)
            {
                // ignored
            }

            // Errors are swallowed as in the previous check, so false covers both a missing
            // database and a failed connection.
            return false;
        }

        /// <summary>
        /// To test connect to sql server.
        /// </summary>
        /// <param name="dataSourceName">server</param>
        /// <param name="initialCatalogName">database</param>
        /// <param name="longInName">username</param>
        /// <param name="passwordName">pass</param>
        public static bool ConnectToSqlServer(string dataSourceName, string initialCatalogName,
            string longInName, string passwordName)
        {
            var connectionString = new SqlConnectionStringBuilder
            {
                DataSource = dataSourceName,
                InitialCatalog = initialCatalogName,
                UserID = longInName,
                Password = passwordName
            };

            using (var myConnection = new SqlConnection(connectionString.ConnectionString))
            {
                //for ready to get time from server
                using (var myCommand = new SqlCommand("SELECT GETDATE()", myConnection))
                {
                    // Success is judged by opening the connection alone; a failed open throws to
                    // the caller instead of returning false.
                    myConnection.Open();
                    return true;
                }
            }
        }

        /// <summary>
        /// To execute and runs a script file on SqlServer
        /// </summary>
        /// <param name="filePath">File Path</param>
        /// <param name="dataSourceName">server</param>
        /// <param name="initialCatalogName">database</param>
        /// <param name="longInName">username</param>
        /// <param name="passwordName">passwdord</param>
        public static bool ExecuteScriptFile(string filePath, string dataSourceName, string initialCatalogName,
            string longInName, string passwordName)
        {
            var result = true;
            string messageString = string.Empty;
            try
            {
                var connectionString = new SqlConnectionStringBuilder
                {
                    DataSource = dataSourceName,
                    InitialCatalog = initialCatalogName,
                    UserID = longInName,
                    Password = passwordName
                };

                // A missing file throws here and is caught below, giving false; an empty file
                // skips all work and returns true.
                var sqlStatement = File.ReadAllText(filePath);
                if (!string.IsNullOrEmpty(sqlStatement))
                {
                    using (var myConnection = new SqlConnection(connectionString.ConnectionString))
                    {
                        using (var myCommand = new SqlCommand(sqlStatement, myConnection))
                        {
                            myConnection.Open();

                            // Split into batches at lines that hold only GO (spaces around it allowed)
                            var statements = Regex.Split(sqlStatement, @"^\s*GO\s*$", RegexOptions.Multiline)
                                .Where(s => !string.IsNullOrWhiteSpace(s)).ToArray();

                            myCommand.CommandTimeout = 180;

                            // Batches run in file order on one open connection, so later batches
                            // can rely on objects created by earlier ones.
                            foreach (var statement in statements)
                            {
                                try
                                {
                                    myCommand.CommandText = statement;
                                    myCommand.ExecuteScalar();

                                }
                                catch (Exception e)
                                {
                                    MyLogger.LogError(e, "Error on run script file Command line is " + statement);
                                    // The first failing batch stops the run: the batches after it
                                    // are not executed, and work already done is not rolled back.
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MyLogger.LogError(e, "Error on run script file");
                result = false;
            }
            return result;
        }


        /// <summary>
        /// Does the same as ExecuteScriptFile but takes the script text directly, so a null or
        /// empty script returns true without connecting.
        /// </summary>
        public static bool ExecuteScript(string script, string dataSourceName, string initialCatalogName,
            string longInName, string passwordName)
        {
            var result = true;
            string messageString = string.Empty;
            try
            {
                var connectionString = new SqlConnectionStringBuilder
                {
                    DataSource = dataSourceName,
                    InitialCatalog = initialCatalogName,
                    UserID = longInName,
                    Password = passwordName
                };

                if (!string.IsNullOrEmpty(script))
                {
                    using (var myConnection = new SqlConnection(connectionString.ConnectionString))
                    {
                        using (var myCommand = new SqlCommand(script, myConnection))
                        {
                            myConnection.Open();

                            // Split into batches at lines that hold only GO (spaces around it allowed)
                            var statements = Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline)
                                .Where(s => !string.IsNullOrWhiteSpace(s)).ToArray();

                            myCommand.CommandTimeout = 180;

                            foreach (var statement in statements)
                            {
                                try
                                {
                                    myCommand.CommandText = statement;
                                    myCommand.ExecuteScalar();

                                }
                                catch (Exception e)
                                {
                                    MyLogger.LogError(e, "Error on run script file Command line is " + statement);
                                    // As with files, the first failing batch ends the run and
                                    // earlier batches stay applied.
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MyLogger.LogError(e, "Error on run script file");
                result = false;
            }
            return result;
        }

        /// <summary>
        /// To rebuild all the indexes on database
        /// </summary>
        /// <param name="dataSourceName">server</param>
        /// <param name="initialCatalogName">database</param>
        /// <param name="longInName">username</param>
        /// <param name="passwordName">password</param>
        public static bool RebuildAllIndexes(string dataSourceName, string initialCatalogName,
            string longInName, string passwordName)
        {
            var result = true;
            string messageString = string.Empty;
            try
            {
                var connectionString = new SqlConnectionStringBuilder
                {
                    DataSource = dataSourceName,
                    InitialCatalog = initialCatalogName,
                    UserID = longInName,
                    Password = passwordName
                };

                using (var myConnection = new SqlConnection(connectionString.ConnectionString))
                {
                    using (var myCommand = new SqlCommand(RebuildIndexes, myConnection))
                    {
                        // A rebuild over a whole database can take long, so this call gets the
                        // 15-minute limit instead of the 3 minutes used for script batches.
                        myCommand.CommandTimeout = 900; //15 min
                        myCommand.CommandType = CommandType.StoredProcedure;
                        myConnection.Open();
                        myCommand.ExecuteScalar();
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including a missing procedure, is logged and turned into false.
                MyLogger.LogError(e, "Error on run rebuild index");
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Change Uset Password To Sha512 If Required
        /// </summary>
        public static bool ChangeUserPasswordToSha512IfRequired(string dataSourceName, string initialCatalogName, string longInName,
            string passwordName)
        {
            var result = true;

            try
            {
                var connectionString = new SqlConnectionStringBuilder
                {
                    DataSource = dataSourceName,
                    InitialCatalog = initialCatalogName,
                    UserID = longInName,
                    Password = passwordName
                };

                var passwordFieldChanged = false;
                using (var myConnection = new SqlConnection(connectionString.ConnectionString))
                {
                    using (var myCommand = new SqlCommand(SelectUserTableName, myConnection))
                    {
                        myCommand.CommandTimeout = 900; //15 min
                        myCommand.CommandType = CommandType.Text;
                        myConnection.Open();
                        // The direct int cast throws when no Password column is found, because
                        // ExecuteScalar then gives null; the outer catch turns that into false. An
                        // NVARCHAR(MAX) column reports -1, which also counts as not 128.
                        var passwordLen = (int)myCommand.ExecuteScalar();
                        MyLogger.LogSuccess($@"Len of Password is {passwordLen}", "Password column length");
                        if (passwordLen != 128)
                        {
                            passwordFieldChanged = true;
                        }
                    }
                }

                if (passwordFieldChanged)
                {
                    var users = new List<DatabaseUserInfo>();

                    using (var myConnection = new SqlConnection(connectionString.ConnectionString))
                    {
                        // The column is widened before any update runs, so the new values are
                        // never written into a column that is too short.
                        using (var myCommand = new SqlCommand(ChangeUserTablePasswordFieldName, myConnection))
                        {
                            myConnection.Open();
                            myCommand.ExecuteScalar();
                            MyLogger.LogSuccess($@"Password column length changed to 128", "Password column length changed");
                        }
                    }

                    using (var myConnection = new SqlConnection(connectionString.ConnectionString))
                    {
                        using (var myCommand = new SqlCommand(SelectAllUserRows, myConnection))
                        {
                            myConnection.Open();
                            // All rows are loaded into memory before any update, so the reader is
                            // done before the per-user updates open their own connections.
                            SqlDataReader reader = myCommand.ExecuteReader();

                            while (reader.Read())
                            {
                                // GetGuid requires UserId to be a uniqueidentifier, and GetString
                                // throws on a NULL Username or Password, which aborts the method
                                // through the outer catch.
                                users.Add(new DatabaseUserInfo()
                                {
                                    Password = reader.GetString(reader.GetOrdinal("Password")),
                                    UserId = reader.GetGuid(reader.GetOrdinal("UserId")),
                                    Username = reader.GetString(reader.GetOrdinal("Username"))
                                });
                            }
                        }
                    }

                    // Each user is updated on a separate connection and outside any transaction,
                    // so a failure partway leaves earlier users rewritten and later ones
                    // untouched, while the column stays at 128 and a later run skips the whole
                    // step.
                    foreach (var databaseUserInfo in users)
                    {
                        using (var myConnection = new SqlConnection(connectionString.ConnectionString))
                        {
                            using (var myCommand = new SqlCommand(UpdatePasswordToSha512, myConnection))
                            {
                                myConnection.Open();
                                myCommand.CommandTimeout = 900; //15 min
                                myCommand.CommandType = CommandType.Text;
                                myCommand.Parameters.Add(
                                    new SqlParameter("Password", SetupHelper.ToSha512Hash(databaseUserInfo.Password)));
                                myCommand.Parameters.Add(new SqlParameter("UserId", databaseUserInfo.UserId));
                                myCommand.ExecuteNonQuery();

                                MyLogger.LogSuccess($@"User {databaseUserInfo.Username} " +
                                                    $@"Password changed", "Passwod changes");
                            }
                        }
                    }

                    using (var myConnection = new SqlConnection(connectionString.ConnectionString))
                    {
                        using (var myCommand = new SqlCommand(SelectUserTableName, myConnection))
                        {
                            myCommand.CommandTimeout = 900; //15 min
                            myCommand.CommandType = CommandType.Text;
                            myConnection.Open();
                            // This second read only logs the length after the change; its value
                            // does not affect the result.
                            var passwordLen = (int)myCommand.ExecuteScalar();
                            MyLogger.LogSuccess($@"Len of Password after change is {passwordLen}", "Password column length");
                        }
                    }

                }

            }
            catch (Exception e)
            {
                MyLogger.LogError(e, "Error on run rebuild index");
                result = false;
            }
            return result;

        }


        /// <summary>
        /// To execute and runs a script file on SqlServer
        /// </summary>
        /// <param name="filePath">File Path</param>
        /// <param name="dataSourceName">server</param>
        /// <param name="initialCatalogName">database</param>
        /// <param name="longInName">username</param>
        /// <param name="passwordName">passwdord</param>
        public static bool ExecuteSharedScriptFile(string filePath, string dataSourceName, string initialCatalogName,
            string longInName, string passwordName)
        {
            bool result = true;
            string messageString = string.Empty;
            try
            {
                var connectionString = new SqlConnectionStringBuilder
                {
                    DataSource = dataSourceName,
                    InitialCatalog = initialCatalogName,
                    UserID = longInName,
                    Password = passwordName
                };

                var sqlStatement = File.ReadAllText(filePath);
                if (!string.IsNullOrEmpty(sqlStatement))
                {
                    using (var myConnection = new SqlConnection(connectionString.ConnectionString))
                    {
                        using (var myCommand = new SqlCommand(sqlStatement, myConnection))
                        {
                            myConnection.Open();

                            // Split into batches at lines that hold only GO (spaces around it allowed)
                            var statements = Regex.Split(sqlStatement, @"^\s*GO\s*$", RegexOptions.Multiline)
                                .Where(s => !string.IsNullOrWhiteSpace(s)).ToArray();

                            myCommand.CommandTimeout = 180;

                            foreach (var statement in statements)
                            {
                                // The copy is made per batch so the error log shows the text
                                // actually sent, after rewriting.
                                var fixedStatement = statement;
                                try
                                {
                                    // ValidApplications is cast to the flags enum, so this is true
                                    // whenever the Self bit is set, even alongside other bits.
                                    if (((ObriliaApplicationEnumeration)SetupParameters.ValidApplications).HasFlag(ObriliaApplicationEnumeration.Self))
                                    {
                                        // For example, a batch containing "SET @HasSelf = 0;" is
                                        // sent as "SET @HasSelf = 1;"; without the flag it is sent
                                        // unchanged.
                                        fixedStatement = fixedStatement.Replace(HasSelfFalse, HasSelfTrue);
                                    }

                                    if (SetupParameters.NoneCorpSectionsExists)
                                    {
                                        fixedStatement = fixedStatement.Replace(HasNonCorpFalse, HasNonCorpTrue);
                                    }

                                    myCommand.CommandText = fixedStatement;
                                    myCommand.ExecuteScalar();

                                }
                                catch (Exception e)
                                {
                                    MyLogger.LogError(e, "Error on run script file Command line is " + fixedStatement);
                                    // Unlike the other script runners, a failure only marks the
                                    // result false and the remaining batches still run.
                                    result = false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MyLogger.LogError(e, "Error on run script file");
                result = false;
            }
            return result;
        }

        /// <summary>
        /// RestoreDatabase
        /// </summary>
        /// <param name="backupAddress">Bak File Address on server</param>
        /// <param name="databasePath">MDf File Address on server</param>
        public static bool RestoreDatabase(string databaseName, string dataSourceName,
            string longInName, string passwordName, string backupAddress, string databasePath)
        {
            var connectionString = new SqlConnectionStringBuilder
            {
                DataSource = dataSourceName,
                InitialCatalog = "master",
                UserID = longInName,
                Password = passwordName
            };

            // For example, databaseName "Sales" and databasePath "D:\Data" give
            // "D:\Data\Sales.mdf" and "D:\Data\Sales.LDF".
            var mdfFileAddress = Path.Combine(databasePath, string.Format(MdfFileName, databaseName));
            var ldfFileAddress = Path.Combine(databasePath, string.Format(LdfFileName, databaseName));

            using (var myConnection = new SqlConnection(connectionString.ConnectionString))
            {
                using (var myCommand = new SqlCommand(ResoreDatabase, myConnection))
                {

                    myCommand.Parameters.Add(new SqlParameter()
                    {
                        ParameterName = "DatabaseName",
                        Value = databaseName,
                        SqlDbType = SqlDbType.NVarChar,
                        Size = 4000

                    });
                    // The backup's logical data file name is taken to equal the database name;
                    // when it differs, MOVE fails and the restore throws.
                    myCommand.Parameters.Add(new SqlParameter()
                    {
                        ParameterName = "DataLogicalName",
                        Value = databaseName,
                        SqlDbType = SqlDbType.NVarChar,
                        Size = 4000

                    });
                    // The logical log name is taken as the database name plus "_log", so "Sales"
                    // expects a logical log file named "Sales_log".
                    myCommand.Parameters.Add(new SqlParameter()
                    {
                        ParameterName = "LogLogicalName",
                        Value = databaseName + "_log",
                        SqlDbType = SqlDbType.NVarChar,
                        Size = 4000

                    });
                    myCommand.Parameters.Add(new SqlParameter()
                    {
                        ParameterName = "BackupAddress",
                        Value = backupAddress,
                        SqlDbType = SqlDbType.NVarChar,
                        Size = 4000

                    });
                    myCommand.Parameters.Add(new SqlParameter()
                    {
                        ParameterName = "MdfFileAddress",
                        Value = mdfFileAddress,
                        SqlDbType = SqlDbType.NVarChar,
                        Size = 4000

                    });
                    myCommand.Parameters.Add(new SqlParameter()
                    {
                        ParameterName = "LdfFileAddress",
                        Value = ldfFileAddress,
                        SqlDbType = SqlDbType.NVarChar,
                        Size = 4000

                    });

                    myConnection.Open();
                    myCommand.ExecuteScalar();
                }
            }

            return true;
        }

        /// <summary>
        /// Give WorkFlow Access To All Active Users
        /// </summary>
        public static void GiveWorkFlowAccessToAllActiveUsers(string dataSourceName, string initialCatalogName, string longInName, string passwordName)
        {
            try
            {
                List<string> usersGuid = GetUsersGuid(dataSourceName, initialCatalogName, longInName, passwordName);

                // With no active users, no connection string is built and nothing is inserted.
                if (usersGuid.Count == 0)
                {
                    return;
                }

                SqlConnectionStringBuilder connectionString = new SqlConnectionStringBuilder
                {
                    DataSource = dataSourceName,
                    InitialCatalog = initialCatalogName,
                    UserID = longInName,
                    Password = passwordName
                };

                foreach (var userGuid in usersGuid)
                {
                    try
                    {
                        // VALUES has no column list, so each row's six values must match FUDef's
                        // column order and count.
                        var query = new StringBuilder("INSERT INTO FUDef\nValues\n");
                        // Random.Next has an exclusive upper bound, so both values fall in
                        // 1..9999; they are drawn once per user and repeated on every row for that
                        // user.
                        var receiveMode = new Random().Next(1, 10000);
                        var trialsOrdersInt = new Random().Next(1, 10000);

                        foreach (var workFlowMenuID in workFlowMenuIds)
                        {
                            // For example, with receiveMode 512 and trialsOrdersInt 77, the first
                            // row reads "(@UserId, 512, 2011, 77, 2, 3),". The menu ids are
                            // written directly into the SQL text, and only the user id is passed
                            // as a parameter.
                            query.AppendLine($"(@UserId, {receiveMode}, {workFlowMenuID}, {trialsOrdersInt}, 2, 3),");
                        }

                        //remove last ,
                        query.Remove(query.Length - 3, 3);

                        var commandText = query.ToString();

                        using (var myConnection = new SqlConnection(connectionString.ConnectionString))
                        {
                            using (var myCommand = new SqlCommand(commandText, myConnection))
                            {
                                // The same @UserId parameter fills every row of the statement, so
                                // all 17 rows belong to this user.
                                myCommand.Parameters.Add(new SqlParameter("UserId", userGuid));

                                myConnection.Open();

                                myCommand.CommandTimeout = 180;

                                myCommand.ExecuteScalar();


                            }
                        }
                    }
                    catch (Exception e)
                    {
                        MyLogger.LogError(e, "giving work flow menu access to users");
                    }


                }

            }
            catch (Exception)
            {
                // Rethrows with the original stack, so errors from GetUsersGuid reach the caller
                // unchanged.
                throw;
            }
        }


        /// <summary>
        /// Returns the UserId of every row with IsActive = 1 as text, in the order the server
        /// returns them; an empty list means no active users.
        /// </summary>
        private static List<string> GetUsersGuid(string dataSourceName, string initialCatalogName, string longInName,
                    string passwordName)
        {
            List<string> results = new List<string>();
            var connectionString = new SqlConnectionStringBuilder
            {
                DataSource = dataSourceName,
                InitialCatalog = initialCatalogName,
                UserID = longInName,
                Password = passwordName
            };

            using (var myConnection = new SqlConnection(connectionString.ConnectionString))
            {
                using (var myCommand = new SqlCommand("SELECT UserId FROM Users WHERE IsActive = 1", myConnection))
                {

                    myConnection.Open();

                    myCommand.CommandTimeout = 180;

                    SqlDataReader reader = myCommand.ExecuteReader();

                    while (reader.Read())
                    {
                        // Converting with ToString gives the GUID's text form, which is later sent
                        // back as a string parameter for the server to convert.
                        results.Add(reader["UserId"].ToString());
                    }
                }
            }


            return results;
        }

        /// <summary>
        /// Menu ids written in list order as literal values into each user's INSERT; the 17 entries
        /// give 17 rows per user.
        /// </summary>
        private static List<string> workFlowMenuIds = new List<string>
        {
            "2011",
            "2012",
            "2014",
            "201311",
            "201312",
            "201313",
            "201314",
            "201315",
            "201316",
            "201320",
            "201322",
            "201317",
            " 201318",
            "201324",
            "201319",
            "201321",
            "201325"
        };

        /// <summary>
        /// Holds one row read from Users while the password values are rewritten; it is used only
        /// inside this class.
        /// </summary>
        private class DatabaseUserInfo
        {
           public Guid UserId { get; set; }
           public string Username { get; set; }
           public string Password { get; set; }
        }
    }
}
