/*
 * Holds the SQL text, column names and sort map for the ParamFileYearly table, plus a builder that
 * turns a ParamFileYearlyFilter into AND conditions. The builder's output goes in the {0} slot of
 * CommandSelect, where WHERE 1 = 1 lets every appended condition start with AND; SortColumns
 * supplies column text for the {1} ORDER BY slot. Derived repositories pass the connection factory
 * through the protected constructor.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Data.Repositories
{
	public abstract class ParamFileYearlyBaseRepository
	{
		protected readonly IConnectionFactory _connectionFactory;

		internal static readonly Dictionary<ParamFileYearlySortEnumeration, string> SortColumns;

		internal const string IdColumn = "Id";
		internal const string YearColumn = "Year";
		internal const string MaxMonthlyEsteColumn = "MaxMonthlyEste";
		internal const string MaxYearlyEsteColumn = "MaxYearlyEste";
		internal const string RamezanSDateColumn = "RamezanSDate";
		internal const string RamezanEDateColumn = "RamezanEDate";
		internal const string BranchCodeColumn = "BranchCode";

		/// <summary>
		/// Each fragment brackets a column name and aliases it to the same name, so Dapper maps it
		/// to the property of that name.
		/// </summary>
		internal const string SelectIdColumn = "[Id] AS Id";
		internal const string SelectYearColumn = "[Year] AS Year";
		internal const string SelectMaxMonthlyEsteColumn = "[MaxMonthlyEste] AS MaxMonthlyEste";
		internal const string SelectMaxYearlyEsteColumn = "[MaxYearlyEste] AS MaxYearlyEste";
		internal const string SelectRamezanSDateColumn = "[RamezanSDate] AS RamezanSDate";
		internal const string SelectRamezanEDateColumn = "[RamezanEDate] AS RamezanEDate";
		internal const string SelectBranchCodeColumn = "[BranchCode] AS BranchCode";

		protected const string CommandSelect = @" SELECT		
  [Id] AS Id
, [Year] AS Year
, [MaxMonthlyEste] AS MaxMonthlyEste
, [MaxYearlyEste] AS MaxYearlyEste
, [RamezanSDate] AS RamezanSDate
, [RamezanEDate] AS RamezanEDate
, [BranchCode] AS BranchCode
	FROM [dbo].[ParamFileYearly] AS pfy
	WHERE  1 = 1			
	{0}	-- Search			
 {1}	-- Order By			";

		protected const string CommandSelectWithNearest = @" SELECT	TOP  1	
  [Id] AS Id
, [Year] AS Year
, [MaxMonthlyEste] AS MaxMonthlyEste
, [MaxYearlyEste] AS MaxYearlyEste
, [RamezanSDate] AS RamezanSDate
, [RamezanEDate] AS RamezanEDate
, [BranchCode] AS BranchCode
  	FROM	[dbo].[ParamFileYearly] AS pfy
  	WHERE  	
  pfy.[BranchCode] =  @BranchCode
   AND	pfy.[Year] <=  @Year
   ORDER BY	
  pfy.[Year]DESC";

		/// <summary>
		/// Id is not inserted; the other six columns bind to the entity's properties of the same
		/// names.
		/// </summary>
		protected const string CommandInsert = @" INSERT INTO 		[dbo].[ParamFileYearly]
(
  [Year]
, [MaxMonthlyEste]
, [MaxYearlyEste]
, [RamezanSDate]
, [RamezanEDate]
, [BranchCode]
)
VALUES
(
  @Year
, @MaxMonthlyEste
, @MaxYearlyEste
, @RamezanSDate
, @RamezanEDate
, @BranchCode
)";

		/// <summary>
		/// Rows are found by BranchCode and Year, so this command cannot change Year, and it sets
		/// BranchCode to the value it already matched.
		/// </summary>
		protected const string CommandUpdate = @" UPDATE		[dbo].[ParamFileYearly]
SET 
  [MaxMonthlyEste] = @MaxMonthlyEste
, [MaxYearlyEste] = @MaxYearlyEste
, [RamezanSDate] = @RamezanSDate
, [RamezanEDate] = @RamezanEDate
, [BranchCode] = @BranchCode
WHERE [BranchCode]= @BranchCode
		AND [Year]= @Year";

		#region Constructors ...

		/// <summary>
		/// Only Id and Year have sort columns.
		/// </summary>
		static ParamFileYearlyBaseRepository()
		{
			var dict = new Dictionary<ParamFileYearlySortEnumeration, string>();

			dict.Add(ParamFileYearlySortEnumeration.Id, "[Id]");
			dict.Add(ParamFileYearlySortEnumeration.Year, "[Year]");
			SortColumns = dict;
		}

		protected ParamFileYearlyBaseRepository(IConnectionFactory connectionFactory)
		{
			_connectionFactory = connectionFactory;
		}

		#endregion

		/// <summary>
		/// A null filter gives an empty string. The alias must be the table alias of the template
		/// the text is inserted into, which is "pfy" for CommandSelect.
		/// </summary>
		internal static string BuildWhereClause(ParamFileYearlyFilter filter, string alias)
		{
			var sb = new StringBuilder();
			if (filter != null)
			{
				// IN @Ids relies on Dapper expanding a list parameter into one parameter per
				// element.
				if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.Ids))
				{
					sb.Append(@" AND " + alias + ".[Id] IN  @Ids");
				}
				if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.BranchCodes))
				{
					sb.Append(@" AND " + alias + ".[BranchCode] IN  @BranchCodes");
				}
 				if (filter.DateFrom != null)
				{
					// Dates are reduced to their Persian calendar year, because the table stores
					// years, and the number is written into the SQL text instead of being bound;
					// for example, 21 March 2021 becomes 1400 and gives "AND pfy.[Year] >= 1400".
					var persianFrom = new PersianDateTime(filter.DateFrom.Value);
					sb.Append(@" AND " + alias + ".[Year] >= " + persianFrom.Year);
				}
 				if (filter.DateTo != null)
				{
					var persianTo = new PersianDateTime(filter.DateTo.Value);
					sb.Append(@" AND " + alias + ".[Year] <= " + persianTo.Year);
				}
 				// Year bounds can be combined with date bounds, and because every condition is
 				// joined with AND, the tighter bound decides.
 				if (filter.YearFrom != null)
				{
					sb.Append(@" AND " + alias + ".[Year] >= " + filter.YearFrom.GetValueOrDefault());
				}
 				if (filter.YearTo != null)
				{
					sb.Append(@" AND " + alias + ".[Year] <= " + filter.YearTo.GetValueOrDefault());
				}
			}
			return sb.ToString();
		}
        internal static void PrepareForInsert(NewParamFileYearly data)
        {

        }

		#region Methods .....

		#endregion
	}
}
