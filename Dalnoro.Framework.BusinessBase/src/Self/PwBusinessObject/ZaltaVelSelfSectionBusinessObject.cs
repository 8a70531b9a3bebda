/*
 * Lists and counts SelfSection rows through Dapper instead of Entity Framework. A helper compiles
 * a predicate builder into SQL text, which then runs on a new SqlConnection built from the
 * context's connection string, using the context's command timeout. Each method opens and disposes
 * its own connection.
 */
namespace Dalnoro.Framework.BusinessBase.Self.PwBusinessObject
{
    using Dapper;
    using global::Dalnoro.Common.Predicate;
    using global::Dalnoro.Data;
    using global::ServiceShared.EntityFrameworkBase;
    using global::ServiceShared.Helper.StringSecurity;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;

    public class ZaltaVelSelfSectionBusinessObject : BaseBusinessObject<SelfSection, int>
    {
        public ZaltaVelSelfSectionBusinessObject(SelfEntities context) : base(context)
        {
        }

        public List<SelfSection> GetAllSections(ServicePredicateBuilder<SelfSection> predicate)
        {
            // A model taken from a blank SelfSection is handed to the compiler together with the
            // predicate, and the resulting string runs as plain command text.
            var sql = (SelectAllCommandBasedOnConditionCompiler.Compile(new SelfSection().ToSelfDataModel(), predicate));
            using (var connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                return connection.Query<SelfSection>(sql, commandTimeout: Context.Database.CommandTimeout,
                    commandType: CommandType.Text).ToList();
            }
        }

        public int GetCount(ServicePredicateBuilder<SelfSection> predicate)
        {
            var sql = (CountCommandBasedOnConditionCompiler.Compile(new SelfSection().ToSelfDataModel(), predicate));
            using (var connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // ExecuteScalar reads the first column of the first row of the compiled statement
                // and returns it as the count.
                return connection.ExecuteScalar<int>(sql, commandTimeout: Context.Database.CommandTimeout,
                    commandType: CommandType.Text);
            }
        }
    }
}
