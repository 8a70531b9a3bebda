/*
 * Builds the SQL used to read product rows from the SpecialGroups table: plain, paged and summary
 * SELECTs, a count, a map from sort options to column names, and a WHERE fragment built from a
 * filter. Each command has a {0} slot for the fragment from BuildFilterClause, which starts with
 * AND so it can follow the fixed 1 = 1 condition. The plain commands take ordering text in {1},
 * while the paged ones put the ordering inside ROW_NUMBER() OVER ({1}) and take paging text in
 * {2}. The fragment names parameters such as @Title, so the caller must supply values with those
 * names when running a query.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.Dto.Dalnoro;


namespace Dalnoro.Data.Shared
{
    public abstract class ProductBaseRepository
    {
        #region Fields

        /// <summary>
        /// Set once by the constructor; derived classes open connections through it.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// Filled once by the static constructor with the bracketed column for each sort option;
        /// only four options are keys, so an indexer lookup with any other option throws
        /// KeyNotFoundException.
        /// </summary>
        internal static readonly Dictionary<SharedConcepts.FilterDefinition.ProductSortEnumeration, string> SortColumnMap;

        #endregion

        #region Constructor(s)

        protected ProductBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Runs once before the type is first used; Add throws on a repeated key, so each sort
        /// option can be listed only once.
        /// </summary>
        static ProductBaseRepository()
        {
            var orderingDictionary = new Dictionary<SharedConcepts.FilterDefinition.ProductSortEnumeration, string>();
            orderingDictionary.Add(SharedConcepts.FilterDefinition.ProductSortEnumeration.Title, "[Title]");
            orderingDictionary.Add(SharedConcepts.FilterDefinition.ProductSortEnumeration.ProducerNo, "[ProducerNo]");
            orderingDictionary.Add(SharedConcepts.FilterDefinition.ProductSortEnumeration.ProductNumber, "[ProductNumber]");
            orderingDictionary.Add(SharedConcepts.FilterDefinition.ProductSortEnumeration.ProductType, "[ProductType]");
            SortColumnMap = orderingDictionary;
        }

        #endregion

        #region Constants - Column Names
        internal const string ProductNumberColumn = "ProductNumber";
		internal const string BrandNameColumn = "BrandName";
		internal const string TitleColumn = "Title";
		internal const string ProductTypeColumn = "ProductType";
		internal const string ProducerNoColumn = "ProducerNo";
		internal const string EnrollStandardColumn = "EnrollStandard";
		internal const string ImageColumn = "Image";
		internal const string ThumbnailImageColumn = "ThumbnailImage";
		internal const string HasFingerPrintColumn = "HasFingerPrint";
		internal const string HasFaceColumn = "HasFace";
		internal const string HasRfReaderColumn = "HasRfReader";
		internal const string HasUColumn = "HasU";
		
        #endregion

        #region Constants - Column Alias & Projections
        /// <summary>
        /// Each projection aliases a column to its own name, so Dapper maps it onto the property of
        /// that name.
        /// </summary>
        internal const string ProductNumberProjection = "[ProductNumber] AS ProductNumber";
		internal const string BrandNameProjection = "[BrandName] AS BrandName";
		internal const string TitleProjection = "[Title] AS Title";
		internal const string ProductTypeProjection = "[ProductType] AS ProductType";
		internal const string ProducerNoProjection = "[ProducerNo] AS ProducerNo";
		internal const string EnrollStandardProjection = "[EnrollStandard] AS EnrollStandard";
		internal const string ImageProjection = "[Image] AS Image";
		internal const string ThumbnailImageProjection = "[ThumbnailImage] AS ThumbnailImage";
		internal const string HasFingerPrintProjection = "[HasFingerPrint] AS HasFingerPrint";
		internal const string HasFaceProjection = "[HasFace] AS HasFace";
		internal const string HasRfReaderProjection = "[HasRfReader] AS HasRfReader";
		internal const string HasUProjection = "[HasU] AS HasU";
		
		#endregion

        #region Constants - Command Definitions
        /// <summary>
        /// The text after each placeholder is a SQL line comment that ends at the newline, but {1}
        /// has no newline after it, so anything appended to this constant would fall inside the --
        /// Order By comment. With an empty fragment, WHERE 1 = 1 keeps every row.
        /// </summary>
        protected const string CommandSelect = " SELECT\t\t" + "\n" +
 "   " + ProductNumberProjection + "\n" +
 " , " + BrandNameProjection + "\n" +
 " , " + TitleProjection + "\n" +
 " , " + ProductTypeProjection + "\n" +
 " , " + ProducerNoProjection + "\n" +
 " , " + EnrollStandardProjection + "\n" +
 " , " + ImageProjection + "\n" +
 " , " + ThumbnailImageProjection + "\n" +
 " , " + HasFingerPrintProjection + "\n" +
 " , " + HasFaceProjection + "\n" +
 " , " + HasRfReaderProjection + "\n" +
 " , " + HasUProjection + "\n" +
 "\tFROM [dbo].[SpecialGroups] AS spg" + "\n" +
 " \tWHERE  " + "1 = 1\t\t\t" + "\n" +
 " \t{0}" + "\t" + "-- Search\t\t\t" + "\n" +
 "  {1}" + "\t" + "-- Order By\t\t\t";


		/// <summary>
		/// The inner query numbers the filtered rows with ROW_NUMBER() OVER ({1}), so {1} must be
		/// an ordering such as ORDER BY [Title]. {2} follows the derived table and can hold a
		/// condition on tmp.RowNumber. For example, tmp.RowNumber BETWEEN 21 AND 30 returns the
		/// third page of ten rows. The inner column list must keep every column that the outer tmp.
		/// projections read.
		/// </summary>
		protected const string CommandSelectWithPaging = " SELECT \t\t" + "\n" +
 "   tmp." + ProductNumberProjection + "\n" +
 " , tmp." + BrandNameProjection + "\n" +
 " , tmp." + TitleProjection + "\n" +
 " , tmp." + ProductTypeProjection + "\n" +
 " , tmp." + ProducerNoProjection + "\n" +
 " , tmp." + EnrollStandardProjection + "\n" +
 " , tmp." + ImageProjection + "\n" +
 " , tmp." + ThumbnailImageProjection + "\n" +
 " , tmp." + HasFingerPrintProjection + "\n" +
 " , tmp." + HasFaceProjection + "\n" +
 " , tmp." + HasRfReaderProjection + "\n" +
 " , tmp." + HasUProjection + "\n" +
 "  FROM\t\t\t" + "\n" +
		" \t\t(\t\t\t" + "\n" +
		" \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  " + "\n" +
		" ,[ProductNumber] AS ProductNumber" + "\n" +
 " ,[BrandName] AS BrandName" + "\n" +
 " ,[Title] AS Title" + "\n" +
 " ,[ProductType] AS ProductType" + "\n" +
 " ,[ProducerNo] AS ProducerNo" + "\n" +
 " ,[EnrollStandard] AS EnrollStandard" + "\n" +
 " ,[Image] AS Image" + "\n" +
 " ,[ThumbnailImage] AS ThumbnailImage" + "\n" +
 " ,[HasFingerPrint] AS HasFingerPrint" + "\n" +
 " ,[HasFace] AS HasFace" + "\n" +
 " ,[HasRfReader] AS HasRfReader" + "\n" +
 " ,[HasU] AS HasU" + "\n" +
 " \t\t\tFROM [dbo].[SpecialGroups] AS spg" + "\n" +
 " \t\t\tWHERE  " + "1 = 1\t\t\t" + "\n" +
 " \t\t\t{0}" + "\t" + "-- Search\t\t\t" + "\n" +
 " \t\t) tmp\t\t\t\t\t\t" + "\n" +
 "  {2}" + "\t" + "-- Paging\t\t\t\t\t";


		/// <summary>
		/// This is CommandSelect without the Image and ThumbnailImage columns, so those properties
		/// keep their default values on the mapped objects.
		/// </summary>
		protected const string CommandSelectSummary = " SELECT\t\t" + "\n" +
 "   " + ProductNumberProjection + "\n" +
 " , " + BrandNameProjection + "\n" +
 " , " + TitleProjection + "\n" +
 " , " + ProductTypeProjection + "\n" +
 " , " + ProducerNoProjection + "\n" +
 " , " + EnrollStandardProjection + "\n" +
 " , " + HasFingerPrintProjection + "\n" +
 " , " + HasFaceProjection + "\n" +
 " , " + HasRfReaderProjection + "\n" +
 " , " + HasUProjection + "\n" +
 "\tFROM [dbo].[SpecialGroups] AS spg" + "\n" +
 " \tWHERE  " + "1 = 1\t\t\t" + "\n" +
 " \t{0}" + "\t" + "-- Search\t\t\t" + "\n" +
 "  {1}" + "\t" + "-- Order By\t\t\t";


		/// <summary>
		/// This is the paged form of the summary query; as in CommandSelectWithPaging, every column
		/// read through tmp. must also appear in the inner SELECT.
		/// </summary>
		protected const string CommandSelectSummaryWithPaging = " SELECT \t\t" + "\n" +
 "   tmp." + ProductNumberProjection + "\n" +
 " , tmp." + BrandNameProjection + "\n" +
 " , tmp." + TitleProjection + "\n" +
 " , tmp." + ProductTypeProjection + "\n" +
 " , tmp." + ProducerNoProjection + "\n" +
 " , tmp." + EnrollStandardProjection + "\n" +
 " , tmp." + HasFingerPrintProjection + "\n" +
 " , tmp." + HasFaceProjection + "\n" +
 " , tmp." + HasRfReaderProjection + "\n" +
 " , tmp." + HasUProjection + "\n" +
 "  FROM\t\t\t" + "\n" +
		" \t\t(\t\t\t" + "\n" +
		" \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  " + "\n" +
		" ,[ProductNumber] AS ProductNumber" + "\n" +
 " ,[BrandName] AS BrandName" + "\n" +
 " ,[Title] AS Title" + "\n" +
 " ,[ProductType] AS ProductType" + "\n" +
 " ,[ProducerNo] AS ProducerNo" + "\n" +
 " ,[EnrollStandard] AS EnrollStandard" + "\n" +
 " ,[HasFingerPrint] AS HasFingerPrint" + "\n" +
 " ,[HasFace] AS HasFace" + "\n" +
 " ,[HasRfReader] AS HasRfReader" + "\n" +
 " ,[HasU] AS HasU" + "\n" +
 " \t\t\tFROM [dbo].[SpecialGroups] AS spg" + "\n" +
 " \t\t\tWHERE  " + "1 = 1\t\t\t" + "\n" +
 " \t\t\t{0}" + "\t" + "-- Search\t\t\t" + "\n" +
 " \t\t) tmp\t\t\t\t\t\t" + "\n" +
 "  {2}" + "\t" + "-- Paging\t\t\t\t\t";

		
		/// <summary>
		/// Takes only the {0} fragment, so passing the same BuildFilterClause output and parameters
		/// gives the total row count behind a paged query.
		/// </summary>
		internal const string CommandCount = " SELECT\t\t COUNT(1) " + "\n" +
 "\tFROM [dbo].[SpecialGroups] AS spg" + "\n" +
 " \tWHERE  " + "1 = 1\t\t\t" + "\n" +
 " \t{0}" + "\t" + "-- Search\t\t\t";

        #endregion

        internal static string BuildFilterClause(SharedConcepts.FilterDefinition.ProductFilter filter, string alias)
        {
            var sb = new StringBuilder();

            if (filter != null)
            {
                // The converted Title is written back to the caller's filter object, so a later
                // binding of @Title from that object uses the converted text.
                filter.Title = filter.Title.PersianCharsToUnicode();

                // Each list condition relies on Dapper expanding the named collection parameter
                // into the IN clause.
                if (filter.EnrollStandards.IsCollectionNotNullOrEmpty())
                {
                    sb.Append(" AND " + alias + ".[EnrollStandard] IN  @EnrollStandards");
                }

                if (filter.ProducerNumbers.IsCollectionNotNullOrEmpty())
                {
                    sb.Append(" AND " + alias + ".[ProducerNo] IN  @ProducerNumbers");
                }

                if (filter.ProductNumbers.IsCollectionNotNullOrEmpty())
                {
                    sb.Append(" AND " + alias + ".[ProductNumber] IN  @ProductNumbers");
                }

                if (filter.ProductTypes.IsCollectionNotNullOrEmpty())
                {
                    sb.Append(" AND " + alias + ".[ProductType] IN  @ProductTypes");
                }

                if (filter.ProductNumbers.IsCollectionNotNullOrEmpty())
                {
                    sb.Append(" AND " + alias + ".[ProductNumber] IN  @ProductNumbers");
                }

                // This is a substring match: @Title is wrapped in % on both sides, so "abc"
                // matches any title containing abc.
                if (filter.Title.IsNotNullOrEmpty())
                {
                    sb.Append(" AND " + alias + ".[Title] LIKE  N'%' + @Title + N'%'");
                }

                // A flag adds its condition only when it equals true; false, or null for a
                // nullable flag, leaves that column unfiltered.
                if (filter.HasFace == true)
                {
                    sb.Append(" AND " + alias + ".[HasFace] = @HasFace");
                }

                if (filter.HasRfReader == true)
                {
                    sb.Append(" AND " + alias + ".[HasRfReader] = @HasRfReader");
                }

                if (filter.HasFingerPrint == true)
                {
                    sb.Append(" AND " + alias + ".[HasFingerPrint] = @HasFingerPrint");
                }

                if (filter.HasU == true)
                {
                    sb.Append(" AND " + alias + ".[HasU] = @HasU");
                }
            }
            
            return sb.ToString();
        }
    }
}
