using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Dalnoro.Data;
using Dalnoro.Data.Assets;
using Dalnoro.Data.Shared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using Xunit;

namespace Dalnoro.Tests.DalnoroData
{
    /// <summary>
    /// The change log's batched form: the shared factory's log repository returns the INSERT text a
    /// caller runs with its own statements (outside a service call nobody is the super user).
    /// </summary>
    public class LogChangeDataRepositoryTests
    {
        /// <summary>
        /// The apostrophe in the username exercises quoting. The fixed Guid is searched for
        /// verbatim in the SQL.
        /// </summary>
        private static readonly SharedParameters Caller = new SharedParameters
        {
            UserSerial = new Guid("0f8fad5b-d9cb-469f-a165-70867728950e"),
            Username = "o'neil",
            ApplicationType = ApplicationEnum.MobileApps
        };

        private static ILogChangeDataRepository Repository()
        {
            return new SharedRepositoryFactory(new SqlConnectionFactory(new ConnectionConfiguration()))
                .GetLogChangeDataRepository();
        }

        [Fact]
        public void InsertCommandWritesEveryValueAsASqlLiteral()
        {
            var grade = new Grade { Grade_No = 7, Title = "Chief's", Sequence = 2 };

            var sql = Repository().GetInsertCommand(grade, "after review", "GradeForm", ChangeTypesForLog.Update, Caller);

            Assert.Contains("'0f8fad5b-d9cb-469f-a165-70867728950e' -- <UserId", sql);
            Assert.Contains(" " + (int)ApplicationEnum.MobileApps + " -- <ApplicationId", sql);
            // Text values take the N prefix, and a single quote inside them is doubled.
            Assert.Contains("N'o''neil' -- <Username", sql);
            Assert.Contains(" " + (short)ChangeTypesForLog.Update + " -- <ChangeType", sql);
            // The change date is taken at the time of the call, so only the shape of its literal,
            // with milliseconds, is checked.
            Assert.Matches(new Regex(@"'\d{4}-\d\d-\d\dT\d\d:\d\d:\d\d\.\d{3}' -- <ChangeDate"), sql);
            Assert.Contains("N'Dalnoro.Data.Grade' -- <TableName", sql);
            Assert.Contains("N'GradeForm' -- <ContextDescription", sql);
            Assert.Contains("N'after review' -- <AdditionalInformation", sql);
            Assert.Contains("Chief''s", sql);
            // The complete text must parse as T-SQL, not just contain the expected pieces.
            RepositorySearchTests.AssertParses("LogChangeData", sql);
        }

        [Fact]
        public void ListGivesOneInsertPerEntityAndEmptyListIsRefused()
        {
            var grades = new List<Grade> { new Grade { Grade_No = 1 }, new Grade { Grade_No = 2 } };

            var sql = Repository().GetInsertCommand(grades, ChangeTypesForLog.Insert, Caller);

            // Two entities give exactly two INSERT statements in one text.
            Assert.Equal(2, Regex.Matches(sql, "INSERT INTO").Count);
            // An empty list throws DalnoroException with InvalidServiceLayerMessage instead of
            // returning empty text.
            var refused = Assert.Throws<DalnoroException>(() =>
                Repository().GetInsertCommand(new List<Grade>(), ChangeTypesForLog.Insert, Caller));
            Assert.Contains(OperationResultStatus.InvalidServiceLayerMessage, refused.OperationResult.Errors);
        }
    }
}
