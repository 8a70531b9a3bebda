/*
 * Reads and writes Radeh rows through Dapper by filling in the SQL templates of the base class.
 * Search and GetCount build one filter clause for the rd alias and place it in the select or count
 * template. Insert and Update normalise the title first, then bind the entity's properties as
 * parameters. Each method opens its own connection from the factory and disposes of it before
 * returning, and takes its command timeout from the same factory.
 */
namespace Dalnoro.Data.Shared
{
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    using Dapper;

    using Dalnoro.Data.Assets;
    using Dalnoro.ServiceShared.Dto.Shared;
    using Dalnoro.SharedConcepts.FilterDefinition;
    using Dalnoro.SharedConcepts.GeneralDefinitions;

    public class RadehRepository : RadehBaseRepository, IRadehRepository
    {
       public RadehRepository(IConnectionFactory connectionFactory) : base(connectionFactory) { }


        /// <summary>
        /// With no search info, returns every row unsorted. Otherwise uses the plain select when
        /// paging is All, else the ROW_NUMBER paged form.
        /// </summary>
        public List<NewRadeh> Search(PagingData<RadehFilter, RadehSortEnumeration> searchInfo)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                if (searchInfo != null)
                {
                    // The filter object is both the clause source and the parameter bag, so its
                    // normalised Title is what gets bound.
                    var searchStatement = BuildFilterClause(searchInfo.Filter, @"rd");
                    // The base class map lists only RadehNumber and Title. The paged template puts
                    // this text inside ROW_NUMBER() OVER, so it must be a full ORDER BY when
                    // paging is used.
                    var orderByStatement = searchInfo.GetSortStatement(OrderByStatements, string.Empty);
                    // "tmp" and "RowNumber" match the subquery alias and column in
                    // CommandSelectWithPaging, so the paging condition filters on the numbered
                    // rows.
                    var pagingStatement = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

                    // On the unpaged branch pagingStatement is built but unused, and the plain
                    // template gets only the filter and the ORDER BY.
                    var commandText = !searchInfo.IsPaged()
                        ? string.Format(CommandSelect, searchStatement, orderByStatement)
                        : string.Format(CommandSelectWithPaging, searchStatement, orderByStatement, pagingStatement);

                    var result = connection.Query<NewRadeh>(
                        commandText
                        , searchInfo.GetParameters()
                        , commandType: CommandType.Text
                        , commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
                    return result;
                }
                else
                {
                    // Both slots are empty, leaving only WHERE 1 = 1, so every row comes back in
                    // no set order.
                    var commandText = string.Format(CommandSelect, string.Empty, string.Empty);
                    var result = connection.Query<NewRadeh>(
                        commandText
                        , commandType: CommandType.Text
                        , commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
                    return result;
                }
            }
        }

        /// <summary>
        /// Counts rows under the same filter as Search, ignoring sort and paging; a null argument
        /// counts all rows.
        /// </summary>
        public int GetCount(PagingData<RadehFilter, RadehSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                // The "rd" alias matches CountCommand, so the count sees the same conditions
                // Search applies.
                var searchStatement = BuildFilterClause(searchInfo.Filter, @"rd");
                using (var connection = _connectionFactory.GetConnection())
                {
                    var commandText = string.Format(CountCommand, searchStatement);
                    // ExecuteScalar<int> reads the COUNT(1) value from the first column of the
                    // first row.
                    var result = connection.ExecuteScalar<int>(
                        commandText
                        , searchInfo.Filter
                        , commandType: CommandType.Text
                        , commandTimeout: _connectionFactory.GetCommandTimeout());
                    return result;

                }
            }
            else
            {
                using (var connection = _connectionFactory.GetConnection())
                {
                    var commandText = string.Format(CountCommand, string.Empty);
                    var result = connection.ExecuteScalar<int>(
                        commandText
                        , commandType: CommandType.Text
                        , commandTimeout: _connectionFactory.GetCommandTimeout());
                    return result;
                }
            }
        }

        public void Insert(NewRadeh entity)
        {
            // The title is normalised before the connection opens, so the caller's entity is
            // changed even if the insert then fails.
            ValidateRadeh(entity);
            using (var connection = _connectionFactory.GetConnection())
            {
                // SCOPE_IDENTITY in the insert's own batch gives this row's id, whatever other
                // sessions insert meanwhile.
                var result = connection.ExecuteScalar<int>(CommandInsert + "\n SELECT CAST(SCOPE_IDENTITY() AS INT)"
                     , entity
                     , commandType: CommandType.Text
                     , commandTimeout: _connectionFactory.GetCommandTimeout());
                // The generated id is written back to the caller's object, so Update or Delete can
                // use it without reloading.
                entity.Id = result;
            }
        }

        public void Update(NewRadeh entity)
        {
            ValidateRadeh(entity);
            using (var connection = _connectionFactory.GetConnection())
            {
                // Rows are matched on entity.Id. The affected-row count that Execute returns is
                // discarded, so an Id with no row updates nothing and raises no error.
                connection.Execute(CommandUpdate, entity, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        public void Delete(int id)
        {
            // As with Update, deleting an id that does not exist affects zero rows and returns
            // silently.
            using (var connection = _connectionFactory.GetConnection())
            {
                // The anonymous member id binds to @Id; SQL Server parameter names are
                // case-insensitive.
                connection.Execute(CommandDelete, new { id }, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }


    }
}
