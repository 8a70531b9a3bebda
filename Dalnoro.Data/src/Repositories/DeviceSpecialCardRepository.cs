/*
 * Stores, updates, removes and searches device special card rows with Dapper, using SQL templates
 * and helpers inherited from DeviceSpecialCardBaseRepository. Insert and Delete put each row's
 * values into a template and send all the statements as one batch, while Update passes the list to
 * Dapper so one parameterized statement runs per row. Search and GetCount build their WHERE clause
 * the same way, with the alias dsc. Each data method opens its own connection from the injected
 * factory and disposes it before returning.
 */
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Dapper;
namespace Dalnoro.Data.Repositories
{
    public class DeviceSpecialCardRepository : DeviceSpecialCardBaseRepository, IDeviceSpecialCardRepository
    {
        public DeviceSpecialCardRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {

        }

        public void Insert(List<NewDeviceSpecialCard> entities)
        {
            var sql = new StringBuilder();
            // Each row becomes one formatted CommandInsert statement with its values written as
            // SQL literals by ToSqlValue, so the argument order must follow the template's
            // placeholders: Emp_No, DeviceNumber, Password, WithoutFP, Unauthorized, FingerPrint,
            // Face.
            foreach (var row in entities)
            {
                sql.Append(string.Format(CommandInsert,
                    row.Emp_No.ToSqlValue(),
                    row.DeviceNumber.ToSqlValue(),
                    row.Password.ToSqlValue(),
                    row.WithoutFP.ToSqlValue(),
                    row.Unauthorized.ToSqlValue(),
                    row.FingerPrint.ToSqlValue(),
                    row.Face.ToSqlValue()));
            }
            using (var cnn = _connectionFactory.GetConnection())
            {
                // No parameter object is passed because the values are already in the text; two
                // rows give two joined insert statements sent in one Execute call.
                cnn.Execute(sql.ToString(),
                    null,
                    null,
                    _connectionFactory.GetCommandTimeout(),
                    CommandType.Text);
            }
        }
        public void Update(List<NewDeviceSpecialCard> entities)
        {
            // The argument order must match the placeholders in CommandUpdate: the device and the
            // employee come last because they identify the row, while the first five are the
            // columns being set. Those five are prefixes glued onto the column-named parameters,
            // which Dapper binds from each row in turn.
            var sql = string.Format(CommandUpdate, "@", "@", "@", "@", "@", "@DeviceNumber", "@Emp_No");
            using (var cnn = _connectionFactory.GetConnection())
            {
                // Unlike Insert and Delete, the values never enter the SQL text here; only the
                // parameter names are written into the template.
                cnn.Execute(sql,
                    entities,
                    null,
                    _connectionFactory.GetCommandTimeout(),
                    CommandType.Text);
            }
        }
        public void Delete(List<NewDeviceSpecialCard> entities)
        {
            var sql = new StringBuilder();
            foreach (var row in entities)
            {
                // The two identifying values fill CommandDelete, the device first and the
                // employee second.
                sql.Append(string.Format(CommandDelete, row.DeviceNumber.ToSqlValue(), row.Emp_No.ToSqlValue()));
            }
            using (var cnn = _connectionFactory.GetConnection())
            {
                // The joined delete statements run as one batch in a single Execute call, so three
                // rows mean three statements in one command.
                cnn.Execute(sql.ToString(),
                    null,
                    null,
                    _connectionFactory.GetCommandTimeout(),
                    CommandType.Text);
            }
        }

        public List<NewDeviceSpecialCard> Search(PagingData<DeviceSpecialCardFilter, DeviceSpecialCardSortEnumeration> searchInfo)
        {
            string sql;

            // A null request skips filtering, sorting and paging and falls through to the plain
            // query below.
            if (searchInfo != null)
            {
                var whereClause = BuildWhereClause(searchInfo.Filter, "dsc");
                var orderByClause = searchInfo.GetSortStatement(SortColumnNames, string.Empty);
                var sortExperssion = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

                // An unpaged request selects the plain query, so only the paged variant uses
                // the RowNumber sort expression built above.
                sql = !searchInfo.IsPaged()
                    ? string.Format(CommandSelect, whereClause, orderByClause)
                    : string.Format(CommandSelectWithPaging, whereClause, orderByClause, sortExperssion);

                using (var cnn = _connectionFactory.GetConnection())
                {
                    // The buffered flag follows IsPaged, but ToList reads every row in either case
                    // before the using block disposes the connection, so an unbuffered reader
                    // never outlives it.
                    return cnn.Query<NewDeviceSpecialCard>(sql,
                        searchInfo.GetParameters(),
                         null,
                        searchInfo.IsPaged(),
                         _connectionFactory.GetCommandTimeout(),
                        CommandType.Text).ToList();
                }
            }

            // Empty strings fill both the WHERE and ORDER BY slots, so the template runs with no
            // filter or sort clause added.
            sql = string.Format(CommandSelect, string.Empty, string.Empty);
            using (var cnn = _connectionFactory.GetConnection())
            {
                return cnn.Query<NewDeviceSpecialCard>(sql,
                     null,
                     null,
                     false,
                     _connectionFactory.GetCommandTimeout(),
                    CommandType.Text).ToList();
            }
        }

        public int GetCount(PagingData<DeviceSpecialCardFilter, DeviceSpecialCardSortEnumeration> searchInfo)
        {
            string sql;

            if (searchInfo != null)
            {
                var whereClause = BuildWhereClause(searchInfo.Filter, "dsc");
                sql = string.Format(CommandSelectCount, whereClause);
                using (var cnn = _connectionFactory.GetConnection())
                {
                    // The filter object itself is the parameter source here, so Dapper binds the
                    // WHERE clause's parameters from the filter's properties by name, not from
                    // GetParameters as Search does.
                    return cnn.ExecuteScalar<int>(sql,
                        searchInfo.Filter,
                        null,
                        _connectionFactory.GetCommandTimeout(),
                        CommandType.Text);
                }
            }

            // Without a request the count has no WHERE clause, so it covers every row the template
            // reads.
            sql = string.Format(CommandSelectCount, string.Empty);
            using (var cnn = _connectionFactory.GetConnection())
            {
                return cnn.ExecuteScalar<int>(sql,
                    null,
                    null,
                    _connectionFactory.GetCommandTimeout(),
                    CommandType.Text);
            }
        }
    }
}
