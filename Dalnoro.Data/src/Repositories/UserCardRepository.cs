/*
 * Stores and reads card numbers linked to users in dbo.UserCards, with the SQL text in an abstract
 * base class and the Dapper calls in the derived repository. Each call opens and disposes its own
 * connection and applies the factory's command timeout. Rows are added in batches, removed by
 * their Id, and fetched for a set of user Guids.
 */
using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Dalnoro.Data.Repositories
{ 

    /// <summary>
    /// UserCard repository base class
    /// </summary>
    public abstract class UserCardBaseRepository
    {
        #region Fields
        /// <summary>
        /// Set once in the constructor and used by every derived method to open connections and
        /// read the command timeout.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        #region Column names
        internal const string IdColumn = "Id";
        internal const string CardNoColumn = "Card_No";
        internal const string UserIdColumn = "UserId";
        /// <summary>
        /// The Select variants pair each bracketed column with an alias equal to the plain column
        /// name above.
        /// </summary>
        internal const string SelectIdColumn = "[Id] AS Id";
        internal const string SelectCardNoColumn = "[Card_No] AS Card_No";
        internal const string SelectUserIdColumn = "[UserId] AS UserId";
        #endregion Column names

        #region Sql commands

        protected const string CommandSelectForUsers = @" SELECT		
   [Id] AS Id
 , [Card_No] AS Card_No
 , [UserId] AS UserId
 	FROM [dbo].[UserCards] AS ucd
 	WHERE  	[UserId] IN @UserIds";

        /// <summary>
        /// Id is not in the column list, so its value comes from the table definition; only UserId
        /// and Card_No are supplied.
        /// </summary>
        protected const string CommandInsert = @" INSERT INTO 		[dbo].[UserCards]
 (
   [UserId]
 , [Card_No]
 )
 VALUES
 (
   @UserId
 , @Card_No
 )";

        protected const string CommandDelete = @" DELETE FROM		[dbo].[UserCards]
 	WHERE  	[Id] IN  @Ids";
        #endregion Sql commands
        #endregion

        /// <summary>
        /// UserCardBaseRepository constructor
        /// </summary>
        /// <param name="connectionFactory">Connection factory</param>
        protected UserCardBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
    }

    /// <summary>
    /// Repository implementation for UserCard table
    /// </summary>
    public class UserCardRepository : UserCardBaseRepository, IUserCardRepository
    {
        /// <summary>
        /// Create new instance
        /// </summary>
        public UserCardRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        { }

        /// <summary>
        /// Insert new entity into repository
        /// </summary>
        /// <param name="entities">entities to save</param>
        public void Insert(List<NewUserCard> entities)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                #region Insert
                // Given a list, Dapper runs CommandInsert once for each element on this one
                // connection, binding @UserId and @Card_No from that element.
                connection.Execute(
                    CommandInsert,
                    entities,
                    null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                #endregion Insert
            }
        }


        /// <summary>
        /// Delete entity from repository
        /// </summary>
        /// <param name="ids">Ids of the records to delete</param>
        public void Delete(List<int> ids)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                #region Delete

                // The anonymous member name Ids must match @Ids in CommandDelete for Dapper to
                // expand the list into the IN clause.
                connection.Execute(
                    CommandDelete,
                    new { Ids = ids },

                    null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                #endregion Delete
            }
        }

        /// <summary>
        /// Returns every card whose UserId is in userIds, e.g. two Guids with three and zero cards
        /// give three rows; rows are buffered and copied into a new list.
        /// </summary>
        public List<NewUserCard> GetUserCards(List<System.Guid> userIds)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                #region GetUserCards
                return connection.Query<NewUserCard>(CommandSelectForUsers, new { UserIds = userIds }, null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
                #endregion GetUserCards
            }
        }
    }
}
