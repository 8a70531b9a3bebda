/*
 * Holds the SQL text and helpers shared by the HospitalProductivity repository: select, paged
 * select, count and update statements over [dbo].[HospitalProductivity], with placeholders that a
 * subclass fills through string.Format. BuildFilterClause produces the search fragment for the {0}
 * slot from a filter. The static SortColumnMap supplies the column text that sort values turn into
 * for the order-by fragment. The "WHERE 1 = 1" in each query lets every filter fragment begin with
 * " AND ", whether or not any condition comes before it.
 */
using System.Collections.Generic;
using System.Text;

using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using DalnoroDregree=Dalnoro.ServiceShared.Dto.Dalnoro;

namespace Dalnoro.Data.Repositories
{
    public abstract class HospitalProductivityBaseRepository
    {
       protected readonly IConnectionFactory _connectionFactory;

       protected HospitalProductivityBaseRepository(IConnectionFactory connectionFactory)
       {
          _connectionFactory = connectionFactory;
       }

       #region Sort Expressions

       /// <summary>
       /// Runs once before the class is first used; only Id and GTime are given entries in the sort
       /// map.
       /// </summary>
       static HospitalProductivityBaseRepository()
       {
          var tmpDic = new Dictionary<HospitalProductivitySortEnumeration, string>();

          tmpDic.Add(HospitalProductivitySortEnumeration.Id, "[Id]");tmpDic.Add(HospitalProductivitySortEnumeration.GTime, "[GTime]");

          SortColumnMap = tmpDic;
       }

       internal static readonly Dictionary<HospitalProductivitySortEnumeration, string>
              SortColumnMap;

       #endregion

        #region csInternalAll HospitalProductivity
        internal const string IdColumn = "Id";internal const string GradeColumn = "Grade";internal const string DefaultGTimeColumn = "DefaultGTime";internal const string GTimeColumn = "GTime";
        /// <summary>
        /// Each bracketed column is aliased to its plain name so Dapper can map it onto a property
        /// of the same name.
        /// </summary>
        internal const string IdSelectColumn = "[Id] AS Id";internal const string GradeSelectColumn = "[Grade] AS Grade";internal const string DefaultGTimeSelectColumn = "[DefaultGTime] AS DefaultGTime";internal const string GTimeSelectColumn = "[GTime] AS GTime";


        #endregion

        #region csProtectedQueries

        /// <summary>
        /// {0} takes the output of BuildFilterClause and {1} an order-by statement; empty strings
        /// in both return every row, unfiltered and unsorted.
        /// </summary>
        protected const string CommandSelect = @" SELECT		
   [Id] AS Id
 , [Grade] AS Grade
 , [DefaultGTime] AS DefaultGTime
 , [GTime] AS GTime
	FROM [dbo].[HospitalProductivity] AS hprd
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        /// <summary>
        /// {1} sits inside ROW_NUMBER() OVER (...), so it must be a full ORDER BY clause. The inner
        /// query numbers the filtered rows, and {2}, a condition on tmp.RowNumber, keeps only the
        /// rows of the requested page.
        /// </summary>
        protected const string CommandSelectWithPaging = @" SELECT 		
   tmp.[Id] AS Id
 , tmp.[Grade] AS Grade
 , tmp.[DefaultGTime] AS DefaultGTime
 , tmp.[GTime] AS GTime
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[Id] AS Id
 ,[Grade] AS Grade
 ,[DefaultGTime] AS DefaultGTime
 ,[GTime] AS GTime
 			FROM [dbo].[HospitalProductivity] AS hprd
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        internal const string CountCommand = @" SELECT		 COUNT(1) 
	FROM [dbo].[HospitalProductivity] AS hprd
 	WHERE  1 = 1			
 	{0}	-- Search			";



        #endregion
        #region csNonInheritableQueries

        /// <summary>
        /// Only GTime is written; Id picks the row, and Grade and DefaultGTime stay as they are.
        /// </summary>
        protected const string CommandUpdate = @" UPDATE		[dbo].[HospitalProductivity]
 SET 
  [GTime] = @GTime
 WHERE [Id] = @Id";

        #endregion




        #region csInternalWhereCls
        internal static string BuildFilterClause(HospitalProductivityFilter filter, string tableAlias)
        {
            StringBuilder sqlStringBuilder = new StringBuilder();
            if (filter != null)
            {
                // The converted Grade is written back onto the caller's filter, so a @Grade later
                // bound from this same object carries the converted text.
                filter.Grade = Common.CommonExtensions.PersianCharsToUnicode(filter.Grade);
                if (Common.CollectionHelper.IsCollectionNotNullOrEmpty(filter.Ids))
                    sqlStringBuilder.Append(string.Concat(" AND ", tableAlias, ".[Id] IN  @Ids"));
                if (!string.IsNullOrEmpty(filter.Grade))
                    sqlStringBuilder.Append(string.Concat(" AND ", tableAlias, ".[Grade] LIKE  ", "'%' + @Grade + '%'"));
            }

            return sqlStringBuilder.ToString();
        }

        /// <summary>
        /// Applies the same Grade conversion used for filters, in place on the entity.
        /// </summary>
        internal static void PrepareEntity(NewHospitalProductivity entity)
        {
            entity.Grade = Common.CommonExtensions.PersianCharsToUnicode(entity.Grade);
        }



        #endregion
    }
}
