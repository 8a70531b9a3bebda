/*
 * Searches, counts and writes device rows by filling SQL format templates from
 * DeviceBaseRepository with text built from a paging request. Search and GetCount build their join
 * and where text the same way, from the same filter and the same alias pair. When the request is
 * null, every placeholder gets an empty string, so the query runs with no filter, sort or extra
 * join. Each write first passes the entity to AddNewDeviceParameters and then lets Dapper bind its
 * properties. Every method opens and disposes its own connection.
 */
#region Namespace

using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Text;

#endregion

namespace Dalnoro.Data.Repositories
{
    public class DeviceRepository : DeviceBaseRepository, IDeviceRepository
    {
        #region Constructor

        public DeviceRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the command text first and then runs one buffered query, which loads all rows
        /// before the connection is closed.
        /// </summary>
        public List<NewDevice> Search(PagingData<DeviceFilter, DeviceSortEnumeration> searchInfo)
        {
            using (var dbConnection = _connectionFactory.GetConnection())
            {
                string command;

                // A null request skips all clause building and falls through to the unfiltered
                // command below.
                if (searchInfo != null)
                {
                    var extraJoinClause = new StringBuilder();

                    // The product join text is added only when the filter lists producer numbers;
                    // with a null or empty list the join placeholder gets an empty string.
                    if (CollectionHelper.IsCollectionNotNullOrEmpty(searchInfo.Filter.ProducerNumbers))
                        extraJoinClause.Append(CommandJoinProduct);

                    // GetCount passes this same alias pair, so both queries get identical
                    // condition text.
                    var whereClause = BuildSearchCondition(searchInfo.Filter, "dvc", "spg");
                    var orderByClause = searchInfo.GetSortStatement(SortDescriptions, "");
                    var rowNumberClause = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

                    // The two templates take their arguments in different orders. The paged one
                    // takes where, order-by, row-number and join as {0} to {3}. The unpaged one
                    // takes where, order-by and join as {0} to {2}, so an argument swapped here
                    // lands in the wrong clause.
                    command = searchInfo.IsPaged()
                        ? string.Format(CommandSelectWithPaging, whereClause, orderByClause, rowNumberClause,
                                        extraJoinClause.ToString())
                        : string.Format(CommandSelect, whereClause, orderByClause, extraJoinClause.ToString());

                    // The values the built clauses refer to are bound from GetParameters; the text
                    // itself carries only the placeholders.
                    return dbConnection.Query<NewDevice>(command, searchInfo.GetParameters(),
                                                         buffered: true,
                                                         commandTimeout: _connectionFactory.GetCommandTimeout(),
                                                         commandType: CommandType.Text).ToList();
                }

                // With three empty strings the template yields a query with no condition, no
                // ordering and no extra join.
                command = string.Format(CommandSelect, string.Empty, string.Empty, string.Empty);

                return dbConnection.Query<NewDevice>(command, null,
                                                     buffered: true,
                                                     commandTimeout: _connectionFactory.GetCommandTimeout(),
                                                     commandType: CommandType.Text).ToList();
            }
        }

        /// <summary>
        /// Returns a single scalar count. Its parameters come from searchInfo.Filter itself, where
        /// Search uses GetParameters.
        /// </summary>
        public int GetCount(PagingData<DeviceFilter, DeviceSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                var extraJoinClause = new StringBuilder();

                if (CollectionHelper.IsCollectionNotNullOrEmpty(searchInfo.Filter.ProducerNumbers))
                    extraJoinClause.Append(CommandJoinProduct);

                var whereClause = BuildSearchCondition(searchInfo.Filter, "dvc", "spg");

                using (var dbConnection = _connectionFactory.GetConnection())
                {
                    // The where clause and the joins are formatted into the count text's two
                    // placeholders.
                    return dbConnection.ExecuteScalar<int>(string.Format(CountCommandText, whereClause, extraJoinClause.ToString()),
                                                           searchInfo.Filter,
                                                           commandTimeout: _connectionFactory.GetCommandTimeout(),
                                                           commandType: CommandType.Text);
                }
            }

            // With no request, both placeholders are empty, so the count covers every row the bare
            // template selects.
            using (var dbConnection = _connectionFactory.GetConnection())
            {
                return dbConnection.ExecuteScalar<int>(string.Format(CountCommandText, string.Empty, string.Empty), null,
                                                       commandTimeout: _connectionFactory.GetCommandTimeout(),
                                                       commandType: CommandType.Text);
            }
        }

        public void Insert(NewDevice entity)
        {
            // Runs before the connection opens, so whatever it sets on the entity is what Dapper
            // binds.
            AddNewDeviceParameters(entity);

            using (var dbConnection = _connectionFactory.GetConnection())
            {
                dbConnection.Execute(CommandInsert, entity,
                                     commandTimeout: _connectionFactory.GetCommandTimeout(),
                                     commandType: CommandType.Text);
            }
        }

        public void Update(NewDevice entity)
        {
            AddNewDeviceParameters(entity);

            using (var dbConnection = _connectionFactory.GetConnection())
            {
                dbConnection.Execute(CommandUpdate, entity,
                                     commandTimeout: _connectionFactory.GetCommandTimeout(),
                                     commandType: CommandType.Text);
            }
        }

        /// <summary>
        /// Prepares the entity the same way as Update but runs CommandUpdateFunctionKey instead.
        /// </summary>
        public void UpdateFunctionKey(NewDevice entity)
        {
            AddNewDeviceParameters(entity);

            using (var dbConnection = _connectionFactory.GetConnection())
            {
                dbConnection.Execute(CommandUpdateFunctionKey, entity,
                                     commandTimeout: _connectionFactory.GetCommandTimeout(),
                                     commandType: CommandType.Text);
            }
        }

        public void Delete(int id)
        {
            using (var dbConnection = _connectionFactory.GetConnection())
            {
                // The anonymous object supplies the @Id parameter for the delete.
                dbConnection.Execute(CommandDelete, new { Id = id },
                                     commandTimeout: _connectionFactory.GetCommandTimeout(),
                                     commandType: CommandType.Text);
            }
        }

        #endregion
    }
}
