/*
 * Holds the SQL text and small helpers for the UserAccessGroup table and its UagWeekTime rows; no
 * query runs here. Callers fill the templates with String.Format: search fragments from
 * BuildWhereClause go after the WHERE 1 = 1 anchor, sort columns come from SortColumnMap, and
 * Dapper binds values through the @-named parameters. Week-time SQL maps the T1 to T24 columns
 * onto the Slot1 to Slot24 properties for both reads and writes. A group's week-time rows are
 * deleted together by group id.
 */
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;



namespace Dalnoro.Data.Shared
{
    public abstract class UserAccessBaseGroupRepository
    {
        /// <summary>
        /// Set once by the constructor and used by subclasses to open connections.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;


        protected UserAccessBaseGroupRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        #region Sort
        /// <summary>
        /// Filled once by the static constructor. Only the Id and Title sort values have entries,
        /// so reading any other value with the indexer throws KeyNotFoundException.
        /// </summary>
        internal static readonly Dictionary<UserAccessGroupSortEnumeration, String> SortColumnMap;
        internal const string IdColumnName = "Id";
        internal const string TitleColumnName = "Title";

        static UserAccessBaseGroupRepository()
        {
            Dictionary<UserAccessGroupSortEnumeration, string> sortColumnNameDictionary = new Dictionary<UserAccessGroupSortEnumeration, string>();
            // The names are bracketed so they can go straight into ORDER BY text.
            sortColumnNameDictionary[UserAccessGroupSortEnumeration.Id] = "[Id]";
            sortColumnNameDictionary[UserAccessGroupSortEnumeration.Title] = "[Title]";
            SortColumnMap = sortColumnNameDictionary;
        }
        #endregion Sort


        internal const string IdColumnAlias = "[Id] AS Id";
        internal const string TitleColumnAlias = "[Title] AS Title";

        #region Select
        internal static string BuildWhereClause(UserAccessGroupFilter f, string alias)
        {

            StringBuilder filter = new StringBuilder();

            if (f != null)
            {

                if (CollectionHelper.IsCollectionNotNullOrEmpty(f.Ids))
                {
                    // Dapper expands @Ids into one parameter per element. A null or empty list
                    // adds no condition rather than matching nothing.
                    filter.Append(" AND " + alias + ".[Id] IN  @Ids");
                }
                if (!StringHelper.IsNullOrWhiteSpace(f.Title))
                {
                    // The title is bound as a parameter, not concatenated, and trimmed in SQL, so
                    // it matches as a substring anywhere in the stored title.
                    filter.Append(" AND " + alias + ".[Title] LIKE  '%' + LTRIM(RTRIM(@Title)) + '%'");
                }
            }
            return filter.ToString();
        }

        /// <summary>
        /// Changes the entity in place before the insert: leading and trailing white space is
        /// stripped from Title, and a null Title stays null.
        /// </summary>
        internal static void BuildInsertParameters(NewUserAccessGroup entity)
        {
            entity.Title = entity.Title?.Trim();
        }

        /// <summary>
        /// {0} must be a full ORDER BY clause for ROW_NUMBER and {1} the search fragment. {2} is
        /// text placed after the derived table, where tmp.RowNumber is available for paging.
        /// </summary>
        internal const String PagedSelectTemplate =
    @"			SELECT 		
   tmp.[Id] AS Id
 , tmp.[Title] AS Title
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({0}) AS  RowNumber  
 , [Id] AS Id
 , [Title] AS Title
 			FROM [dbo].[UserAccessGroup] AS uag
 			WHERE  1 = 1			
 			{1}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        /// <summary>
        /// {0} takes the search fragment and {1} any text placed after it.
        /// </summary>
        internal const String SelectTemplate =
    @"			SELECT 		
   [Id] AS Id
 , [Title] AS Title
 	FROM [dbo].[UserAccessGroup] AS uag
 			WHERE  1 = 1			
  {0}								
  {1}								";

