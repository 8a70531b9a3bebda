/*
 * Applies batch inserts, updates and deletes to dbo.UserGates and reads gate rows for a set of
 * users, using SQL text from UserGatesBaseRepository. Each method opens its own connection from
 * the factory, runs one Dapper call with the factory's timeout, and disposes the connection.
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
    /// Repository implementation for UserGates table
    /// </summary>
    public class UserGateRepository : UserGatesBaseRepository, IUserGateRepository
    {
        /// <summary>
        /// Create new instance
        /// </summary>
        public UserGateRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        { }

        /// <summary>
        /// Insert new entity into repository
        /// </summary>
        /// <param name="entities">entities to save</param>
        public void Insert(List<NewUserGate> entities)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
               
                #region Insert
                // Dapper executes CommandInsert once per list element, taking GateId, UserId and
                // AccessType from each element.
                connection.Execute(
                    CommandInsert,
                    entities,
                    null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                #endregion Insert
            }
        }

        /// <summary>
        /// Update entity instance
        /// </summary>
        /// <param name="entities">Entities to update</param>
        public void Update(List<NewUserGate> entities)
        {
           
            using (var connection = _connectionFactory.GetConnection())
            {
                
                #region Update
                // Also one execution per element; rows are matched by GateId and UserId rather
                // than Id, so an element's Id plays no part here.
                connection.Execute(
                    CommandUpdate,
                    entities,
                    null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                #endregion Update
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
                
                // Ids names the @Ids list in CommandDelete, which Dapper expands into the IN
                // clause.
                connection.Execute(
                    CommandDelete,
                    new { Ids = ids },

                    null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                #endregion Delete
            }
        }

        /// <summary>
        /// Returns gate rows for all listed user Guids, buffered into a new list; a user with no
        /// gates adds no rows.
        /// </summary>
        public List<NewUserGate> GetUserGates(List<System.Guid> userIds)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                #region GetUserGates
                return connection.Query<NewUserGate>(CommandSelectForUsers, new { UserIds = userIds }, null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
                #endregion GetUserGates
            }
        }
    }
}
