using System.Configuration;
using System.Data.Entity.Core;
using System.Data.Entity.Core.EntityClient;
using Xunit;

namespace Dalnoro.Tests.DalnoroData
{
    /// <summary>
    /// The contexts are database-first: their connection strings name the csdl, ssdl and msl
    /// embedded in the library. These build queries over that model without a server.
    /// </summary>
    public class ModelMetadataTests
    {
        /// <summary>
        /// ToTraceString compiles the Entity SQL through the mapping and returns the store SQL
        /// without running it.
        /// </summary>
        private static string TraceOf(string connectionStringName, string entitySql, params EntityParameter[] parameters)
        {
            TestAppConfig.Use();
            using (var connection = new EntityConnection(ConfigurationManager.ConnectionStrings[connectionStringName].ConnectionString))
            using (var command = new EntityCommand(entitySql, connection))
            {
                // Every parameter the query names must be in the collection, or the command cannot
                // be compiled.
                command.Parameters.AddRange(parameters);
                return command.ToTraceString();
            }
        }

        [Fact]
        public void DalnoroModelMapsSetsToTheirTablesAndJoinsThroughAssociations()
        {
            var sql = TraceOf("DalnoroEntities",
                "SELECT VALUE e FROM DalnoroEntities.Employees AS e WHERE e.Section.Title = @title AND e.EmpType.EmpType_No = 1",
                new EntityParameter("title", System.Data.DbType.String) { Value = "x" });

            // The Employees set reads dbo.Employee. Navigating e.Section adds the Sections table,
            // joined through Sec_No.
            Assert.Contains("[dbo].[Employee] AS [Extent1]", sql);
            Assert.Contains("[dbo].[Sections]", sql);
            Assert.Contains("[Sec_No]", sql);
            Assert.Contains("@title", sql);
        }

        [Fact]
        public void EntitySetNamedOtherThanItsTypeReadsItsOwnTable()
        {
            // Mor_Mam holds Mor_Mam rows under the table name; UserCards1 holds UserCard rows.
            Assert.Contains("[dbo].[Mor_Mam]", TraceOf("DalnoroEntities", "SELECT VALUE m FROM DalnoroEntities.Mor_Mam AS m"));
            Assert.Contains("[dbo].[SelfEmployeeTemplates]", TraceOf("SelfEntities", "SELECT VALUE t FROM SelfEntities.SelfEmployeeTemplates AS t"));
        }

        [Fact]
        public void PropertiesStoredUnderOtherColumnNamesReadThoseColumns()
        {
            var branch = TraceOf("DalnoroEntities", "SELECT b.Conv_C2P, b.Start_Day FROM DalnoroEntities.BranchConfigs AS b");
            // Conv_C2P and Start_Day are stored as K_CC2P and K_SD, so renaming either side
            // without the other breaks the mapping.
            Assert.Contains("[K_CC2P]", branch);
            Assert.Contains("[K_SD]", branch);

            var userEmployee = TraceOf("DalnoroEntities", "SELECT u.Emp_No FROM DalnoroEntities.UserEmployees AS u");
            // UserEmployees reads the EUDef table, with Emp_No stored in column F3.
            Assert.Contains("[dbo].[EUDef]", userEmployee);
            Assert.Contains("[F3]", userEmployee);
        }

        [Fact]
        public void UnknownSetIsRejectedByTheModel()
        {
            // ThrowsAny also accepts exception types derived from EntityException.
            Assert.ThrowsAny<EntityException>(() => TraceOf("DalnoroEntities", "SELECT VALUE x FROM DalnoroEntities.NoSuchSet AS x"));
        }
    }
}