        /// <summary>
        /// Takes the same search fragment as the select templates, so the count agrees with the
        /// filtered rows.
        /// </summary>
        internal const string CountTemplate =
    @"			SELECT 		COUNT(*) 
 	FROM [dbo].[UserAccessGroup] AS uag
 			WHERE  1 = 1			
  {0}								";

        internal const string MergeUserAccessGroupProcedure = "dalnoro_usr_MergeUserAccessGroup";


        #endregion Select

        #region Insert

        /// <summary>
        /// Only Title is written; Id is not supplied.
        /// </summary>
        protected const string CommandInsertUserAccessGroup = @" INSERT INTO 		[dbo].[UserAccessGroup]
 (
   [Title]
 )
 VALUES
 (
   @Title
 )";


        #endregion Insert

        #region Update

        protected const string CommandUpdateUserAccessGroup = @" UPDATE		[dbo].[UserAccessGroup]
 SET 
    [Title] = @Title
 WHERE [Id] = @Id";


        #endregion Update

        #region Delete

        protected const string CommandDeleteUserAccessGroup = @" DELETE FROM		[dbo].[UserAccessGroup]
 WHERE [Id] = @Id";

        #endregion Delete



        #region Sort
        /// <summary>
        /// Column names of the UagWeekTime table, with the slot columns named T1 to T24.
        /// </summary>
        internal const string WeekTimeIdColumn = "Id";
        internal const string UserAccessGroupIdColumn = "UserAccessGroupId";
        internal const string DayOfWeekColumn = "DayOfWeek";
        internal const string TimeSlot1Column = "T1";
        internal const string TimeSlot2Column = "T2";
        internal const string TimeSlot3Column = "T3";
        internal const string TimeSlot4Column = "T4";
        internal const string TimeSlot5Column = "T5";
        internal const string TimeSlot6Column = "T6";
        internal const string TimeSlot7Column = "T7";
        internal const string TimeSlot8Column = "T8";
        internal const string TimeSlot9Column = "T9";
        internal const string TimeSlot10Column = "T10";
        internal const string TimeSlot11Column = "T11";
        internal const string TimeSlot12Column = "T12";
        internal const string TimeSlot13Column = "T13";
        internal const string TimeSlot14Column = "T14";
        internal const string TimeSlot15Column = "T15";
        internal const string TimeSlot16Column = "T16";
        internal const string TimeSlot17Column = "T17";
        internal const string TimeSlot18Column = "T18";
        internal const string TimeSlot19Column = "T19";
        internal const string TimeSlot20Column = "T20";
        internal const string TimeSlot21Column = "T21";
        internal const string TimeSlot22Column = "T22";
        internal const string TimeSlot23Column = "T23";
        internal const string TimeSlot24Column = "T24";
        #endregion Sort

        /// <summary>
        /// Each fragment renames a Tn column to the SlotN name that Dapper maps onto.
        /// </summary>
        internal const string WeekTimeIdSelect = "[Id] AS Id";
        internal const string UserAccessGroupIdSelect = "[UserAccessGroupId] AS UserAccessGroupId";
        internal const string DayOfWeekSelect = "[DayOfWeek] AS DayOfWeek";
        internal const string TimeSlot1Select = "[T1] AS Slot1";
        internal const string TimeSlot2Select = "[T2] AS Slot2";
        internal const string TimeSlot3Select = "[T3] AS Slot3";
        internal const string TimeSlot4Select = "[T4] AS Slot4";
        internal const string TimeSlot5Select = "[T5] AS Slot5";
        internal const string TimeSlot6Select = "[T6] AS Slot6";
        internal const string TimeSlot7Select = "[T7] AS Slot7";
        internal const string TimeSlot8Select = "[T8] AS Slot8";
        internal const string TimeSlot9Select = "[T9] AS Slot9";
        internal const string TimeSlot10Select = "[T10] AS Slot10";
        internal const string TimeSlot11Select = "[T11] AS Slot11";
        internal const string TimeSlot12Select = "[T12] AS Slot12";
        internal const string TimeSlot13Select = "[T13] AS Slot13";
        internal const string TimeSlot14Select = "[T14] AS Slot14";
        internal const string TimeSlot15Select = "[T15] AS Slot15";
        internal const string TimeSlot16Select = "[T16] AS Slot16";
        internal const string TimeSlot17Select = "[T17] AS Slot17";
        internal const string TimeSlot18Select = "[T18] AS Slot18";
        internal const string TimeSlot19Select = "[T19] AS Slot19";
        internal const string TimeSlot20Select = "[T20] AS Slot20";
        internal const string TimeSlot21Select = "[T21] AS Slot21";
        internal const string TimeSlot22Select = "[T22] AS Slot22";
        internal const string TimeSlot23Select = "[T23] AS Slot23";
        internal const string TimeSlot24Select = "[T24] AS Slot24";

