/*
 * Holds the connection factory and the SQL text for the SectionShifts table, keyed by section
 * number. Derived repositories run these statements through Dapper, which binds @Sec_No and
 * @Shift_No from parameter objects with matching property names.
 */
using Dapper;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Repositories
{
    public abstract partial class SectionShiftBaseRepository
    {
        protected readonly IConnectionFactory _connectionFactory;

        protected SectionShiftBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        #region this.class constants

        internal const string   SecNoColumn = "Sec_No";
        internal const string   ShiftNoColumn = "Shift_No";
        internal const string   SecNoSelectColumn = "[Sec_No] AS Sec_No";
        internal const string   ShiftNoSelectColumn = "[Shift_No] AS Shift_No";
        /// <summary>
        /// Inserts one row; given a list of parameter objects, Dapper runs it once per element.
        /// </summary>
        internal const string InsertSectionShiftSql =
  @"INSERT INTO [dbo].[SectionShifts]
  ( 
 [Sec_No]
 ,[Shift_No]
   ) 
   VALUES 
   ( 
  @Sec_No
 , @Shift_No
   ) ";
        /// <summary>
        /// Filters on Sec_No alone, so it removes all of that section's shift rows at once.
        /// </summary>
        internal const string DeleteSectionShiftSql =
@"		DELETE FROM		[dbo].[SectionShifts]
	WHERE  
 [Sec_No] = @Sec_No";
        internal const string SelectSectionShiftSql =
@"		SELECT  	
  [Sec_No] AS Sec_No
 ,[Shift_No] AS Shift_No
	FROM  	[dbo].[SectionShifts] AS ss
	WHERE  
 [Sec_No] = @Sec_No";
        #endregion


    }
}
