/*
 * Loads rows from dbo.Branches into NewBranch objects with Dapper. BranchBaseRepository holds the
 * connection factory, a SELECT template and GetSearchClause, which turns a NewBranchFilter into
 * AND conditions. BranchRepository.Search fills the template with that clause and runs it, using
 * the filter as the parameter object, on a connection it disposes afterwards.
 */
namespace SelleZo.Data.Repositories.DalnoroRepository
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text;
    using Dapper;
    using Dalnoro.Common;

    using SelleZo.Data.Classes;
    using SelleZo.Data.Classes.Filters;
    using SelleZo.Data.Repositories.Assets;

    #region Branch - Base Repository ----------------------------------

    public abstract class BranchBaseRepository
    {
        /// <summary>
        /// Set once by the constructor; Search asks it for each connection and for the command
        /// timeout.
        /// </summary>
        protected IConnectionFactory ConnectionFactory;

         #region
        /// <summary>
        /// Columns are aliased to NewBranch property names so Dapper can map them, e.g.
        /// ManagerEmp_No becomes ManagerEmpNo. WHERE 1 = 1 lets any inserted condition start with
        /// AND.
        /// </summary>
        protected const string SelectCommand = @" SELECT	
   br.[BranchCode] AS BranchCode
 , br.[Title] AS Title
 , br.[Address] AS Address
 , br.[Email] AS Email
 , br.[Tel] AS Tel
 , br.[Fax] AS Fax
 , br.[Mobile] AS Mobile
 , br.[ManagerEmp_No] AS ManagerEmpNo
 , br.[IsHeadOffice] AS IsHeadOffice
    FROM [dbo].[Branches] AS br
    WHERE 1 = 1	
    {0}	-- Search 
    {1}	-- Order By	";
        #endregion

        internal const string C_BRANCHCODE = "BranchCode";                
        internal const string C_TITLE = "Title";        
        internal const string C_ADDRESS = "Address";
        internal const string C_EMAIL = "Email";
        internal const string C_TEL = "Tel";
        internal const string C_FAX = "Fax";
        internal const string C_MOBILE = "Mobile";
        internal const string C_MANAGEREMPNO = "ManagerEmpNo";
        internal const string C_ISHEADOFFICE = "IsHeadOffice";

        /// <summary>
        /// The same column-and-alias pairs that SelectCommand lists, without the br prefix.
        /// </summary>
        internal const string SC_BRANCHCODE = "[BranchCode] AS BranchCode";                
        internal const string SC_TITLE = "[Title] AS Title";        
        internal const string SC_ADDRESS = "[Address] AS Address";
        internal const string SC_EMAIL = "[Email] AS Email";
        internal const string SC_TEL = "[Tel] AS Tel";
        internal const string SC_FAX = "[Fax] AS Fax";
        internal const string SC_MOBILE = "[Mobile] AS Mobile";
        internal const string SC_MANAGEREMPNO = "[ManagerEmp_No] AS ManagerEmpNo";
        internal const string SC_ISHEADOFFICE = "[IsHeadOffice] AS IsHeadOffice";

        #region Constructors ---------------------------------

        protected BranchBaseRepository(IConnectionFactory connectionFactory)
        {
            this.ConnectionFactory = connectionFactory;
        }
        #endregion

        protected static string GetSearchClause(NewBranchFilter filter, string branchAccName)
        {
            var searchBuilder = new StringBuilder();

            if (filter == null)
            {
                return searchBuilder.ToString();
            }

            if (filter.BranchCode.IsCollectionNotNullOrEmpty())
            {
              searchBuilder.Append(" AND " + branchAccName + ".[BranchCode] IN @BranchCode");
            }
            
            return searchBuilder.ToString();
        }
    }
    #endregion

    #region Branch

    public class BranchRepository : BranchBaseRepository, IBranchRepository
    {
        #region Constructors ---------------------------------

        public BranchRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        #endregion

        #region Methods --------------------------------------

        public List<NewBranch> Search(NewBranchFilter branchFilter)
        {
            using (var connection = this.ConnectionFactory.Connection())
            {
                string sqlCommand;

                if (branchFilter != null)
                {
                    // br matches the alias in SelectCommand's FROM clause.
                    var branchSearch = GetSearchClause(branchFilter, "br");
                    // The clause lands in {1}, on its own line after WHERE 1 = 1, so it still
                    // filters the rows.
                    sqlCommand = string.Format(SelectCommand, new[] { string.Empty, branchSearch, string.Empty });
                    return
                      connection.Query<NewBranch>(sqlCommand, branchFilter, commandTimeout: this.ConnectionFactory.TimeoutCommand(), commandType: System.Data.CommandType.Text).ToList();
                }

                // With no filter both slots are empty and no parameters are sent, so every branch
                // row is returned.
                sqlCommand = string.Format(SelectCommand, new[] { string.Empty, string.Empty, string.Empty });

                return
                    connection.Query<NewBranch>(sqlCommand, commandTimeout: this.ConnectionFactory.TimeoutCommand(), commandType: System.Data.CommandType.Text).ToList();
            }
        }
        #endregion
    }
    #endregion
}