        #region Select

        internal const String WeekTimeSelectQuery =
    @"		SELECT		
  [Id] AS Id
 ,[UserAccessGroupId] AS UserAccessGroupId
 ,[DayOfWeek] AS DayOfWeek
 ,[T1] AS Slot1
 ,[T2] AS Slot2
 ,[T3] AS Slot3
 ,[T4] AS Slot4
 ,[T5] AS Slot5
 ,[T6] AS Slot6
 ,[T7] AS Slot7
 ,[T8] AS Slot8
 ,[T9] AS Slot9
 ,[T10] AS Slot10
 ,[T11] AS Slot11
 ,[T12] AS Slot12
 ,[T13] AS Slot13
 ,[T14] AS Slot14
 ,[T15] AS Slot15
 ,[T16] AS Slot16
 ,[T17] AS Slot17
 ,[T18] AS Slot18
 ,[T19] AS Slot19
 ,[T20] AS Slot20
 ,[T21] AS Slot21
 ,[T22] AS Slot22
 ,[T23] AS Slot23
 ,[T24] AS Slot24
	FROM [dbo].[UagWeekTime] AS uwt
	WHERE	[UserAccessGroupId] IN @UserAccessGroupIds ";
        #endregion Select

        #region Insert

        /// <summary>
        /// Values come from the SlotN properties of the parameter object and go into the matching
        /// Tn columns, mirroring the select aliases. Id is not written.
        /// </summary>
        protected const string CommandInsertUagWeekTime = @" INSERT INTO 		[dbo].[UagWeekTime]
 (
   [UserAccessGroupId]
 , [DayOfWeek]
 , [T1]
 , [T2]
 , [T3]
 , [T4]
 , [T5]
 , [T6]
 , [T7]
 , [T8]
 , [T9]
 , [T10]
 , [T11]
 , [T12]
 , [T13]
 , [T14]
 , [T15]
 , [T16]
 , [T17]
 , [T18]
 , [T19]
 , [T20]
 , [T21]
 , [T22]
 , [T23]
 , [T24]
 )
 VALUES
 (
   @UserAccessGroupId
 , @DayOfWeek
 , @Slot1
 , @Slot2
 , @Slot3
 , @Slot4
 , @Slot5
 , @Slot6
 , @Slot7
 , @Slot8
 , @Slot9
 , @Slot10
 , @Slot11
 , @Slot12
 , @Slot13
 , @Slot14
 , @Slot15
 , @Slot16
 , @Slot17
 , @Slot18
 , @Slot19
 , @Slot20
 , @Slot21
 , @Slot22
 , @Slot23
 , @Slot24
 )";


        #endregion Insert

        #region Update


        #endregion Update

        #region Delete

        /// <summary>
        /// Removes every week-time row of one group at once, not a single day.
        /// </summary>
        protected const string UagWeekTimeCommandDelete = @" DELETE FROM		[dbo].[UagWeekTime]
 WHERE [UserAccessGroupId] = @UserAccessGroupId";

        #endregion Delete
    }



}
