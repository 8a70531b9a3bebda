using System.Configuration;
using System.Data.SqlClient;
using SelleZo.Data.Repositories.Assets;
using Xunit;

namespace Dalnoro.Tests.SelleZoData
{
    public class ConnectionFactoryTests
    {
        [Fact]
        public void FactoryHandsOutConnectionsOnTheDbcsSetting()
        {
            // This runs before the factory is built, so the DBCS connection string is present when
            // ConnectionConfiguration.Instance is read.
            TestAppConfig.Use();
            var factory = new SqlConnectionFactory(ConnectionConfiguration.Instance);

            using (var connection = factory.Connection())
            {
                Assert.Equal(ConfigurationManager.ConnectionStrings["DBCS"].ConnectionString, connection.ConnectionString);
            }
            // The output database keeps every DBCS setting but the catalog.
            using (var output = factory.ConnectionForOutputData())
            {
                var builder = new SqlConnectionStringBuilder(output.ConnectionString);
                Assert.Equal("CustomerDBOutput", builder.InitialCatalog);
                Assert.Equal("localhost", builder.DataSource);
            }
            // The long command timeout must exceed the normal one.
            Assert.True(factory.LongCommandTimeout() > factory.TimeoutCommand());
        }
    }
}
