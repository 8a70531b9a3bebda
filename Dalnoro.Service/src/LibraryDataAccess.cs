using System.Collections.Generic;
using System.Linq;
using Dalnoro.Data.Assets;
using Dalnoro.Data.Repositories;

namespace Dalnoro.Service
{
    /// <summary>
    /// The data access of the data module (the assembly of the repository factories): one instance
    /// of each of its repository factories, all over a SQL Server connection factory for the given
    /// configuration.
    /// </summary>
    public static class LibraryDataAccess
    {
        public static IEnumerable<object> GetCurrentModuleDataAccess(ConnectionConfiguration connectionConfiguration)
        {
            var connectionFactory = new SqlConnectionFactory(connectionConfiguration);
            return typeof(IDalnoroRepositoryFactory).Assembly.GetTypes()
                .Where(type => type.IsClass && !type.IsAbstract && type.Name.EndsWith("RepositoryFactory")
                               && type.GetConstructor(new[] { typeof(IConnectionFactory) }) != null)
                .Select(type => type.GetConstructor(new[] { typeof(IConnectionFactory) }).Invoke(new object[] { connectionFactory }))
                .ToList();
        }
    }
}
