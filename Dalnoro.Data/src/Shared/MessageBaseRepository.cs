/*
 * Holds the SQL text for reading, counting, inserting, updating and deleting rows of
 * [dbo].[Messages], plus static helpers that fill the templates' placeholders. Select and count
 * templates are completed with string.Format: {0} takes the fragment from BuildSearchCondition,
 * {1} an ordering clause, and {2} a paging clause in the paged form. SortColumnNames maps sort
 * choices to bracketed column names for building ordering clauses. Derived repositories receive a
 * connection factory through the constructor. The write commands rely on named @ parameters that
 * the caller must bind.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// Abstract base for repositories over the Messages table; it opens no connections itself.
    /// </summary>
    public abstract class MessageBaseRepository
    {
        #region Constructors

        /// <summary>
        /// Stores the factory unchanged for derived classes; a null argument is not rejected here.
        /// </summary>
        protected MessageBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Runs once, before the first use of the type, so SortColumnNames is filled before any
        /// repository reads it. Title sorts by the [Subject] column, not by a column named Title.
        /// </summary>
        static MessageBaseRepository()
        {
            var sortKeyValuePair = new Dictionary<MessageSortEnumeration, string>();
            sortKeyValuePair.Add(MessageSortEnumeration.MessageId, "[MessageId]");
            sortKeyValuePair.Add(MessageSortEnumeration.Title, "[Subject]");
            sortKeyValuePair.Add(MessageSortEnumeration.MessageBody, "[MessageBody]");
            
            SortColumnNames = sortKeyValuePair;
        }

        #endregion

        #region Fields

        protected readonly IConnectionFactory _connectionFactory;
        /// <summary>
        /// These bare names equal the AS aliases in the select templates, so they match the columns
        /// of the result rows.
        /// </summary>
        internal const string MessageIdColumn = "MessageId";
        internal const string FeColumn = "FE";
        internal const string TeColumn = "TE";
        internal const string SubjectColumn = "Subject";
        internal const string MessageBodyColumn = "MessageBody";
        internal const string SendDateColumn = "SendDate";
        internal const string ReadDateColumn = "ReadDate";
        internal const string SenderIpColumn = "SenderIp";
        internal const string PeriorityColumn = "Periority";
        internal const string FaColumn = "FA";
        internal const string RmidColumn = "RMID";
        internal static readonly Dictionary<MessageSortEnumeration, string> SortColumnNames;

        internal const string SelectMessageIdColumn = "[MessageId] AS MessageId";
        internal const string SelectFeColumn = "[FE] AS FE";
        internal const string SelectTeColumn = "[TE] AS TE";
        internal const string SelectSubjectColumn = "[Subject] AS Subject";
        internal const string SelectMessageBodyColumn = "[MessageBody] AS MessageBody";
        internal const string SelectSendDateColumn = "[SendDate] AS SendDate";
        internal const string SelectReadDateColumn = "[ReadDate] AS ReadDate";
        internal const string SelectSenderIpColumn = "[SenderIp] AS SenderIp";
        internal const string SelectPeriorityColumn = "[Periority] AS Periority";
        internal const string SelectFaColumn = "[FA] AS FA";
        internal const string SelectRmidColumn = "[RMID] AS RMID";

        /// <summary>
        /// The WHERE 1 = 1 lets every search fragment start with " AND " without tracking whether a
        /// condition came first. With an empty search and an empty order, the query returns every
        /// row in an unspecified order. The table alias is msgs, so BuildSearchCondition should be
        /// given "msgs" as tableAliasName.
        /// </summary>
        protected const string CommandSelect =

        #region Select Without Paging

            @" SELECT		
   [MessageId] AS MessageId
 , [FE] AS FE
 , [TE] AS TE
 , [Subject] AS Subject
 , [MessageBody] AS MessageBody
 , [SendDate] AS SendDate
 , [ReadDate] AS ReadDate
 , [SenderIp] AS SenderIp
 , [Periority] AS Periority
 , [FA] AS FA
 , [RMID] AS RMID
	FROM [dbo].[Messages] AS msgs
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        #endregion

        #region Select With Paging

        /// <summary>
        /// The text for {1} is placed inside OVER(...), so it must be a full ORDER BY clause. {2}
        /// filters the outer query, typically on tmp.RowNumber. All three placeholders must be
        /// supplied to string.Format.
        /// </summary>
        protected const string CommandSelectWithPaging =
            @" SELECT 		
   tmp.[MessageId] AS MessageId
 , tmp.[FE] AS FE
 , tmp.[TE] AS TE
 , tmp.[Subject] AS Subject
 , tmp.[MessageBody] AS MessageBody
 , tmp.[SendDate] AS SendDate
 , tmp.[ReadDate] AS ReadDate
 , tmp.[SenderIp] AS SenderIp
 , tmp.[Periority] AS Periority
 , tmp.[FA] AS FA
 , tmp.[RMID] AS RMID
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[MessageId] AS MessageId
 ,[FE] AS FE
 ,[TE] AS TE
 ,[Subject] AS Subject
 ,[MessageBody] AS MessageBody
 ,[SendDate] AS SendDate
 ,[ReadDate] AS ReadDate
 ,[SenderIp] AS SenderIp
 ,[Periority] AS Periority
 ,[FA] AS FA
 ,[RMID] AS RMID
 			FROM [dbo].[Messages] AS msgs
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        #endregion

        #region SelectCount

        /// <summary>
        /// Uses the same {0} as the select templates, so the total it returns matches the rows the
        /// paged query draws from.
        /// </summary>
        protected const string CommandSelectCount =
            @" SELECT		 COUNT(1) 
	FROM [dbo].[Messages] AS msgs
 	WHERE  1 = 1			
 	{0}	-- Search			";

        #endregion

        #region Insert

        /// <summary>
        /// MessageId is inserted explicitly, so the caller supplies the key.
        /// </summary>
        protected const string CommandInsert =
            @" INSERT INTO 		[dbo].[Messages]
 (
   [MessageId]
 , [FE]
 , [TE]
 , [Subject]
 , [MessageBody]
 , [SendDate]
 , [ReadDate]
 , [SenderIp]
 , [Periority]
 , [FA]
 , [RMID]
 )
 VALUES
 (
   @MessageId
 , @FE
 , @TE
 , @Subject
 , @MessageBody
 , @SendDate
 , @ReadDate
 , @SenderIp
 , @Periority
 , @FA
 , @RMID
 )";

        #endregion

        #region Update

        /// <summary>
        /// Overwrites every column except the key, so unchanged values must still be bound as
        /// parameters.
        /// </summary>
        protected const string CommandUpdate =
            @" UPDATE		[dbo].[Messages]
 SET 
   [FE] = @FE
 , [TE] = @TE
 , [Subject] = @Subject
 , [MessageBody] = @MessageBody
 , [SendDate] = @SendDate
 , [ReadDate] = @ReadDate
 , [SenderIp] = @SenderIp
 , [Periority] = @Periority
 , [FA] = @FA
 , [RMID] = @RMID
 WHERE [MessageId] = @MessageId";

        #endregion

        #region Delete

        protected const string CommandDelete =
            @" DELETE FROM		[dbo].[Messages]
 WHERE [MessageId] = @MessageId";

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Returns an empty string for a null model. Otherwise each filter that is set appends one
        /// " AND ..." clause. For example, MessageIds {3, 7} with the alias "msgs" gives " AND
        /// msgs.[MessageId] IN  ( 3, 7 )".
        /// </summary>
        internal static string BuildSearchCondition(MessageFilter model, string tableAliasName)
        {
            var sb = new StringBuilder();

            if (model == null)
                return sb.ToString();

            // The converted Title is written back into the caller's filter object, so the change
            // persists after the call.
            model.Title = model.Title.PersianCharsToUnicode();

            // An empty or null list adds no clause rather than an empty IN ().
            if (model.MessageIds != null && model.MessageIds.Count > 0)
            {
                var ids = string.Join(", ", model.MessageIds.Select(it => it.ToString()));
                sb.Append(" AND " + tableAliasName + ".[MessageId] IN ") 
                    .Append(" ( ")
                    .Append(ids)
                    .Append(" )");
            }

            if (model.FromUserIds != null && model.FromUserIds.Count > 0)
            {
                // Each user id is quoted through ToSqlStringLiteral, unlike the numeric-looking
                // message ids above.
                var ids = string.Join(", ", model.FromUserIds.Select(it => ToSqlStringLiteral(it)));
                sb.Append(" AND " + tableAliasName + ".[FE] IN ")
                    .Append(" ( ")
                    .Append(ids)
                    .Append(" )");
            }

            if (model.ToUserIds != null && model.ToUserIds.Count > 0)
            {
                var ids = string.Join(", ", model.ToUserIds.Select(it => ToSqlStringLiteral(it)));
                sb.Append(" AND " + tableAliasName + ".[TE] IN ")
                    .Append(" ( ")
                    .Append(ids)
                    .Append(" )");
            }


            //From & To
            if (model.SendDateFrom != null)
                sb.Append(" AND " + tableAliasName + ".[SendDate] >= @SendDateFrom");

            // The date bounds are inclusive and are referenced as parameters (@SendDateFrom
            // through @ReadDateTo). The caller must bind each one whose filter is set.
            if (model.SendDateTo != null)
                sb.Append(" AND " + tableAliasName + ".[SendDate] <= @SendDateTo");

            if (model.ReadDateFrom != null)
                sb.Append(" AND " + tableAliasName + ".[ReadDate] >= @ReadDateFrom");

            if (model.ReadDateTo != null)
                sb.Append(" AND " + tableAliasName + ".[ReadDate] <= @ReadDateTo");

            // Embedded quotes are doubled and the text is wrapped in %, so Joe's becomes LIKE
            // '%Joe''s%' and matches anywhere in the subject.
            if (!string.IsNullOrEmpty(model.Title))
                sb.Append(" AND " + tableAliasName + ".[Subject] LIKE  " +
                          "'%" + model.Title.Replace("'", "''") + "%'");

            // Unlike the id lists above, FA and RMID are not inlined. The caller must supply
            // @SenderApplicationIds and @ReplyMessageIds as list-valued parameters.
            if (model.SenderApplicationIds != null &&
                model.SenderApplicationIds.Count > 0)
            {
                sb.Append(" AND " + tableAliasName + ".[FA] IN @SenderApplicationIds");
            }

            if (model.ReplyMessageIds != null && model.ReplyMessageIds.Count > 0)
            {
                sb.Append(" AND " + tableAliasName + ".[RMID] IN @ReplyMessageIds");
            }

            // There are three states: null adds nothing, true requires no reply id, and false
            // requires one. This can combine with the ReplyMessageIds clause.
            if (model.ReplyMessageIdIsNull != null)
            {
                if (model.ReplyMessageIdIsNull == true)
                    sb.Append(" AND " + tableAliasName + ".[RMID] IS NULL ");
                else
                    sb.Append(" AND " + tableAliasName + ".[RMID]  IS NOT NULL ");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Quotes a value as a SQL string literal after doubling single quotes, so O'Neil becomes
        /// 'O''Neil'.
        /// </summary>
        private static string ToSqlStringLiteral(object value)
        {
            return "'" + Convert.ToString(value).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Rewrites Subject and MessageBody of the entity in place through PersianCharsToUnicode.
        /// Call it before the entity's values are bound to CommandInsert.
        /// </summary>
        internal static void AddInsertParameters(NewMessage entity)
        {
            entity.MessageBody = entity.MessageBody.PersianCharsToUnicode();
            entity.Subject = entity.Subject.PersianCharsToUnicode();
        }


        #endregion
    }
}
