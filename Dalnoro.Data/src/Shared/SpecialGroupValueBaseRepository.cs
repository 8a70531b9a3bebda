/*
 * Holds the SQL text and helpers shared by the SpecialGroupValues repositories: select templates
 * with slots for a search clause, a sort and paging, plus insert, update and delete text and a
 * stored procedure name. BuildFilterClause produces the AND lines that fill each template's {0}
 * slot, and SortColumnNames maps sort choices to real column names for the order clause. Every
 * select template starts its WHERE with "1 = 1" so each filter line can begin with AND. Derived
 * repositories format these templates and supply parameters whose names must match the @
 * placeholders.
 */
using System.Collections.Generic;
using System.Text;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
	public abstract class SpecialGroupValueBaseRepository
	{
		#region Constants

		protected readonly IConnectionFactory _connectionFactory;

		/// <summary>
		/// {0} takes the text from BuildFilterClause and {1} an order clause; both may be empty
		/// strings, which yields an unfiltered, unsorted select.
		/// </summary>
		protected const string CommandSelect = @" SELECT		
   [Id] AS Id
 , [Value] AS Value
 , [SpecialGroupsCode] AS SpecialGroupCode
 , [DataConvertSerial] AS DataConvertSerial
	FROM [dbo].[SpecialGroupValues] AS spgv
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

		/// <summary>
		/// {1} is placed inside OVER ( ) of the inner query, and {2} follows the derived table tmp,
		/// so it must be written against tmp and its RowNumber column.
		/// </summary>
		protected const string CommandSelectWithPaging = @" SELECT 		
   tmp.[Id] AS Id
 , tmp.[Value] AS Value
 , tmp.[SpecialGroupsCode] AS SpecialGroupCode
 , tmp.[DataConvertSerial] AS DataConvertSerial
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[Id] AS Id
 ,[Value] AS Value
 ,[SpecialGroupsCode] AS SpecialGroupCode
 ,[DataConvertSerial] AS DataConvertSerial
 			FROM [dbo].[SpecialGroupValues] AS spgv
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

		protected const string CommandSelectCount = @" SELECT		 COUNT(1) 
	FROM [dbo].[SpecialGroupValues] AS spgv
 	WHERE  1 = 1			
 	{0}	-- Search			";

		protected const string CommandInsert = @" INSERT INTO 		[dbo].[SpecialGroupValues]
 (
  [Value]
 , [SpecialGroupsCode]
 , [DataConvertSerial]
 )
 VALUES
 (
   @Value
 , @SpecialGroupCode
 , @DataConvertSerial
 )";

		/// <summary>
		/// Only Value changes; the group code and DataConvertSerial are left as stored.
		/// </summary>
		protected const string CommandUpdate = @" UPDATE		[dbo].[SpecialGroupValues]
 SET 
   [Value] = @Value
 WHERE [Id] = @Id";

		protected const string CommandDelete = @" DELETE FROM		[dbo].[SpecialGroupValues]
 WHERE [Id] = @Id";

		protected const string CommandMerge = "dalnoro_spgrp_MergeSpecialGroupValue";


		/// <summary>
		/// Keys map to the table's own column names, not the select aliases, so SpecialGroupCode
		/// sorts on [SpecialGroupsCode].
		/// </summary>
		internal static readonly Dictionary<SpecialGroupValueSortEnumeration, string> SortColumnNames = new Dictionary<SpecialGroupValueSortEnumeration, string>()
			{
               {SpecialGroupValueSortEnumeration.SpecialGroupCode, "[SpecialGroupsCode]"},
				{SpecialGroupValueSortEnumeration.Value, "[Value]"},
				{SpecialGroupValueSortEnumeration.Id, "[Id]"},
				
			};

		internal const string IdColumnName = "Id";
		internal const string ValueColumnName = "Value";
		internal const string SpecialGroupCodeColumnName = "SpecialGroupCode";
		internal const string DataConvertSerialColumnName = "DataConvertSerial";


		internal const string IdSelectColumn = "[Id] AS Id";
		internal const string ValueSelectColumn = "[Value] AS Value";
		internal const string SpecialGroupCodeSelectColumn = "[SpecialGroupsCode] AS SpecialGroupCode";
		internal const string DataConvertSerialSelectColumn = "[DataConvertSerial] AS DataConvertSerial";


		#endregion

		#region Constructors

		protected SpecialGroupValueBaseRepository(IConnectionFactory connectionFactory)
		{
			_connectionFactory = connectionFactory;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Value is trimmed in place on the caller's filter, so the later parameter binding sees
		/// the same trimmed text that the check below tested. Each criterion that is set adds one
		/// AND line prefixed with schemaName; a null filter or no criteria gives an empty string.
		/// For example, Ids {1, 2} and Value " ab " give an Id IN line and a LIKE line, with Value
		/// now "ab".
		/// </summary>
		internal static string BuildFilterClause(SpecialGroupValueFilter filter, string schemaName)
		{
			var filterQuery = new StringBuilder();

			if (filter != null)
			{
				filter.Value = filter.Value?.Trim();


				if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.Ids))
				{
					filterQuery.AppendLine($" AND {schemaName}.[Id] IN  @Ids");
				}

				if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.SpecialGroupsCodes))
				{
					filterQuery.AppendLine($" AND {schemaName}.[SpecialGroupsCode] IN  @SpecialGroupsCodes");
				}

				if (!(filter.Value).IsNullOrWhiteSpace())
				{
					// The value stays a parameter and is wrapped in % in SQL, so it matches as a
					// substring.
					filterQuery.AppendLine($" AND {schemaName}.[Value] LIKE  N'%' + @Value + N'%'");
				}
			}

			return filterQuery.ToString();
		}

		/// <summary>
		/// Only trims Value in place; a null Value stays null.
		/// </summary>
		internal static void ValidateEntity(NewSpecialGroupValue entity)
		{
			entity.Value = entity.Value?.Trim();
		}

		#endregion
	}
}
