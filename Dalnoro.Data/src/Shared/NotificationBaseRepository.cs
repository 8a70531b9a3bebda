/*
 * Builds the SQL text that notification repositories run against the [dbo].[Notification] table,
 * and prepares filter values before they are bound as parameters. The select, count, insert,
 * update and delete commands are constant strings, and the read templates carry numbered slots:
 * {0} takes the search clause from BuildSearchClause, {1} an ordering clause, {2} a paging clause,
 * and {3} (or {2} where there is no paging) an employee number list. In the employee variants, a
 * row matches only if [SendToAll] = 1 or an [EmpNots] row links one of those numbers to the
 * notification's [Id]. BuildSearchClause fills the search slot, and SortColumnMap supplies the
 * column names for ordering.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using Dapper;
using Holders;
using Dalnoro.Data.Assets;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.ServiceShared.Dto.Dalnoro;
namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// Abstract base for notification repositories. The paged templates number the rows with
    /// ROW_NUMBER() OVER ({1}) in an inner query aliased tmp, so the ordering text must be a full
    /// OVER body such as "ORDER BY [IssueDate] DESC". The {2} slot then filters on tmp.RowNumber.
    /// The summary templates return only Id, NotificationNumber, IssueDate and Title.
    /// </summary>
    public abstract class NotificationBaseRepository
    {
        /// <summary>
        /// Stored once by the constructor and kept for derived classes; this class opens no
        /// connection itself.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// Keeps the given factory as it is, with no null check.
        /// </summary>
        protected NotificationBaseRepository(IConnectionFactory connectionFactory)
        {
            this._connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Maps each sort option to a bracketed column name, ready to drop into an ORDER BY. It
        /// holds ten entries, one for each listed column except AttachmentName, which has no sort
        /// option.
        /// </summary>
        internal static readonly Dictionary<NotificationSortEnumeration, string> SortColumnMap;

        /// <summary>
        /// Runs once, before the first use of any static member. Dictionary.Add throws on a
        /// repeated key, so listing the same enumeration value twice would make type initialization
        /// fail and break every later access to the class.
        /// </summary>
        static NotificationBaseRepository()
        {
            // The map is built in a local and only published to SortColumnMap at the end, after
            // every entry is in place.
            var mapping = new Dictionary<NotificationSortEnumeration, string>();
            mapping.Add(NotificationSortEnumeration.Id, "[Id]");
            mapping.Add(NotificationSortEnumeration.NotificationNumber, "[NotificationNumber]");
            mapping.Add(NotificationSortEnumeration.IssueDate, "[IssueDate]");
            mapping.Add(NotificationSortEnumeration.Title, "[Title]");
            mapping.Add(NotificationSortEnumeration.NotificationContent, "[NotificationContent]");
            mapping.Add(NotificationSortEnumeration.StartDate, "[StartDate]");
            mapping.Add(NotificationSortEnumeration.EndDate, "[EndDate]");
            mapping.Add(NotificationSortEnumeration.SendToAll, "[SendToAll]");
            mapping.Add(NotificationSortEnumeration.Attachment, "[Attachment]");
            mapping.Add(NotificationSortEnumeration.BranchCode, "[BranchCode]");

            // Assigned only after all ten Add calls succeed, so readers never see a half-filled
            // map.
            SortColumnMap = mapping;
        }

        /// <summary>
        /// Plain column names without brackets, unlike the values in SortColumnMap and the
        /// *SelectColumn texts.
        /// </summary>
        internal const string IdColumn = "Id";
        internal const string NotificationNumberColumn = "NotificationNumber";
        internal const string IssueDateColumn = "IssueDate";
        internal const string TitleColumn = "Title";
        internal const string NotificationContentColumn = "NotificationContent";
        internal const string StartDateColumn = "StartDate";
        internal const string EndDateColumn = "EndDate";
        internal const string SendToAllColumn = "SendToAll";
        internal const string AttachmentColumn = "Attachment";
        internal const string AttachmentNameColumn = "AttachmentName";
        internal const string BranchCodeColumn = "BranchCode";

        /// <summary>
        /// The corresponding field of Id column in database
        /// </summary>
        internal const string IdSelectColumn = @"[Id] AS Id";

        /// <summary>
        /// The corresponding field of NotificationNumber column in database
        /// </summary>
        internal const string NotificationNumberSelectColumn = @"[NotificationNumber] AS NotificationNumber";

        /// <summary>
        /// The corresponding field of IssueDate column in database
        /// </summary>
        internal const string IssueDateSelectColumn = @"[IssueDate] AS IssueDate";

        /// <summary>
        /// The corresponding field of Title column in database
        /// </summary>
        internal const string TitleSelectColumn = @"[Title] AS Title";

        /// <summary>
        /// The corresponding field of NotificationContent column in database
        /// </summary>
        internal const string NotificationContentSelectColumn = @"[NotificationContent] AS NotificationContent";

        /// <summary>
        /// The corresponding field of StartDate column in database
        /// </summary>
        internal const string StartDateSelectColumn = @"[StartDate] AS StartDate";

        /// <summary>
        /// The corresponding field of EndDate column in database
        /// </summary>
        internal const string EndDateSelectColumn = @"[EndDate] AS EndDate";

        /// <summary>
        /// The corresponding field of SendToAll column in database
        /// </summary>
        internal const string SendToAllSelectColumn = @"[SendToAll] AS SendToAll";

        /// <summary>
        /// The corresponding field of Attachment column in database
        /// </summary>
        internal const string AttachmentSelectColumn = @"[Attachment] AS Attachment";

        /// <summary>
        /// The corresponding field of AttachmentName column in database
        /// </summary>
        internal const string AttachmentNameSelectColumn = @"[AttachmentName] AS AttachmentName";

        /// <summary>
        /// The corresponding field of BranchCode column in database
        /// </summary>
        internal const string BranchCodeSelectColumn = @"[BranchCode] AS BranchCode";

        /// <summary>
        /// Select SQL command
        /// </summary>
        protected const string CommandSelect = @" SELECT		
   " + IdSelectColumn + @"
 , " + NotificationNumberSelectColumn + @"
 , " + IssueDateSelectColumn + @"
 , " + TitleSelectColumn + @"
 , " + NotificationContentSelectColumn + @"
 , " + StartDateSelectColumn + @"
 , " + EndDateSelectColumn + @"
 , " + SendToAllSelectColumn + @"
 , " + AttachmentSelectColumn + @"
 , " + AttachmentNameSelectColumn + @"
 , " + BranchCodeSelectColumn + @"
	FROM [dbo].[Notification] AS ntf
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			
			";

        /// <summary>
        /// Select SQL command with paging capability
        /// </summary>
        protected const string CommandSelectWithPaging = @" SELECT 		
   tmp.[Id] AS Id
 , tmp.[NotificationNumber] AS NotificationNumber
 , tmp.[IssueDate] AS IssueDate
 , tmp.[Title] AS Title
 , tmp.[NotificationContent] AS NotificationContent
 , tmp.[StartDate] AS StartDate
 , tmp.[EndDate] AS EndDate
 , tmp.[SendToAll] AS SendToAll
 , tmp.[Attachment] AS Attachment
 , tmp.[AttachmentName] AS AttachmentName
 , tmp.[BranchCode] AS BranchCode
  FROM		
 		(		
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[Id] AS Id
,[NotificationNumber] AS NotificationNumber
,[IssueDate] AS IssueDate
,[Title] AS Title
,[NotificationContent] AS NotificationContent
,[StartDate] AS StartDate
,[EndDate] AS EndDate
,[SendToAll] AS SendToAll
,[Attachment] AS Attachment
,[AttachmentName] AS AttachmentName
,[BranchCode] AS BranchCode
 			FROM [dbo].[Notification] AS ntf
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					
			";

        /// <summary>
        /// Select SQL command for employee without paging capability
        /// </summary>
        protected const string CommandSelectForEmployee = @" SELECT		
   " + IdSelectColumn + @"
 , " + NotificationNumberSelectColumn + @"
 , " + IssueDateSelectColumn + @"
 , " + TitleSelectColumn + @"
 , " + NotificationContentSelectColumn + @"
 , " + StartDateSelectColumn + @"
 , " + EndDateSelectColumn + @"
 , " + SendToAllSelectColumn + @"
 , " + AttachmentSelectColumn + @"
 , " + AttachmentNameSelectColumn + @"
 , " + BranchCodeSelectColumn + @"
	FROM [dbo].[Notification] AS ntf
 	WHERE  1 = 1			
 	{0}	-- Search			
 	AND ( 
[SendToAll] = 1 
 OR 
 		EXISTS	(
 SELECT		
ent.[Id]
 	FROM [dbo].[EmpNots] AS ent
 	WHERE  	[Emp_No]  IN   ({2}) 
 	AND  	ent.[NotificationId] 
 	=  	ntf.[Id] 
 					)
 		)
  {1}	-- Order By			
			";

        /// <summary>
        /// Select SQL command for employee with paging capability
        /// </summary>
        protected const string CommandSelectForEmployeeWithPaging = @" SELECT 		
   tmp.[Id] AS Id
 , tmp.[NotificationNumber] AS NotificationNumber
 , tmp.[IssueDate] AS IssueDate
 , tmp.[Title] AS Title
 , tmp.[NotificationContent] AS NotificationContent
 , tmp.[StartDate] AS StartDate
 , tmp.[EndDate] AS EndDate
 , tmp.[SendToAll] AS SendToAll
 , tmp.[Attachment] AS Attachment
 , tmp.[AttachmentName] AS AttachmentName
 , tmp.[BranchCode] AS BranchCode
  FROM		
 		(		
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[Id] AS Id
,[NotificationNumber] AS NotificationNumber
,[IssueDate] AS IssueDate
,[Title] AS Title
,[NotificationContent] AS NotificationContent
,[StartDate] AS StartDate
,[EndDate] AS EndDate
,[SendToAll] AS SendToAll
,[Attachment] AS Attachment
,[AttachmentName] AS AttachmentName
,[BranchCode] AS BranchCode
 			FROM [dbo].[Notification] AS ntf
 			WHERE  1 = 1			
 			{0}	-- Search			
 			AND ( 
[SendToAll] = 1 
 OR 
 		EXISTS	(
 SELECT		
ent.[Id]
 	FROM [dbo].[EmpNots] AS ent
 	WHERE  	[Emp_No]  IN   ({3}) 
 	AND  	ent.[NotificationId] 
 	=  	ntf.[Id] 
 					)
 		)
 		) tmp						
  {2}	-- Paging					
			";

        /// <summary>
        /// Select Summary SQL command
        /// </summary>
        protected const string CommandSelectSummary = @" SELECT		
   " + IdSelectColumn + @"
 , " + NotificationNumberSelectColumn + @"
 , " + IssueDateSelectColumn + @"
 , " + TitleSelectColumn + @"
	FROM [dbo].[Notification] AS ntf
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			
			";

        /// <summary>
        /// Select Summary SQL command with paging capability
        /// </summary>
        protected const string CommandSelectSummaryWithPaging = @" SELECT 		
   tmp.[Id] AS Id
 , tmp.[NotificationNumber] AS NotificationNumber
 , tmp.[IssueDate] AS IssueDate
 , tmp.[Title] AS Title
  FROM		
 		(		
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[Id] AS Id
,[NotificationNumber] AS NotificationNumber
,[IssueDate] AS IssueDate
,[Title] AS Title
 			FROM [dbo].[Notification] AS ntf
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					
			";

        /// <summary>
        /// Select Summary SQL command for employee without paging capability
        /// </summary>
        protected const string CommandSelectSummaryForEmployee = @" SELECT		
   " + IdSelectColumn + @"
 , " + NotificationNumberSelectColumn + @"
 , " + IssueDateSelectColumn + @"
 , " + TitleSelectColumn + @"
	FROM [dbo].[Notification] AS ntf
 	WHERE  1 = 1			
 	{0}	-- Search			
 	AND ( 
[SendToAll] = 1 
 OR 
 		EXISTS	(
 SELECT		
ent.[Id]
 	FROM [dbo].[EmpNots] AS ent
 	WHERE  	[Emp_No]  IN   ({2}) 
 	AND  	ent.[NotificationId] 
 	=  	ntf.[Id] 
 					)
 		)
  {1}	-- Order By			
			";

        /// <summary>
        /// Select Summary SQL command for employee with paging capability
        /// </summary>
        protected const string CommandSelectSummaryForEmployeeWithPaging = @" SELECT 		
   tmp.[Id] AS Id
 , tmp.[NotificationNumber] AS NotificationNumber
 , tmp.[IssueDate] AS IssueDate
 , tmp.[Title] AS Title
  FROM		
 		(		
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[Id] AS Id
,[NotificationNumber] AS NotificationNumber
,[IssueDate] AS IssueDate
,[Title] AS Title
 			FROM [dbo].[Notification] AS ntf
 			WHERE  1 = 1			
 			{0}	-- Search			
 			AND ( 
[SendToAll] = 1 
 OR 
 		EXISTS	(
 SELECT		
ent.[Id]
 	FROM [dbo].[EmpNots] AS ent
 	WHERE  	[Emp_No]  IN   ({3}) 
 	AND  	ent.[NotificationId] 
 	=  	ntf.[Id] 
 					)
 		)
 		) tmp						
  {2}	-- Paging					
			";

        /// <summary>
        /// Count SQL command
        /// </summary>
        internal const string CountCommand = @" SELECT		 COUNT(1) 
	FROM [dbo].[Notification] AS ntf
 	WHERE  1 = 1			
 	{0}	-- Search			
			";

        /// <summary>
        /// Count SQL command for employees
        /// </summary>
        internal const string CountForEmployeeCommand = @" SELECT		 COUNT(1) 
	FROM [dbo].[Notification] AS ntf
 	WHERE  1 = 1			
 	{0}	-- Search			
 	AND ( 
[SendToAll] = 1 
 OR 
 		EXISTS	(
 SELECT		
ent.[Id]
 	FROM [dbo].[EmpNots] AS ent
 	WHERE  	[Emp_No]  IN   ({1}) 
 	AND  	ent.[NotificationId] 
 	=  	ntf.[Id] 
 					)
 		)";

        /// <summary>
        /// Command text for insert a Notification into the database
        /// </summary>
        protected const string CommandInsert = @" INSERT INTO 		[dbo].[Notification]
 (
    [NotificationNumber]
  , [IssueDate]
  , [Title]
  , [NotificationContent]
  , [StartDate]
  , [EndDate]
  , [SendToAll]
  , [Attachment]
  , [AttachmentName]
  , [BranchCode]
 )
 VALUES
 (
    @NotificationNumber
  , @IssueDate
  , @Title
  , @NotificationContent
  , @StartDate
  , @EndDate
  , @SendToAll
  , @Attachment
  , @AttachmentName
  , @BranchCode
 )";

        /// <summary>
        /// Command text for update a Notification into the database
        /// </summary>
        protected const string CommandUpdate = @" UPDATE		[dbo].[Notification]
 SET 
    [NotificationNumber] = @NotificationNumber
  , [IssueDate] = @IssueDate
  , [Title] = @Title
  , [NotificationContent] = @NotificationContent
  , [StartDate] = @StartDate
  , [EndDate] = @EndDate
  , [SendToAll] = @SendToAll
  , [Attachment] = @Attachment
  , [AttachmentName] = @AttachmentName
  , [BranchCode] = @BranchCode
 WHERE [Id] = @Id";

        /// <summary>
        /// Command text for delete a Notification from the database
        /// </summary>
        protected const string CommandDelete = @" DELETE FROM		[dbo].[Notification]
 WHERE [Id] = @Id";


        internal static string BuildSearchClause(NotificationFilter fltr, string aliasName)
        {
            // Starts empty, and the result stays empty if no condition applies.
            StringBuilder where = new StringBuilder();

            // A null filter adds nothing, so the query matches every row that the template's own
            // conditions allow.
            if (fltr != null)
            {
                // Rewrites the caller's filter in place, before any fragment is appended.
                // Parameters bound later from this same filter object therefore carry the
                // converted text.
                fltr.TitleLike = fltr.TitleLike.PersianCharsToUnicode();
                fltr.ContentLike = fltr.ContentLike.PersianCharsToUnicode();

                // Each number in the list is replaced in place, so an IN match compares the
                // converted forms.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(fltr.NotificationNumbers))
                {
                    for (int i = 0; i < fltr.NotificationNumbers.Count; i++)
                    {
                        fltr.NotificationNumbers[i] = fltr.NotificationNumbers[i].PersianCharsToUnicode();
                    }
                }

                // These list conditions are added only for a non-empty list; an empty list adds no
                // condition rather than matching nothing.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(fltr.NotificationIds))
                    where.Append($" AND {aliasName}.[Id] IN @NotificationIds");

                if (CollectionHelper.IsCollectionNotNullOrEmpty(fltr.NotificationNumbers))
                    where.Append($" AND {aliasName}.[NotificationNumber] IN @NotificationNumbers");

                // The value stays a parameter and the % wildcards are joined on in SQL, so the
                // match is by substring. A null, empty or whitespace-only value adds no condition.
                if (!string.IsNullOrWhiteSpace(fltr.NotificationNumberLike))
                    where.Append($" AND {aliasName}.[NotificationNumber] LIKE '%' + @NotificationNumberLike + '%'");

                // Both bounds are inclusive, and each can be used alone. IssueDateFrom set on its
                // own yields just " AND ntf.[IssueDate] >= @IssueDateFrom".
                if (fltr.IssueDateFrom.HasValue)
                    where.Append($" AND {aliasName}.[IssueDate] >= @IssueDateFrom");

                if (fltr.IssueDateTo.HasValue)
                    where.Append($" AND {aliasName}.[IssueDate] <= @IssueDateTo");

                // StartDate and EndDate ranges work like the IssueDate range: inclusive bounds,
                // each applied independently.
                if (fltr.StartDateFrom.HasValue)
                    where.Append($" AND {aliasName}.[StartDate] >= @StartDateFrom");

                if (fltr.StartDateTo.HasValue)
                    where.Append($" AND {aliasName}.[StartDate] <= @StartDateTo");

                if (fltr.EndDateFrom.HasValue)
                    where.Append($" AND {aliasName}.[EndDate] >= @EndDateFrom");

                if (fltr.EndDateTo.HasValue)
                    where.Append($" AND {aliasName}.[EndDate] <= @EndDateTo");

                // Keeps notifications whose [StartDate]..[EndDate] span overlaps the requested
                // span; this needs both bounds, and one alone is ignored. For a notification
                // running from day 1 to day 10, a query for days 8 to 20 matches (1 <= 20 and 10
                // >= 8). A query for days 11 to 20 does not, because 10 >= 11 fails.
                if (fltr.IntervalOverlapFrom.HasValue && fltr.IntervalOverlapTo.HasValue)
                {
                    where.Append($" AND {aliasName}.[StartDate] <= @IntervalOverlapTo");
                    where.Append($" AND {aliasName}.[EndDate] >= @IntervalOverlapFrom");
                }

                // Tests the value converted at the top of this method, so whitespace checks and
                // binding both see the converted text.
                if (!string.IsNullOrWhiteSpace(fltr.TitleLike))
                    where.Append($" AND {aliasName}.[Title] LIKE '%' + @TitleLike + '%'");

                if (!string.IsNullOrWhiteSpace(fltr.ContentLike))
                    where.Append($" AND {aliasName}.[NotificationContent] LIKE '%' + @ContentLike + '%'");

                // Compares against the flag's value, so a false value still adds a condition and
                // keeps only rows where [SendToAll] is 0. Only null leaves the flag unfiltered.
                if (fltr.SendToAll.HasValue)
                    where.Append($" AND {aliasName}.[SendToAll] = @SendToAll");

                // A non-empty BranchCodes list restricts rows to those codes, in the same way as
                // the other IN lists.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(fltr.BranchCodes))
                    where.Append($" AND {aliasName}.[BranchCode] IN @BranchCodes");
            }

            // Every fragment is joined with AND, so each condition that is set narrows the result
            // further; nothing here produces an OR.
            return where.ToString();
        }

        /// <summary>
        /// Converts only the DTO's Title in place and changes no other field. It must run before
        /// the DTO is bound to the insert or update parameters for the stored title to be the
        /// converted one.
        /// </summary>
        internal static void AddNotificationParameters(NewNotification dtoNewNotification)
        {
            dtoNewNotification.Title = dtoNewNotification.Title.PersianCharsToUnicode();
        }
    }
}
