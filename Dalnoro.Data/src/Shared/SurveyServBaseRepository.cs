/*
 * Holds the SQL text and filter-building helpers shared by survey service repositories derived
 * from this abstract class, which receive the connection factory through its constructor. Rows
 * from SurveyServs are left-joined to ServOpinions on ServId. A survey with several opinions
 * yields one row per opinion, and a survey with none yields one row with null opinion columns. In
 * the select templates, placeholder {0} takes the AND-chained text from BuildSearchClause, and the
 * other placeholders take an ordering, a paging fragment or an extra join condition. The write
 * templates bind parameters named after DTO properties. NormalizeEntity converts a stored title
 * the same way BuildSearchClause converts a searched one.
 */
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// پایه مقاطع نظرسنجی
    /// </summary>
    public abstract class SurveyServBaseRepository
    {
        #region Fields
        /// <summary>
        /// تنظیمات و پارامترهای مورد نیازی که به موتور اجرا داده می شوند 
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        #region dictionary for sorting
        /// <summary>
        /// سورت
        /// </summary>
        internal readonly Dictionary<SurveyServSortEnumeration, string> SortColumns = new Dictionary<SurveyServSortEnumeration, string>()
        {
            {SurveyServSortEnumeration.Id, "srv.[Id]"},
            {SurveyServSortEnumeration.Title, "[Title]"},
        };
        #endregion

        #region Mapped Column Of DTO

        /// <summary>
        /// These are the DTO column names the paged template uses to read columns back out of its
        /// tmp derived table. They must match the AS names in the alias constants below.
        /// </summary>
        internal const string ColumnId = "Id";
        internal const string ColumnTitle = "Title";
        internal const string ColumnSType = "SType";
        internal const string ColumnStartDate = "StartDate";
        internal const string ColumnEndDate = "EndDate";
        internal const string ColumnCountOfAgreeOrAverage = "CountOfAgreeOrAverage";
        internal const string ColumnCountOfDisagreeOrAllParticipatedInSurvey = "CountOfDisagreeOrAllParticipatedInSurvey";
        internal const string ColumnCountOfNoOpinionOrAllEffectiveParticipatedInSurvey = "CountOfNoOpinionOrAllEffectiveParticipatedInSurvey";
        internal const string ColumnPoints = "Points";
        internal const string ColumnRegisterDate = "RegisterDate";
        internal const string ColumnDescription = "Description";
        internal const string ColumnType = "Type";


        #endregion

        #region Prefix Of Table Alias Of Columns

        /// <summary>
        /// The Id is qualified with srv because the select joins a second table.
        /// </summary>
        internal const string SurveyIdWithAlias = "srv.[Id] AS Id";
        internal const string IdWithAlias = "[Id] AS Id";

        internal const string TitleWithAlias = "[Title] AS Title";
        /// <summary>
        /// The database columns S_Type, S_Date and E_Date are renamed to SType, StartDate and
        /// EndDate so Dapper can map them onto DTO properties by name.
        /// </summary>
        internal const string STypeWithAlias = "[S_Type] AS SType";
        internal const string StartDateWithAlias = "[S_Date] AS StartDate";
        internal const string EndDateWithAlias = "[E_Date] AS EndDate";
        /// <summary>
        /// The opinion columns come from the left-joined srvop table, so they are null for surveys
        /// that have no opinion.
        /// </summary>
        internal const string PointsWithAlias = "srvop.[Points] AS Points";
        internal const string RegisterDateWithAlias = "srvop.[RegisterDate] AS RegisterDate";
        internal const string DescriptionWithAlias = "srvop.[Description] AS Description";
        #endregion

        #region Commands
        /// <summary>
        /// دستور انتخاب رکورد ها
        /// </summary>
        protected string CommandSelect;
        /// <summary>
        /// دستور انتخاب با صفحه بندی از رکورد ها
        /// </summary>
        protected const string CommandSelectWithPaging =
             " SELECT \t\t\n" +
             "   tmp.[" + ColumnId + "]\n" +
             " , tmp.[" + ColumnTitle + "]\n" +
             " , tmp.[" + ColumnSType + "]\n" +
             " , tmp.[" + ColumnStartDate + "]\n" +
             " , tmp.[" + ColumnEndDate + "]\n" +
             " , tmp.[" + ColumnPoints + "]\n" +
             " , tmp.[" + ColumnRegisterDate + "]\n" +
             " , tmp.[" + ColumnDescription + "]\n" +
            "  FROM\t\t\t\n" +
            " \t\t(\t\t\t\n" +
            " \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  \n" +
            " ," + SurveyIdWithAlias + "\n" +
             " ," + TitleWithAlias + "\n" +
             " , " + STypeWithAlias + "\n" +
             " , " + StartDateWithAlias + "\n" +
             " , " + EndDateWithAlias + "\n" +
             " , " + PointsWithAlias + "\n" +
             " , " + RegisterDateWithAlias + "\n" +
             " , " + DescriptionWithAlias + "\n" +
            " \t\t\tFROM [dbo].[SurveyServs] AS srv\n" +
            "\tLEFT OUTER JOIN [dbo].[ServOpinions] AS srvop ON srv.[Id]\n  = srvop.[ServId]\n" +
            " \t\t\tWHERE  1 = 1\t\t\t\n" +
            " \t\t\t{0}\t-- Search\t\t\t\n" +
            " \t\t) tmp\t\t\t\t\t\t\n" +
            "  {2}\t-- Paging\t\t\t\t\t";
        /// <summary>
        /// دستور انتخاب بر اساس شرایط آماری
        /// </summary>
        protected string CommandSelectStatistics;
        /// <summary>
        /// The count reads SurveyServs alone, without the opinion join. Each survey counts once,
        /// and the search clause must be built with the alias srv.
        /// </summary>
        protected const string CommandSelectCount =
               " SELECT\t\t COUNT(1) \n" +
               "\tFROM [dbo].[SurveyServs] AS srv\n" +
               " \tWHERE  1 = 1\t\t\t\n" +
               " \t{0}\t-- Search\t\t\t";

        /// <summary>
        /// دستور وارد کردن اطلاعات 
        /// </summary>
        protected const string CommandInsert =
            " INSERT INTO \t\t[dbo].[SurveyServs]\n" +
            " (\n" +
            "   [Title]\n" +
            " , [S_Type]\n" +
            " , [S_Date]\n" +
            " , [E_Date]\n" +
            " )\n" +
            " VALUES\n" +
            " (\n" +
            "  @Title\n" +
            " , @SType\n" +
            " , @StartDate\n" +
            " , @EndDate\n" +
            " )";
        /// <summary>
        /// دستور ویرایش اطلاعات
        /// </summary>
        protected const string CommandUpdate =
            " UPDATE\t\t[dbo].[SurveyServs]\n" +
            " SET \n" +
            "   [Title] = @Title\n" +
            " , [S_Type] = @SType\n" +
            " , [S_Date] = @StartDate\n" +
            " , [E_Date] = @EndDate\n" +
            " WHERE [Id] = @Id";
        /// <summary>
        /// دستور حذف اطلاعات
        /// </summary>
        protected const string CommandDelete =
            " DELETE FROM\t\t[dbo].[SurveyServs]\n" +
            " WHERE [Id] = @Id";

        /// <summary>
        /// This field is static rather than const, so templates that interpolate it must be built
        /// at run time in the constructor.
        /// </summary>
        protected static string JoinSurvayWithOpinion =
           "\tLEFT OUTER JOIN [dbo].[ServOpinions] AS srvop ON srv.[Id]\n  = srvop.[ServId]";

        protected static string JoinSurvayWithOpinionForEmployee =
           " AND srvop.[Emp_No] = @Emp_No ";
        #endregion
        #endregion

        #region ctor
        /// <summary>
        /// در مقادیر اولیه مرتبط با یک رکورد از شیوه نامه را ایجاد می کند
        /// </summary>
        /// <param name="connectionFactory">مشخصات اتصال به بانک اطلاعاتی</param>
        protected SurveyServBaseRepository(IConnectionFactory connectionFactory)
        {
            // The factory is stored for derived repositories to open connections and read the
            // command timeout.
            _connectionFactory = connectionFactory;
            // The {2} placeholder sits directly after the join's ON condition, so any text put
            // there extends the join condition rather than the WHERE clause. WHERE 1 = 1 lets {0}
            // be empty or any chain of AND conditions, and {1} holds the ORDER BY.
            CommandSelect = " SELECT\t\t\n" +
           "   srv.[Id] AS Id\n" +
           " , [Title] AS Title\n" +
           " , [S_Type] AS SType\n" +
           " , [S_Date] AS StartDate\n" +
           " , [E_Date] AS EndDate\n" +
           " , srvop.[Points] AS Points\n" +
           " , srvop.[RegisterDate] AS RegisterDate\n" +
           " , srvop.[Description] AS Description\n" +
           "\tFROM [dbo].[SurveyServs] AS srv\n" +
          $" {JoinSurvayWithOpinion}" + " {2} \n" +
           " \tWHERE  1 = 1\t\t\t\n" +
           " \t{0}\t-- Search\t\t\t\n" +
           "  {1}\t-- Order By\t\t\t";
            // Aggregates each survey's opinions, with results that depend on S_Type. For S_Type 0
            // and points 0, 3 and 5, the three columns are the average of points above zero (3 and
            // 5), the count of points at or above zero (3), and the count above zero (2). For
            // another type and points 1, 1, 2 and 0, they are the counts of 1s (2), 2s (1) and 0s
            // (1). ISNULL turns a missing aggregate, such as an average with no positive points,
            // into 0. The cast to BIT maps any nonzero S_Type to 1. Only surveys that started
            // within the last two years and whose Id is in @Ids are included.
            CommandSelectStatistics = " SELECT\t\t\n" +
            "   srv.[Id] AS Id\n" +
            " , CAST(srv.[S_Type] AS BIT) AS Type\n" +
            " , srv.[Title] AS Title\n" +
            " , srv.[S_Date] AS StartDate\n" +
            " , srv.[E_Date] AS EndDate\n" +
            " , ISNULL(CASE WHEN srv.[S_Type] = 0 THEN AVG(CASE WHEN srvop.[Points] > 0 THEN srvop.[Points] END) ELSE COUNT(CASE WHEN srvop.[Points] = 1 THEN srvop.[Points] END) END, 0) AS CountOfAgreeOrAverage\n" +
            " , ISNULL(CASE WHEN srv.[S_Type] = 0 THEN COUNT(CASE WHEN srvop.[Points] >= 0 THEN srvop.[Points] END) ELSE COUNT(CASE WHEN srvop.[Points] = 2 THEN srvop.[Points] END) END, 0) AS CountOfDisagreeOrAllParticipatedInSurvey\n" +
            " , ISNULL(CASE WHEN srv.[S_Type] = 0 THEN COUNT(CASE WHEN srvop.[Points] > 0 THEN srvop.[Points] END) ELSE COUNT(CASE WHEN srvop.[Points] = 0 THEN srvop.[Points] END) END, 0) AS CountOfNoOpinionOrAllEffectiveParticipatedInSurvey\n" +
            " \tFROM [dbo].[SurveyServs] AS srv\n" +
            $" {JoinSurvayWithOpinion}" + "\n" +
            " WHERE srv.[S_Date] >= DATEADD(YEAR,-2,GETDATE()) AND srv.[Id] IN @Ids\n" +
            " GROUP BY srv.[Id]\n" +
            "\t\t\t, srv.[Title]\n" +
            "\t\t\t, srv.[S_Type]\n" +
            "\t\t\t, srv.[S_Date]\n" +
            "\t\t\t, srv.[E_Date]";
        }
        #endregion

        #region Methods
        /// <summary>
        /// در این متد شرایط جستجو ایجاد می شود
        /// </summary>
        /// <param name="searchInfo">مقادیر اطلاعات جستجو</param>
        /// <param name="tableAlias">نام مستعار جدول</param>
        /// <returns>دستور and شرایط جستجو</returns>
        internal static string BuildSearchClause(SurveyServFilter searchInfo, string tableAlias)
        {
            // An empty result adds no condition to a template's WHERE 1 = 1.
            StringBuilder result = new StringBuilder();

            // A null filter produces an empty string, which makes the query unfiltered.
            if (searchInfo != null)
            {
                // The filter object itself is changed here, so a caller that later binds the same
                // filter as parameters sends the converted title.
                searchInfo.Title = CommonExtensions.PersianCharsToUnicode(searchInfo.Title);
                // Dapper expands @Ids into one parameter per list element. For Ids {4, 7} and
                // alias srv, this appends " AND srv.[Id] IN @Ids".
                if (CollectionHelper.IsCollectionNotNullOrEmpty(searchInfo.Ids))
                    result.Append(" AND " + tableAlias + ".[Id] IN @Ids");
                // The wildcards are joined to the parameter inside SQL, so the title value is
                // bound as a parameter rather than pasted into the text, and it matches anywhere
                // in the stored title.
                if (!StringHelper.IsNullOrWhiteSpace(searchInfo.Title))
                    result.Append(" AND " + tableAlias + ".[Title] LIKE N'%' + @Title + N'%'");
                // A null SType adds no condition, so surveys of every type are returned.
                if (searchInfo.SType.HasValue)
                    result.Append(" AND " + tableAlias + ".[S_Type] = @SType");

                // Only a true IsActive adds the date check. False and null both leave it out, so
                // false does not select inactive surveys. Today's date, with the time removed,
                // must fall between the start and end dates inclusive.
                if (searchInfo.IsActive.HasValue && searchInfo.IsActive == true)
                    result.Append(" AND CAST(GETDATE() AS DATE) BETWEEN " + tableAlias + ".[S_Date] AND " + tableAlias + ".[E_Date]");
            }

            // Each appended condition starts with " AND ", so the text can follow WHERE 1 = 1
            // directly.
            return result.ToString();
        }

        /// <summary>
        /// عنوان موجودیت را پیش از ذخیره استاندارد می کند
        /// </summary>
        /// <param name="entity">موجودیت مورد نظر</param>
        internal static void NormalizeEntity(SurveyServ entity)
        {
            // The title is stored in the same converted form that BuildSearchClause applies to
            // searched titles, so LIKE comparisons work on matching characters. A null entity
            // throws a NullReferenceException.
            entity.Title = CommonExtensions.PersianCharsToUnicode(entity.Title);
        }
        #endregion
    }

}
