/*
 * Holds the SQL for reading, adding, changing and deleting rows of dbo.SUDef. Columns F1, F3 and
 * F5 are read back as UserId, Sec_No and ApplicationId, so Dapper can fill the matching
 * properties. Derived repositories format the list placeholders and run these commands.
 */
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.ServiceShared.Dto.Shared;

namespace Dalnoro.Data.Shared
{
    public abstract class UserSectionsBaseRepository
    {
        protected readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// .ctor
        /// </summary>
        protected UserSectionsBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        #region properties

        internal const string IdField = "Id"; 
        internal const string UserIdField = "UserId"; 
        internal const string SecNoField = "Sec_No";
        internal const string ApplicationIdField = "ApplicationId"; 

        #endregion //properties

        #region columns

        internal const string IdSelect = "[Id] AS Id"; 
        internal const string UserIdSelect = "[F1] AS UserId"; 
        internal const string SecNoSelect = "[F3] AS Sec_No"; 
        internal const string ApplicationIdSelect = "[F5] AS ApplicationId"; 

        #endregion //columns

        #region commands

        /// <summary>
        /// {0} sits inside IN (...), so it must be a comma-separated list of values or parameter
        /// names.
        /// </summary>
        protected const string CommandSelectForUsers = @" SELECT		
   [Id] AS Id
 , [F1] AS UserId
 , [F3] AS Sec_No
 , [F5] AS ApplicationId
 	FROM [dbo].[SUDef] AS sud
 	WHERE  	[F1]  IN  ({0})";
        /// <summary>
        /// {1} follows the IN condition directly, so any text put there has to begin with AND or
        /// OR.
        /// </summary>
        protected const string CommandSelectForUsersAndApplication = @" SELECT		
   [Id] AS Id
 , [F1] AS UserId
 , [F3] AS Sec_No
 , [F5] AS ApplicationId
 	FROM [dbo].[SUDef] AS sud
 	WHERE  	[F1]  IN  ({0})
 	{1}	";
        /// <summary>
        /// F2, F4 and F6 are filled by RAND() on the server, not from parameters.
        /// </summary>
        protected const string CommandInsert = @" INSERT INTO 		[dbo].[SUDef]
 (
   [F1]
 , [F2]
 , [F3]
 , [F4]
 , [F5]
 , [F6]
 )
 VALUES
 (
   @UserId
 , RAND() 
 , @Sec_No
 , RAND() 
 , @ApplicationId
 , RAND() 
 )";
        /// <summary>
        /// Rows are found by UserId and Sec_No together; only F5 takes a caller value, while F2 and
        /// F4 get new RAND() values.
        /// </summary>
        protected const string CommandUpdate = @" UPDATE		[dbo].[SUDef]
 SET 
     [F2] = RAND() 
   , [F4] = RAND() 
   , [F5] = @ApplicationId
 	WHERE  	[F1]  = @UserId
 	AND  	[F3]  = @Sec_No";
        protected const string CommandDelete = @" DELETE FROM		[dbo].[SUDef]
 	WHERE  	[Id] IN  @Ids";

        #endregion //commands
    }
}
