/*
 * Holds the SQL templates and filter-building logic that gate repositories run against the
 * [dbo].[Gates] table. A derived class fills the {n} slots of the select and count templates with
 * the WHERE fragment from BuildFilterClause and with sort or paging text, then runs the result
 * through Dapper. Insert, update and delete run as they stand, with named parameters.
 * GateSortNames is filled once by the static constructor and is only read after that.
 */
using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Collections.Generic;
using System.Text;
using Dalnoro.Common;

namespace Dalnoro.Data.Repositories
{
    public abstract class GateBaseRepository
    {
        protected readonly IConnectionFactory _connectionFactory;
        /// <summary>
        /// Maps each sortable field to the bracketed column name that is handed to the
        /// sort-statement builder in derived classes.
        /// </summary>
        internal static readonly Dictionary<GateSortEnumeration, string> GateSortNames;

        #region Field Aliases
        internal const string GateIdColumn = "GateId";
        internal const string DescriptionColumn = "Description";
        internal const string TitleColumn = "Title";
        internal const string BranchCodeColumn = "BranchCode";

        internal const string GateIdAlias = "[GateId] AS GateId";
        internal const string DescriptionAlias = "[Description] AS Description";
        internal const string TitleAlias = "[Title] AS Title";
        internal const string BranchCodeAlias = "[BranchCode] AS BranchCode";
        #endregion

        #region Queries

        /// <summary>
        /// Slot {0} takes the filter fragment and slot {1} the ORDER BY text. Because of WHERE 1 =
        /// 1, every filter condition can start with AND, and an empty fragment leaves the query
        /// matching all rows.
        /// </summary>
        protected const string CommandSelect = " SELECT\t\t\n   [GateId] AS GateId\n , [Description] AS Description\n , [Title] AS Title\n , [BranchCode] AS BranchCode\n\tFROM [dbo].[Gates] AS gt\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t\n  {1}\t-- Order By\t\t\t";
        /// <summary>
        /// The inner query numbers the filtered rows with ROW_NUMBER over the ordering put in slot
        /// {1}. The outer query reads from that numbered set as tmp, and slot {2} takes the
        /// row-range condition on RowNumber.
        /// </summary>
        protected const string CommandSelectWithPaging = " SELECT \t\t\n   tmp.[GateId] AS GateId\n , tmp.[Description] AS Description\n , tmp.[Title] AS Title\n , tmp.[BranchCode] AS BranchCode\n  FROM\t\t\t\n \t\t(\t\t\t\n \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  \n ,[GateId] AS GateId\n ,[Description] AS Description\n ,[Title] AS Title\n ,[BranchCode] AS BranchCode\n \t\t\tFROM [dbo].[Gates] AS gt\n \t\t\tWHERE  1 = 1\t\t\t\n \t\t\t{0}\t-- Search\t\t\t\n \t\t) tmp\t\t\t\t\t\t\n  {2}\t-- Paging\t\t\t\t\t";
        internal const string CommandCount = " SELECT\t\t COUNT(1) \n\tFROM [dbo].[Gates] AS gt\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t";
        protected const string CommandInsert = " INSERT INTO \t\t[dbo].[Gates]\n (\n   [GateId]\n , [Title]\n , [Description]\n , [BranchCode]\n )\n VALUES\n (\n   @GateId\n , @Title\n , @Description\n , @BranchCode\n )";
        protected const string CommandUpdate = " UPDATE\t\t[dbo].[Gates]\n SET \n  [Description] = @Description\n ,[Title] = @Title\n ,[BranchCode] = @BranchCode\n WHERE [GateId] = @GateId";
        protected const string CommandDelete = " DELETE FROM\t\t[dbo].[Gates]\n WHERE [GateId] = @GateId";
        #endregion

        static GateBaseRepository()
        {
            #region SortDictionary

            GateSortNames = new Dictionary<GateSortEnumeration, string>();
            GateSortNames.Add((GateSortEnumeration.GateId), "[GateId]");
            GateSortNames.Add((GateSortEnumeration.Title), "[Title]");
            GateSortNames.Add((GateSortEnumeration.BranchCode), "[BranchCode]");
            #endregion
        }

        protected GateBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        internal static string BuildFilterClause(GateFilter model, string tableAlias)
        {
            var sb = new StringBuilder();

            if (model != null)
            {
                // Rewrites Title on the caller's filter object, so the parameter later read from
                // that object carries the converted text.
                model.Title = model.Title.PersianCharsToUnicode();

                // List Properties
                if (CollectionHelper.IsCollectionNotNullOrEmpty(model.GateIds)) sb.AppendFormat(" AND {0}.[GateId] IN  @GateIds", tableAlias);
                // Dapper expands IN @list into one parameter per item. A null or empty list adds
                // no condition at all.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(model.BranchCodes)) sb.AppendFormat(" AND {0}.[BranchCode] IN  @BranchCodes", tableAlias);

                //Text-Based Properties    
                if (!string.IsNullOrEmpty(model.Title))
                {
                    // Only a leading % is added, so "North" becomes "%North" and LIKE then matches
                    // titles ending in North, such as "Gate North". A value that already starts
                    // with % is left unchanged.
                    model.Title = model.Title.StartsWith("%") ? model.Title : "%" + model.Title;
                    sb.AppendFormat(" AND {0}.[Title] LIKE  @Title", tableAlias);
                }
            }
            return sb.ToString();
        }

        internal static void ValidateGate(NewGate entity)
        {
            entity.Title = entity.Title.PersianCharsToUnicode();
        }
    }
}
