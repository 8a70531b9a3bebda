using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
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
            var repositories = typeof(IConnectionFactory).Assembly.GetTypes()
                .Where(t => !t.IsAbstract && t.Namespace == "SelleZo.Data.Repositories.DalnoroRepository"
                            && t.GetConstructor(new[] { typeof(IConnectionFactory) }) != null);
            foreach (var type in repositories)
            {
                var search = type.GetMethod("Search");
                if (search == null || search.GetParameters().Length != 1)
                    continue;
                var factory = new RecordingFactory();
                var filterType = search.GetParameters()[0].ParameterType;
                search.Invoke(Activator.CreateInstance(type, factory), new[] { RepositorySearchTests.Filled(filterType) });

                var command = factory.Commands.Single();
                RepositorySearchTests.AssertParses(type.Name + ".Search", command.Text);
                searched.Add(type.Name);
            }
            Assert.Contains("DeviceRepository", searched);
            Assert.Contains("DataFileRepository", searched);
            Assert.Contains("EmployeeRepository", searched);
        }
    }
}
