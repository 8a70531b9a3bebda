/*
 * Supplies the shared pieces for reading and writing employee mobile records in the [dbo].[AEM]
 * table. These are a connection factory, SQL templates, a sort-column map, a filter-to-WHERE
 * builder and a date fix-up. In the templates, slot {0} takes the text from BuildWhereClause, {1}
 * takes ordering text, and {2} in the paged template takes a row-number condition.
 */
namespace Dalnoro.Data.Shared
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Dapper;
    using global::Dalnoro.Common;
    using global::Dalnoro.Data.Assets;
    using global::Dalnoro.ServiceShared.Dto.Shared;
    using global::Dalnoro.SharedConcepts.FilterDefinition;
    using global::Dalnoro.SharedConcepts.GeneralDefinitions;

    /// <summary>
    ///     Model repository base layer class for <see cref="EmployeeMobileDataBaseRepository"/>.
    /// </summary>
	public abstract class EmployeeMobileDataBaseRepository
	{
		#region Readonly & Static Fields

		/// <summary>
		/// Source of database connections for derived repositories, set once by the constructor.
		/// </summary>
		protected readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// Maps sort values to bracketed column names for ORDER BY text; the static constructor
        /// fills it with three entries (Id, EmployeeNumber, Date).
        /// </summary>
        internal static readonly Dictionary<EmployeeMobileDataSortEnumeration, string> SortColumnMap;

        #endregion

        #region Constants

        internal const string IdColumn = "ID";

        internal const string EmpNoColumn = "Emp_No";

        internal const string DateColumn = "Date";

        internal const string UserRoleColumn = "UserRole";

        internal const string ProviderColumn = "Provider";

        internal const string ImeiColumn = "IMEI";

        internal const string IdSelectColumn = "[ID] AS ID";

        internal const string EmpNoSelectColumn = "[Emp_No] AS Emp_No";

        internal const string DateSelectColumn = "[Date] AS Date";

        internal const string UserRoleSelectColumn = "[RI] AS UserRole";

        internal const string ProviderSelectColumn = "[Provider] AS Provider";

        internal const string ImeiSelectColumn = "[IMEI] AS IMEI";

        /// <summary>
        /// WHERE 1 = 1 lets every condition from BuildWhereClause start with AND, and an empty {0}
        /// still leaves valid SQL.
        /// </summary>
        protected const string CommandSelect = " SELECT\t\t\n   [ID] AS ID\n , [Emp_No] AS Emp_No\n , [Date] AS Date\n , [RI] AS UserRole\n , [Provider] AS Provider\n , [IMEI] AS IMEI\n\tFROM [dbo].[AEM] AS ae\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t\n  {1}\t-- Order By\t\t\t";

        /// <summary>
        /// The inner query numbers filtered rows with ROW_NUMBER() OVER ({1}), so {1} must be an
        /// ORDER BY clause here, and {2} then filters the outer tmp rows by RowNumber to pick a
        /// page.
        /// </summary>
        protected const string CommandSelectWithPaging = " SELECT \t\t\n   tmp.[ID] AS ID\n , tmp.[Emp_No] AS Emp_No\n , tmp.[Date] AS Date\n , tmp.[RI] AS UserRole\n , tmp.[Provider] AS Provider\n , tmp.[IMEI] AS IMEI\n  FROM\t\t\t\n \t\t(\t\t\t\n \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  \n ,[ID] AS ID\n ,[Emp_No] AS Emp_No\n ,[Date] AS Date\n ,[RI] AS UserRole\n ,[Provider] AS Provider\n ,[IMEI] AS IMEI\n \t\t\tFROM [dbo].[AEM] AS ae\n \t\t\tWHERE  1 = 1\t\t\t\n \t\t\t{0}\t-- Search\t\t\t\n \t\t) tmp\t\t\t\t\t\t\n  {2}\t-- Paging\t\t\t\t\t";

        internal const string CommandCount = " SELECT\t\t COUNT(1) \n\tFROM [dbo].[AEM] AS ae\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t";

        protected const string CommandInsert = " INSERT INTO \t\t[dbo].[AEM]\n (\n   [Emp_No]\n , [Date]\n , [RI]\n , [Provider]\n , [IMEI]\n )\n VALUES\n (\n   @Emp_No\n , @Date\n , @UserRole\n , @Provider\n , @IMEI\n )";

        #endregion

        #region Constructors

        protected EmployeeMobileDataBaseRepository (IConnectionFactory connectionFactory)
			{
				_connectionFactory = connectionFactory;
			}

        /// <summary>
        ///     Initializes static members of the <see cref="EmployeeMobileDataBaseRepository" /> class.
        /// </summary>
        static EmployeeMobileDataBaseRepository ()
        {
            var map = new Dictionary<EmployeeMobileDataSortEnumeration, string> ();

            map.Add (EmployeeMobileDataSortEnumeration.Id, "[ID]");

            map.Add (EmployeeMobileDataSortEnumeration.EmployeeNumber, "[Emp_No]");

            map.Add (EmployeeMobileDataSortEnumeration.Date, "[Date]");

            SortColumnMap = map;
        }

        #endregion
 
        #region Querying

        internal static string BuildWhereClause (EmployeeMobileDataFilter filter, string alias)
        {
            var whereBuilder = new StringBuilder ();

            if (filter != null)
            {
                if (filter.EmployeeNumbers.IsCollectionNotNullOrEmpty<long>())
                {
                    whereBuilder.Append ($" AND {alias}.[Emp_No] IN  @EmployeeNumbers");
                }

                if (filter.Ids.IsCollectionNotNullOrEmpty<int>())
                {
                    whereBuilder.Append ($" AND {alias}.[ID] IN  @Ids");
                }

                // Both date bounds are inclusive.
                if (filter.DateFrom.HasValue)
                {
                    whereBuilder.Append ($" AND {alias}.[Date] >= @DateFrom");
                }

                if (filter.DateTo.HasValue)
                {
                    whereBuilder.Append ($" AND {alias}.[Date] <= @DateTo");
                }
            }

            return whereBuilder.ToString ();
        }
        #endregion
 
        #region Helpers

        /// <summary>
        /// SpecifyKind changes only the kind flag to Local, not the clock value, so 10:00 stays
        /// 10:00.
        /// </summary>
        internal static void FillDerivedFields (EmployeeMobileData valueObject)
			{
				valueObject.Date = System.DateTime.SpecifyKind (valueObject.Date, System.DateTimeKind.Local);
			}

        #endregion
    }
}
