using System;
using System.Data.SqlClient;
using System.Linq;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class UtilityComponent
    {
        /// <summary>
        /// The number after the largest that the table's key column holds (1 for an empty table).
        /// It is only read, not reserved, so two callers may be handed the same number.
        /// </summary>
        public T GetNextId<T>(string tableName, string columnName)
        {
            var largest = Database.Database.SqlQuery<long?>(string.Format("SELECT CAST(MAX([{0}]) AS bigint) FROM [{1}]", columnName, tableName)).Single();
            return (T)Convert.ChangeType((largest ?? 0) + 1, typeof(T));
        }

        /// <summary>Whether the table's key column holds the number.</summary>
        public bool CheckIdExistent<T>(string tableName, string columnName, T id)
        {
            return Database.Database.SqlQuery<int>(string.Format("SELECT COUNT(1) FROM [{1}] WHERE [{0}] = @id", columnName, tableName), new SqlParameter("@id", id)).Single() > 0;
        }
    }
}
