using System.Linq;
using Dalnoro.Data.Assets;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.Service;
using Xunit;

namespace Dalnoro.ServiceInstaller.Tests
{
    /// <summary>
    /// The services take their repositories from the data module's factories (BaseService reads
    /// the single one of each kind), all over the configured database.
    /// </summary>
    public class DataAccessTests
    {
        [Fact]
        public void TheDataModuleHandsOneRepositoryFactoryOfEachKindOverTheConfiguredDatabase()
        {
            var configuration = new ConnectionConfiguration { ConnectionString = "Data Source=localhost;Initial Catalog=Dalnoro;Integrated Security=True" };
            var access = LibraryDataAccess.GetCurrentModuleDataAccess(configuration).ToList();

            var dalnoro = Assert.Single(access.OfType<IDalnoroRepositoryFactory>());
            Assert.Single(access.OfType<ISharedRepositoryFactory>());
            using (var connection = dalnoro.GetConnectionFactory().GetConnection())
                Assert.Equal("Dalnoro", connection.Database);
        }
    }
}
