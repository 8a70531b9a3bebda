/*
 * Holds the connection factory and the fixed SQL for dbo.UserGates that UserGateRepository
 * executes. The commands use @ parameters whose names must match the members of the objects the
 * derived class passes.
 */
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public abstract class UserGatesBaseRepository
    {
        #region Fields
        protected readonly IConnectionFactory _connectionFactory;

        #region Column names
        internal const string IdColumn = "Id";
        internal const string GateIdColumn = "GateId";
        internal const string UserIdColumn = "UserId";
        internal const string AccessTypeColumn = "AccessType";
        internal const string SelectIdColumn = "[Id] AS Id";
        internal const string SelectGateIdColumn = "[GateId] AS GateId";
        internal const string SelectUserIdColumn = "[UserId] AS UserId";
        internal const string SelectAccessTypeColumn = "[AccessType] AS AccessType";
        #endregion Column names

        #region Sql commands

        protected const string CommandSelectForUsers = @" SELECT		
   [Id] AS Id
 , [GateId] AS GateId
 , [UserId] AS UserId
 , [AccessType] AS AccessType
 	FROM [dbo].[UserGates] AS ugt
 	WHERE  	[UserId] IN @UserIds";

        /// <summary>
        /// Id is left out of the column list, so the table supplies its value.
        /// </summary>
        protected const string CommandInsert = @" INSERT INTO 		[dbo].[UserGates]
 (
   [GateId]
 , [UserId]
 , [AccessType]
 )
 VALUES
 (
   @GateId
 , @UserId
 , @AccessType
 )";

        /// <summary>
        /// Keyed on the pair GateId and UserId: only AccessType changes, every row with that pair
        /// is updated, and a pair with no row changes nothing without raising an error.
        /// </summary>
        protected const string CommandUpdate = @" UPDATE		[dbo].[UserGates]
 SET 
    [AccessType] = @AccessType
 	WHERE  	[GateId]  = @GateId
 	AND  	[UserId]  = @UserId";

        /// <summary>
        /// Deletes by Id, unlike the update, which keys on gate and user.
        /// </summary>
        protected const string CommandDelete = @" DELETE FROM		[dbo].[UserGates]
 	WHERE  	[Id] IN  @Ids";
        #endregion Sql commands
        #endregion

        /// <summary>
        /// UserGateBaseRepository constructor
        /// </summary>
        /// <param name="connectionFactory">Connection factory</param>
        protected UserGatesBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
    }
}
