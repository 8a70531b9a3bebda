/*
 * Supplies the SQL text, column names and sort map used to read and write pay structure rows kept
 * in the dbo.Messages table under the alias msgs. The select, paged select and count templates all
 * start their filter with WHERE 1 = 1, so PrepareDynamicWhereClause can append conditions that
 * each begin with AND. The filter and sort fragments go into the {n} slots by formatting. Insert,
 * update and delete instead bind @-parameters named after the columns. The filter text refers to
 * @BranchCodes, @PayFormats and @Ids, so whatever parameter object runs with it must carry lists
 * under those names.
 */
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Dalnoro.Data.Repositories
{
    public abstract class PayStructureBaseRepository
    {
        protected readonly IConnectionFactory _connectionFactory;

        #region sort dictionary
        /// <summary>
        /// Maps each sort option to the bracketed column it orders by; only Id and PayFormat have
        /// entries.
        /// </summary>
        internal static readonly Dictionary<PayStructureSortEnumeration, string> SortDescriptions = new Dictionary<PayStructureSortEnumeration, string> {
            { PayStructureSortEnumeration.Id, "[Id]" },
            { PayStructureSortEnumeration.PayFormat, "[PayFormat]" },
        };
        #endregion


        #region field string constants
        internal const string IdColumn = "Id";
        internal const string PayFormatColumn = "PayFormat";
        internal const string FieldTypeColumn = "FieldType";
        internal const string ExpressionColumn = "Expression";
        internal const string LengthColumn = "Length";
        internal const string FieldNameColumn = "FieldName";
        internal const string IsLeftAlignColumn = "IsLeftAlign";
        internal const string BranchCodeColumn = "BranchCode";
        internal const string IdSelect = "[Id] AS Id";
        internal const string PayFormatSelect = "[PayFormat] AS PayFormat";
        internal const string FieldTypeSelect = "[FieldType] AS FieldType";
        internal const string ExpressionSelect = "[Expression] AS Expression";
        internal const string LengthSelect = "[Length] AS Length";
        internal const string FieldNameSelect = "[FieldName] AS FieldName";
        internal const string IsLeftAlignSelect = "[IsLeftAlign] AS IsLeftAlign";
        internal const string BranchCodeSelect = "[BranchCode] AS BranchCode";
        #endregion

        #region command definitions
        /// <summary>
        /// {0} takes the filter text and {1} the ordering text. Both sit before the -- markers, so
        /// the inserted text is not commented out.
        /// </summary>
        protected const string CommandSelect =
            @" SELECT		
   [Id] AS Id
 , [PayFormat] AS PayFormat
 , [FieldType] AS FieldType
 , [Expression] AS Expression
 , [Length] AS Length
 , [FieldName] AS FieldName
 , [IsLeftAlign] AS IsLeftAlign
 , [BranchCode] AS BranchCode
	FROM [dbo].[Messages] AS msgs
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        /// <summary>
        /// The inner query numbers filtered rows with ROW_NUMBER() OVER ({1}), so {1} must hold an
        /// ORDER BY clause, which SQL Server requires for ROW_NUMBER. {2} then narrows the outer
        /// rows by their RowNumber.
        /// </summary>
        protected const string CommandSelectWithPaging =
            @" SELECT 		
   tmp.[Id] AS Id
 , tmp.[PayFormat] AS PayFormat
 , tmp.[FieldType] AS FieldType
 , tmp.[Expression] AS Expression
 , tmp.[Length] AS Length
 , tmp.[FieldName] AS FieldName
 , tmp.[IsLeftAlign] AS IsLeftAlign
 , tmp.[BranchCode] AS BranchCode
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[Id] AS Id
 ,[PayFormat] AS PayFormat
 ,[FieldType] AS FieldType
 ,[Expression] AS Expression
 ,[Length] AS Length
 ,[FieldName] AS FieldName
 ,[IsLeftAlign] AS IsLeftAlign
 ,[BranchCode] AS BranchCode
 			FROM [dbo].[Messages] AS msgs
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        /// <summary>
        /// Uses the same filter slot as the selects but has no ordering, so a count always matches
        /// the filtered row set of Search.
        /// </summary>
        protected const string CommandSelectCount = @" SELECT		 COUNT(1) 
	FROM [dbo].[Messages] AS msgs
 	WHERE  1 = 1			
 	{0}	-- Search			";

        /// <summary>
        /// Id is not listed, so its value comes from the table definition rather than from the
        /// entity.
        /// </summary>
        protected const string CommandInsert =
            @" INSERT INTO 		[dbo].[Messages]
 (
   [PayFormat]
 , [FieldType]
 , [Expression]
 , [Length]
 , [FieldName]
 , [IsLeftAlign]
 , [BranchCode]
 )
 VALUES
 (
   @PayFormat
 , @FieldType
 , @Expression
 , @Length
 , @FieldName
 , @IsLeftAlign
 , @BranchCode
 )";

        /// <summary>
        /// Overwrites every non-key column of the row whose Id matches, so a caller must send
        /// complete entities, not just the changed fields.
        /// </summary>
        protected const string CommandUpdate =
            @" UPDATE		[dbo].[Messages]
 SET 
   [PayFormat] = @PayFormat
 , [FieldType] = @FieldType
 , [Expression] = @Expression
 , [Length] = @Length
 , [FieldName] = @FieldName
 , [IsLeftAlign] = @IsLeftAlign
 , [BranchCode] = @BranchCode
 WHERE [Id] = @Id";

        protected const string CommandDelete =
            @" DELETE FROM		[dbo].[Messages]
 WHERE [Id] = @Id";
        #endregion

        protected PayStructureBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }



        internal static string PrepareDynamicWhereClause(PayStructureFilter filter, string alias)
        {
            var builder = new StringBuilder();
            if (filter == null)
                return builder.ToString();

            if (!filter.BranchCodes.IsCollectionNullOrEmpty())
                builder.Append(" AND " + alias + ".[BranchCode] IN @BranchCodes");

            if (!filter.PayFormats.IsCollectionNullOrEmpty())
                builder.Append(" AND " + alias + ".[PayFormat] IN @PayFormats");

            if (!filter.Ids.IsCollectionNullOrEmpty())
                builder.Append(" AND " + alias + ".[Id] IN @Ids");

            return builder.ToString();
        }
    }
}
