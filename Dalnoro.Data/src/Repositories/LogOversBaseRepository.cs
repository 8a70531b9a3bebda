/*
 * Holds the shared column names and SQL insert templates for the LogOvers table, for subclasses
 * that receive their connection factory through the protected constructor. The two insert
 * templates list the same sixteen columns in the same order, but they fill them differently.
 * CommandInsert has a slot for every column. CommandInsertForPreviousInsert puts @@IDENTITY into
 * OverId, which is the last identity value produced on the same connection, so it belongs right
 * after an insert into an identity table on that connection. The braces are composite-format slots
 * rather than SQL parameters, so whatever fills them becomes SQL text.
 */
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using System;

namespace Dalnoro.Data.Repositories
{
    public abstract class LogOversBaseRepository
    {
        /// <summary>
        /// Set once by the constructor and shared with derived repositories, which open their
        /// connections through it.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        #region field string constants
        /// <summary>
        /// The Column constants hold bare column names as stored in LogOvers.
        /// </summary>
        internal const string IdColumn = "Id";
        internal const string UserIdColumn = "UserId";
        internal const string ApplicationIdColumn = "ApplicationId";
        internal const string UsernameColumn = "Username";
        internal const string ChangeTypeColumn = "ChangeType";
        internal const string ChangeDateColumn = "ChangeDate";
        internal const string AdditionalInformationColumn = "AdditionalInformation";
        internal const string OverIdColumn = "OverId";
        internal const string EmpNoColumn = "Emp_No";
        internal const string OverTimeColumn = "OverTime";
        internal const string PrevTimeColumn = "PrevTime";
        internal const string BainTimeColumn = "BainTime";
        internal const string AfterTimeColumn = "AfterTime";
        internal const string IssueDateColumn = "IssueDate";
        internal const string OverDateColumn = "OverDate";
        internal const string OverDateStandardColumn = "OverDateStandard";
        internal const string OutOfWorkColumn = "OutOfWork";
        /// <summary>
        /// The Select constants bracket each column and alias it to the same name, ready to drop
        /// into a select list.
        /// </summary>
        internal const string IdSelect = "[Id] AS Id";
        internal const string UserIdSelect = "[UserId] AS UserId";
        internal const string ApplicationIdSelect = "[ApplicationId] AS ApplicationId";
        internal const string UsernameSelect = "[Username] AS Username";
        internal const string ChangeTypeSelect = "[ChangeType] AS ChangeType";
        internal const string ChangeDateSelect = "[ChangeDate] AS ChangeDate";
        internal const string AdditionalInformationSelect = "[AdditionalInformation] AS AdditionalInformation";
        internal const string OverIdSelect = "[OverId] AS OverId";
        internal const string EmpNoSelect = "[Emp_No] AS Emp_No";
        internal const string OverTimeSelect = "[OverTime] AS OverTime";
        internal const string PrevTimeSelect = "[PrevTime] AS PrevTime";
        internal const string BainTimeSelect = "[BainTime] AS BainTime";
        internal const string AfterTimeSelect = "[AfterTime] AS AfterTime";
        internal const string IssueDateSelect = "[IssueDate] AS IssueDate";
        internal const string OverDateSelect = "[OverDate] AS OverDate";
        internal const string OverDateStandardSelect = "[OverDateStandard] AS OverDateStandard";
        internal const string OutOfWorkSelect = "[OutOfWork] AS OutOfWork";
        #endregion

        #region command definitions
        /// <summary>
        /// Slot number follows column position: {0} is UserId, {6} is OverId and {15} is OutOfWork,
        /// so sixteen values are required.
        /// </summary>
        protected const string CommandInsert =
            @" INSERT INTO 		[dbo].[LogOvers]
 (
   [UserId]
 , [ApplicationId]
 , [Username]
 , [ChangeType]
 , [ChangeDate]
 , [AdditionalInformation]
 , [OverId]
 , [Emp_No]
 , [OverTime]
 , [PrevTime]
 , [BainTime]
 , [AfterTime]
 , [IssueDate]
 , [OverDate]
 , [OverDateStandard]
 , [OutOfWork]
 )
 VALUES
 (
   {0}
 , {1}
 , {2}
 , {3}
 , {4}
 , {5}
 , {6}
 , {7}
 , {8}
 , {9}
 , {10}
 , {11}
 , {12}
 , {13}
 , {14}
 , {15}
 )";

        /// <summary>
        /// Only fifteen slots are used here. Every column after OverId takes an index one lower
        /// than in CommandInsert: Emp_No is {6} instead of {7}, and OutOfWork is {14} instead of
        /// {15}.
        /// </summary>
        protected const string CommandInsertForPreviousInsert =
            @" INSERT INTO 		[dbo].[LogOvers]
 (
   [UserId]
 , [ApplicationId]
 , [Username]
 , [ChangeType]
 , [ChangeDate]
 , [AdditionalInformation]
 , [OverId]
 , [Emp_No]
 , [OverTime]
 , [PrevTime]
 , [BainTime]
 , [AfterTime]
 , [IssueDate]
 , [OverDate]
 , [OverDateStandard]
 , [OutOfWork]
 )
 VALUES
 (
   {0}
 , {1}
 , {2}
 , {3}
 , {4}
 , {5}
 , @@IDENTITY
 , {6}
 , {7}
 , {8}
 , {9}
 , {10}
 , {11}
 , {12}
 , {13}
 , {14}
 )";
        #endregion


        protected LogOversBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

    }
}
