/*
 * Inserts one employee branch record per call. The abstract base holds the connection factory and
 * the INSERT text, and EmpBranchRepository passes that text to Dapper, with the caller's entity as
 * the source of the parameter values.
 */
using System.Data;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Shared
{
    public abstract class EmpBranchBaseRepository
    {
        /// <summary>
        /// Set once in the constructor and read by subclasses for both connections and timeouts.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;
		protected EmpBranchBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        #region Field Name Constants

		/// <summary>
		/// Dapper fills each @ parameter from the same-named property of the object given to
		/// Execute, so NewEmpBranch must expose Emp_No, Date, DateStandard and NewBranchCode.
		/// </summary>
		protected const string CommandInsert = " INSERT INTO \t\t[dbo].[EmpBranches]\n (\n   [Emp_No]\n , [Date]\n , [DateStandard]\n , [NewBranchCode]\n )\n VALUES\n (\n   @Emp_No\n , @Date\n , @DateStandard\n , @NewBranchCode\n )";

	    #region Field Name

		internal const string IdColumn = "Id";
		internal const string EmpNoColumn = "Emp_No";
		internal const string DateColumn = "Date";
		internal const string DateStandardColumn = "DateStandard";
		internal const string NewBranchCodeColumn = "NewBranchCode";
	    
	    #endregion

        #endregion
    }
	
	public class EmpBranchRepository : EmpBranchBaseRepository, IEmpBranchRepository
	{
        public EmpBranchRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }
		
		/// <summary>
		/// Each call opens its own connection and disposes it once the insert is done. The command
		/// timeout comes from the factory, not from this class.
		/// </summary>
		public void Insert(NewEmpBranch entity)
		{
			using (IDbConnection db = _connectionFactory.GetConnection())
			{
			    // Execute returns the affected-row count, which this method discards.
			    db.Execute(CommandInsert, entity, commandType: CommandType.Text, 
					commandTimeout: _connectionFactory.GetCommandTimeout());
			}
		}
		
	}
}
