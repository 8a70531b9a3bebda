/*
 * Reads, counts and writes log data file rows through Dapper, and each method opens and disposes
 * its own connection from the connection factory. Search and GetCount fill SQL templates with a
 * WHERE fragment built from the filter. Search also adds an ORDER BY and, when the request is
 * paged, a row-number window whose bounds GetParameters binds. Insert splices each entity's values
 * as literal text into one batched command built by GetInsertCommand. CheckForInsert formats its
 * three numbers straight into a query that returns a bool.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Repositories
{
    public class LogDataFileRepository : LogDataFileBaseRepository, ILogDataFileRepository
    {
        public LogDataFileRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        public List<NewLogDataFile> Search(PagingData<LogDataFileFilter, LogDataFileSortEnumeration> searchInfo)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                string command;
                if (searchInfo != null)
                {
                    // The filter becomes a WHERE fragment against alias ldf. The sort columns get
                    // no alias, and with no sort items the sort text is ORDER BY (SELECT NULL), so
                    // the paged template still has an ordering.
                    var condition = BuildSearchClause(searchInfo.Filter, "ldf");
                    var orderClause = searchInfo.GetSortStatement(SortColumnNames, "");
                    // When paged, this yields " WHERE tmp.RowNumber BETWEEN @PagingFirstRow AND
                    // @PagingLastRow ", and an empty string otherwise. The padded column name is
                    // trimmed there.
                    var rowNumberClause = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    command = (!searchInfo.IsPaged()
                                   ? string.Format(CommandSelect, condition, orderClause)
                                   : string.Format(CommandSelectWithPaging, condition, orderClause, rowNumberClause));

                    // The filter's properties are bound together with the page bounds. For page 3
                    // at 20 rows per page these are 41 and 60, and a page number below 1 counts as
                    // page 1.
                    var entities = connection.Query<NewLogDataFile>(command, searchInfo.GetParameters(), commandType: CommandType.Text,
                                                                     commandTimeout: _connectionFactory.GetCommandTimeout()).
                        ToList();
                    return entities;
                }
                else
                {
                    // Without search info both slots are empty, so every row comes back unfiltered
                    // and unordered.
                    command = string.Format(CommandSelect, string.Empty, string.Empty);
                    var entities = connection.Query<NewLogDataFile>(command, null, commandType: CommandType.Text,
                                                                     commandTimeout: _connectionFactory.GetCommandTimeout()).
                        ToList();
                    return entities;
                }
            } 
        }

        public int GetCount(PagingData<LogDataFileFilter, LogDataFileSortEnumeration> searchInfo)
        {
            int result;
            if (searchInfo != null)
            {
                var condition = BuildSearchClause(searchInfo.Filter, "ldf");
                using (var connection = _connectionFactory.GetConnection())
                {
                    // Only the filter is bound here, because a count needs no page bounds. The
                    // condition's parameters are read from the filter's properties.
                    result = connection.ExecuteScalar<int>(string.Format(CommandCount, condition),
                                                           searchInfo.Filter, commandType: CommandType.Text,
                                                           commandTimeout: _connectionFactory.GetCommandTimeout());
                }
            }
            else
            {
                using (var connection = _connectionFactory.GetConnection())
                {
                    result = connection.ExecuteScalar<int>(string.Format(CommandCount, string.Empty), null,
                                                           commandType: CommandType.Text,
                                                           commandTimeout: _connectionFactory.GetCommandTimeout());
                }
            }
            return result;
        }

        public void Insert(List<NewLogDataFile> entities)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                // The whole batch runs in one round trip, with no parameters and no transaction
                // passed.
                connection.Execute(GetInsertCommand(entities), null, commandType: CommandType.Text,
                                   commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

         
        /// <summary>
        /// Each entity adds one CommandInsert statement to a single text. An empty list yields an
        /// empty string, and a null list throws when it is enumerated.
        /// </summary>
        public string GetInsertCommand(List<NewLogDataFile> entities)
        {
            var command = new StringBuilder();
            foreach (var entity in entities)
            {
                // This runs before the entity's values are read, so whatever it sets on the entity
                // is what gets written.
                PrepareNewLogDataFile(entity);
                // Values passed through ToSqlValue become NULL, N'...' with doubled quotes, or
                // invariant-culture text. ApplicationId, the edit and io date and time fields, and
                // Emp_No are formatted as they are.
                command.Append(string.Format(CommandInsert,
                                            entity.UserId.ToSqlValue(),
                                            entity.ApplicationId,
                                            entity.Username.ToSqlValue(),
                                            entity.AddictionInformation.ToSqlValue(),
                                            entity.EditDate,
                                            entity.EditTime,
                                            entity.IoDate,
                                            entity.Emp_No,
                                            entity.OldTime.ToSqlValue(),
                                            entity.NewTime.ToSqlValue(),
                                            entity.OldDuration.ToSqlValue(),
                                            entity.NewDuration.ToSqlValue(),
                                            entity.OldStatus.ToSqlValue(),
                                            entity.NewStatus.ToSqlValue(),
                                            entity.OldPrevDay.ToSqlValue(),
                                            entity.NewPrevDay.ToSqlValue()));
            }
            return command.ToString();
        }

        public bool CheckForInsert(long employeeNumber, int datePersian,int time)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                // The three numbers are formatted straight into the query text, and Dapper
                // converts the single result to bool.
                return connection.ExecuteScalar<bool>(string.Format(CommandCheckForInsert,
                                                                   employeeNumber,datePersian,time),
                                                      commandType: CommandType.Text,
                                                      commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }
         
    }
}
