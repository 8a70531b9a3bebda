/*
 * Reads and writes rows of the IncludedItem table over a SqlConnection through Dapper, covering
 * filtered, sorted and optionally paged lists, counts, insert, update and delete. Every query
 * template leaves format placeholders. The template's {0} is filled by BuildFilterClause and its
 * ORDER BY text comes from the static SortColumns map. Each fragment that BuildFilterClause emits
 * starts with "AND", which is why every template ends in "WHERE 1 = 1". Insert and Update first
 * turn null Title and Description into empty strings. Connection and CommandTimeout are inherited
 * from SharedBaseBusinessObject.
 */
using Dapper;
using Dalnoro.Data;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.Dto;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class IncludedItemBusinessObject : SharedBaseBusinessObject
    {
        #region QueryDefinition

        #region CommonField
        /// <summary>
        /// Maps each sort option to an "ii."-qualified column for GetSortStatement, so sort text
        /// only names known columns. It is filled once in the static constructor with seven
        /// entries, and Image has none, so results cannot be sorted by Image.
        /// </summary>
        internal static readonly Dictionary<IncludedItemSortEnumeration, string> SortColumns;
        private const string IdColumn = "Id";
        private const string ReceptionIdColumn = "ReceptionId";
        private const string NIdColumn = "NId";
        private const string TitleColumn = "Title";
        private const string CountColumn = "Count";
        private const string DescriptionColumn = "Description";
        private const string ImageColumn = "Image";
        private const string ExitDateTimeColumn = "ExitDateTime";
        /// <summary>
        /// These public static strings are concatenated into the instance query templates when each
        /// object is constructed, prefixed with the alias ii or tmp. Changing one of them affects
        /// only objects created afterwards.
        /// </summary>
        public static string FieldNameAndAccId = "[Id] AS Id";
        public static string FieldNameAndAccReceptionId = "[ReceptionId] AS ReceptionId";
        public static string FieldNameAndAccNationalId = "[NId] AS NId";
        public static string FieldNameAndAccTitle = "[Title] AS Title";
        public static string FieldNameAndAccCount = "[Count] AS Count";
        public static string FieldNameAndAccDescription = "[Description] AS Description";
        public static string FieldNameAndAccImage = "[Image] AS Image";
        public static string FieldNameAndAccExitDateTime = "[ExitDateTime] AS ExitDateTime";
        #endregion

        #region Properties
        /// <summary>
        /// {0} takes the filter fragment and {1} the sort text. The LEFT JOIN on NId keeps items
        /// with no matching People row and exposes the alias p, which the GSearch condition needs
        /// for p.[FullName].
        /// </summary>
        private readonly string selectIncludedItemQuery =
@"SELECT 
ii." + FieldNameAndAccId + @",
ii." + FieldNameAndAccReceptionId + @",
ii." + FieldNameAndAccNationalId + @",
ii." + FieldNameAndAccTitle + @",
ii." + FieldNameAndAccCount + @",
ii." + FieldNameAndAccDescription + @",
ii." + FieldNameAndAccImage + @",
ii." + FieldNameAndAccExitDateTime + @" 
FROM IncludedItem AS ii 
LEFT JOIN People AS p 
ON ii.[NId] = p.[NId]
WHERE  1 = 1
{0} -- Search
{1} -- Order By";

        /// <summary>
        /// {1} is placed inside ROW_NUMBER() OVER (...), so the sort text must be valid there. The
        /// inner query numbers the filtered rows as RowNumber, and {2} is the condition on
        /// tmp.RowNumber built by GetRowNumberStatement with that same alias and column name.
        /// </summary>
        protected readonly string selectIncludedItemWithPagingQuery =
@"SELECT 
tmp." + FieldNameAndAccId + @",
tmp." + FieldNameAndAccReceptionId + @",
tmp." + FieldNameAndAccNationalId + @",
tmp." + FieldNameAndAccTitle + @",
tmp." + FieldNameAndAccCount + @",
tmp." + FieldNameAndAccDescription + @",
tmp." + FieldNameAndAccImage + @",
tmp." + FieldNameAndAccExitDateTime + @" 
FROM 
(SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  ,
ii." + FieldNameAndAccId + @",
ii." + FieldNameAndAccReceptionId + @",
ii." + FieldNameAndAccNationalId + @",
ii." + FieldNameAndAccTitle + @",
ii." + FieldNameAndAccCount + @",
ii." + FieldNameAndAccDescription + @",
ii." + FieldNameAndAccImage + @",
ii." + FieldNameAndAccExitDateTime + @"
FROM IncludedItem AS ii
LEFT JOIN People AS p 
ON ii.[NId] = p.[NId]
WHERE  1 = 1 
{0}	-- Search 
) tmp 
{2} -- Paging ";

        /// <summary>
        /// Uses the same join and WHERE shape as the select template, so any fragment from
        /// BuildFilterClause, including the p.[FullName] search, is valid here too.
        /// </summary>
        private readonly string selectIncludedItemSearchCountQuery =
@"SELECT Count(*) FROM IncludedItem AS ii
LEFT JOIN People AS p 
ON ii.[NId] = p.[NId]
WHERE  1 = 1 
{0} --Search ";

        private readonly string insertIncludedItemCommand =
@"INSERT INTO IncludedItem
([ReceptionId],
[NId],
[Title],
[Count],
[Description],
[Image],
[ExitDateTime]) OUTPUT INSERTED. [Id] 
VALUES
(@ReceptionId,
@NId,
@Title,
@Count,
@Description,
@Image,
@ExitDateTime)";

        private readonly string updateIncludedItemCommand =
@"UPDATE IncludedItem SET 
[ReceptionId] = @ReceptionId,
[NId] = @NId,
[Title] = @Title,
[Count] = @Count,
[Description] = @Description,
[Image] = @Image,
[ExitDateTime] = @ExitDateTime
WHERE [Id] = @Id";

        private readonly string deleteIncludedItemCommand = @"DELETE FROM IncludedItem WHERE [Id] = @Id";
        #endregion

        #endregion

        /// <summary>
        /// Runs once before the type is first used. Dictionary.Add throws on a repeated key, so
        /// each sort option may be listed only once.
        /// </summary>
        static IncludedItemBusinessObject()
        {
            Dictionary<IncludedItemSortEnumeration, string> result = new Dictionary<IncludedItemSortEnumeration, string>();
            result.Add(IncludedItemSortEnumeration.IdAscending, "ii.[Id]");
            result.Add(IncludedItemSortEnumeration.ReceptionIdAscending, "ii.[ReceptionId]");
            result.Add(IncludedItemSortEnumeration.NIdAscending, "ii.[NId]");
            result.Add(IncludedItemSortEnumeration.TitleAscending, "ii.[Title]");
            result.Add(IncludedItemSortEnumeration.CountAscending, "ii.[Count]");
            result.Add(IncludedItemSortEnumeration.DescriptionAscending, "ii.[Description]");
            result.Add(IncludedItemSortEnumeration.ExitDateTimeAscending, "ii.[ExitDateTime]");
            SortColumns = result;
        }

        public IncludedItemBusinessObject(SqlConnection connection) : base(connection)
        { }

        /// <summary>
        /// گرفتن رکوردهایی از جدول اقلام همراه بر اساس مشخصات ذخیره شده در شی مشخصات جستجو
        /// </summary>
        /// <param name="searchInfo"></param>
        /// <returns></returns>
        public List<DtoIncludedItem> Search(PagingData<IncludedItemFilter, IncludedItemSortEnumeration> searchInfo)
        {
            // With both placeholders empty this is an unfiltered, unsorted select of all rows. It
            // is used as-is only when searchInfo is null and is replaced otherwise.
            string query = string.Format(selectIncludedItemQuery, string.Empty, string.Empty);
            //اگر شی مشخصات جستجو و یا صفحه بندی خالی بود 
            if (searchInfo == null)
            {
                // No filter means no parameters are needed, so the query runs without a parameter
                // object.
                return Connection.Query<DtoIncludedItem>(query, commandTimeout: CommandTimeout, commandType: System.Data.CommandType.Text).ToList();
            }

            //Generate Where String
            string whereString = BuildFilterClause(searchInfo.Filter, "ii");

            //Generate OrderKBy String 
            string orderByString = searchInfo.GetSortStatement(SortColumns, "");

            //Generate Paging String
            String pagingQuery = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

            //اگر لازم باشد عملیات صفحه بندی قبل از عملیات جستجو و مرتب سازی قرار می گیرد
            query = !searchInfo.IsPaged() ? string.Format(selectIncludedItemQuery, whereString, orderByString)
                : string.Format(selectIncludedItemWithPagingQuery, whereString, orderByString, pagingQuery);

            // The parameters come from searchInfo.GetParameters(), not from the filter object,
            // unlike GetCount.
            return Connection.Query<DtoIncludedItem>(query, searchInfo.GetParameters(), commandTimeout: CommandTimeout, commandType: System.Data.CommandType.Text).ToList();
        }

        /// <summary>
        /// گرفتن تعداد رکوردهای یک جدول بر اساس فیلتر ارسال شده
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public int GetCount(IncludedItemFilter filter)
        {

            //گرفتن شرط جاری برای جستجو
            string whereString;



            //اگر فیلتری ارسال نشده بود تعداد همه رکوردها را باز می گردانیم
            if (filter == null)
            {
                // A null filter leaves {0} empty, so the count covers every row in IncludedItem.
                string query = string.Format(selectIncludedItemSearchCountQuery, string.Empty);
                return Connection.ExecuteScalar<int>(query, commandTimeout: CommandTimeout, commandType: System.Data.CommandType.Text);
            }
            whereString = BuildFilterClause(filter, "ii");
            string mainQuery = string.Format(selectIncludedItemSearchCountQuery, whereString);
            // The filter object itself is passed as the Dapper parameter source for the built
            // count query.
            return Connection.ExecuteScalar<int>(mainQuery, filter, commandTimeout: CommandTimeout, commandType: System.Data.CommandType.Text);
        }

        /// <summary>
        /// درج
        /// </summary>
        /// <param name="includedItem"></param>
        /// <returns></returns>
        public DtoIncludedItem Insert(DtoIncludedItem includedItem)
        {
            // Runs before the insert, so a null Title or Description is stored as an empty string
            // rather than NULL.
            ReplaceNullByEmptyString(includedItem);
            // The scalar read here is the Id produced by the OUTPUT clause of the insert command.
            int entityId = Connection.ExecuteScalar<int>(insertIncludedItemCommand, includedItem, commandTimeout: CommandTimeout, commandType: System.Data.CommandType.Text);
            // The caller's object is changed in place and then returned, so the passed instance
            // and the result both carry the new Id.
            includedItem.Id = entityId;

            return includedItem;
        }


        public bool Delete(int id)
        {
            // Returns false when no row has that Id, since the affected-row count is then zero.
            return Connection.Execute(deleteIncludedItemCommand, new { Id = id }, commandTimeout: CommandTimeout, commandType: System.Data.CommandType.Text) > 0;
        }

        public bool Update(DtoIncludedItem includedItem)
        {
            // Applies the same null-to-empty rule as Insert, so an update never writes NULL into
            // Title or Description.
            ReplaceNullByEmptyString(includedItem);
            return Connection.Execute(updateIncludedItemCommand, includedItem, commandTimeout: CommandTimeout, commandType: System.Data.CommandType.Text) > 0;
        }


        /// <summary>
        /// Builds the WHERE fragment as consecutive "AND ..." conditions, with column names
        /// prefixed by tableName. A null filter yields an empty string, which leaves "WHERE 1 = 1"
        /// matching every row.
        /// </summary>
        internal static string BuildFilterClause(IncludedItemFilter queryCondition, string tableName)
        {
            if (queryCondition == null)
                return string.Empty;

            StringBuilder whereText = new StringBuilder();

            // Empty or null collections are skipped, so no "IN ()" is ever produced. For Ids {3,
            // 7}, each value is passed through ToSqlValue, and the results are joined with ", "
            // inside "ii.[Id] IN (...)".
            if (queryCondition.Ids.IsCollectionNotNullOrEmpty())
            {
                string filter = ", ";
                string condition = string.Join(filter, queryCondition.Ids.Select(q => q.ToSqlValue()));
                whereText.Append("AND " + tableName + ".[Id] IN (" + condition + ")");
            }

            if (queryCondition.ReceptionIds.IsCollectionNotNullOrEmpty())
            {
                string filter = ", ";
                string condition = string.Join(filter, queryCondition.ReceptionIds.Select(q => q.ToSqlValue()));
                whereText.Append("AND " + tableName + ".[ReceptionId] IN (" + condition + ")");
            }

            // The Equal and Like options on NId are independent. When both are set, both
            // conditions are ANDed.
            if (queryCondition.NationalIdEqual.IsNotNullOrEmpty())
            {
                whereText.Append("AND " + tableName + ".[NId] = " + queryCondition.NationalIdEqual.ToSqlValue());

            }
            if (queryCondition.NationalIdLike.IsNotNullOrEmpty())
            {
                // The term is wrapped in % on both sides before conversion, giving a substring
                // match anywhere in the column.
                whereText.Append("AND " + tableName + ".[NId] LIKE " + ("%" + queryCondition.NationalIdLike + "%").ToSqlValue());

            }

            if (queryCondition.TitleEqual.IsNotNullOrEmpty())
            {
                whereText.Append("AND " + tableName + ".[Title] = " + queryCondition.TitleEqual.EmptyIfNull().ToSqlValue());
            }
            if (queryCondition.TitleLike.IsNotNullOrEmpty())
            {
                whereText.Append("AND " + tableName + ".[Title] LIKE " + ("%" + queryCondition.TitleLike.EmptyIfNull() + "%").ToSqlValue());
            }

            if (queryCondition.CountGreaterThan.HasValue)
            {
                // Despite the property name the comparison is inclusive: CountGreaterThan 2 with
                // CountLessThan 5 keeps counts 2 through 5.
                whereText.Append(string.Format("AND {0}.{1} >= {2}", tableName, "[Count]", queryCondition.CountGreaterThan.Value));
            }

            if (queryCondition.CountEqual.HasValue)
            {
                whereText.Append(string.Format("AND {0}.{1} = {2}", tableName, "[Count]", queryCondition.CountEqual.Value));
            }

            if (queryCondition.CountLessThan.HasValue)
            {
                whereText.Append(string.Format("AND {0}.{1} <= {2}", tableName, "[Count]", queryCondition.CountLessThan.Value));
            }

            if (queryCondition.DescriptionLike.IsNotNullOrEmpty())
            {
                whereText.Append("AND " + tableName + ".[Description] LIKE " + ("%" + queryCondition.DescriptionLike.EmptyIfNull() + "%").ToSqlValue());
            }

            if (queryCondition.ExitDateTimeFrom != null)
            {
                // Both sides are cast to DATE, so the time of day is ignored. A From value late in
                // a day still matches rows from earlier that same day.
                whereText.Append(
                string.Format(
                    "AND CAST({0}.[ExitDateTime] AS DATE) >= CAST({1} AS DATE)",
                    tableName,
                    queryCondition.ExitDateTimeFrom.Value.ToSqlValue()
                ));
            }

            if (queryCondition.ExitDateTimeTo != null)
            {
                // Because of the DATE cast, any exit time on the To day matches, whatever time the
                // To value carries.
                whereText.Append(
                string.Format(
                    "AND CAST({0}.[ExitDateTime] AS DATE) <= CAST({1} AS DATE)",
                    tableName,
                    queryCondition.ExitDateTimeTo.Value.ToSqlValue()
                ));
            }

            // A nullable flag: true requires a missing ExitDateTime, false requires one to be
            // present, and null adds no condition.
            if (queryCondition.ExitDateTimeIsNull != null)
            {
                whereText.Append(
                string.Format(
                    "AND {0}.[ExitDateTime] IS {1}",
                    tableName,
                    queryCondition.ExitDateTimeIsNull.Value == true ? "NULL" : "NOT NULL"
                ));
            }

            // Without a GSearch term the fragment is complete, so the method returns here.
            if (queryCondition.GSearch.IsNullOrEmpty())
                return whereText.ToString();

            // The three LIKE tests are wrapped in one pair of parentheses, so the ORs match any of
            // NId, Title or the person's FullName without loosening the earlier AND conditions.
            // Any query using this fragment must join People as p.
            whereText
            .Append("AND (" + tableName + ".[NId] LIKE " + ("%" + queryCondition.GSearch.EmptyIfNull() + "%").ToSqlValue())
            .Append("OR " + tableName + ".[Title] LIKE " + ("%" + queryCondition.GSearch.EmptyIfNull() + "%").ToSqlValue())
            .Append("OR p.[FullName] LIKE " + ("%" + queryCondition.GSearch.EmptyIfNull() + "%").ToSqlValue() + ")");
            return whereText.ToString();
        }

        /// <summary>
        /// Ignores a null DTO and normalizes only Title and Description. The other nullable fields
        /// keep their null values.
        /// </summary>
        private void ReplaceNullByEmptyString(DtoIncludedItem includedItem)
        {
            if (includedItem == null)
                return;

            includedItem.Title = includedItem.Title.EmptyIfNull();
            includedItem.Description = includedItem.Description.EmptyIfNull();
        }
    }
}
