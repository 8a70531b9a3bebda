using System.Data.SqlClient;
using Dalnoro.Data;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    /// <summary>
    /// The workflow business objects' own connection: a new, unopened SqlConnection on the store
    /// connection string of the DalnoroEntities context; the caller opens and disposes it.
    /// </summary>
    internal static class GConnection
    {
        public static SqlConnection ConnectionString()
        {
            using (var context = new DalnoroEntities())
            {
                return new SqlConnection(context.Database.Connection.ConnectionString);
            }
        }
    }
}
