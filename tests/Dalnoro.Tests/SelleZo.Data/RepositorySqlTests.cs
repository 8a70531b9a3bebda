using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Dalnoro.Tests.DalnoroData;
using SelleZo.Data.Repositories.Assets;
using Xunit;

namespace Dalnoro.Tests.SelleZoData
{
    /// <summary>
    /// The clock service's repositories send their searches through Dapper; a connection that
    /// records each command shows the SQL SQL Server would get (SearchClauseTests checks the
    /// names it binds).
    /// </summary>
    public class RepositorySqlTests
    {
        /// <summary>
        /// Every connection records into one shared list, including the output connection, so
        /// Single sees a command sent on either.
        /// </summary>
        private sealed class RecordingFactory : IConnectionFactory
        {
            public readonly List<RepositorySearchTests.Sent> Commands = new List<RepositorySearchTests.Sent>();
            public IDbConnection Connection() { return new RepositorySearchTests.RecordingConnection(Commands); }
            public IDbConnection ConnectionForOutputData() { return Connection(); }
            public int TimeoutCommand() { return 30; }
            public long LongCommandTimeout() { return 60; }
        }

        [Fact]
        public void SearchesWithEveryConditionSetAreTSql()
        {
            var searched = new List<string>();
            // Repositories are found by reflection: any concrete type in this namespace with a
            // constructor taking IConnectionFactory is checked without being listed here.
            var repositories = typeof(IConnectionFactory).Assembly.GetTypes()
                .Where(t => !t.IsAbstract && t.Namespace == "SelleZo.Data.Repositories.DalnoroRepository"
                            && t.GetConstructor(new[] { typeof(IConnectionFactory) }) != null);
            foreach (var type in repositories)
            {
                var search = type.GetMethod("Search");
                // Only a Search with a single filter parameter is run. GetMethod throws if a type
                // has more than one public Search.
                if (search == null || search.GetParameters().Length != 1)
                    continue;
                var factory = new RecordingFactory();
                var filterType = search.GetParameters()[0].ParameterType;
                // With every filter property set, every condition of the search is written into
                // the SQL.
                search.Invoke(Activator.CreateInstance(type, factory), new[] { RepositorySearchTests.Filled(filterType) });

                // A Search must send exactly one command.
                var command = factory.Commands.Single();
                RepositorySearchTests.AssertParses(type.Name + ".Search", command.Text);
                // Each selected column lands in its own property: no name is given twice.
                var names = Regex.Matches(command.Text.Substring(0, command.Text.IndexOf("FROM", StringComparison.OrdinalIgnoreCase)), @"\bAS\s+(\w+)", RegexOptions.IgnoreCase)
                    .Cast<Match>().Select(m => m.Groups[1].Value).ToList();
                Assert.True(names.Count == names.Distinct(StringComparer.OrdinalIgnoreCase).Count(), type.Name + " selects a name twice: " + string.Join(", ", names));
                searched.Add(type.Name);
            }
            // These guard against the reflection finding nothing, in which case the loop would
            // pass without checking anything.
            Assert.Contains("DeviceRepository", searched);
            Assert.Contains("DataFileRepository", searched);
            Assert.Contains("EmployeeRepository", searched);
        }
    }
}
