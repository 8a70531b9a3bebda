/*
 * Finds the table an Entity Framework entity type maps to by generating the SQL for a query over
 * its entity set and taking the text between FROM and AS. The DbContext overload unwraps the
 * ObjectContext and delegates to the other overload.
 */
namespace ArmLockChecking
{
	using System.Data.Entity;
	using System.Data.Entity.Core.Objects;
	using System.Data.Entity.Infrastructure;
	using System.Text.RegularExpressions;

	internal static class TableNameExtensions
	{
		public static string GetTableName<TEntity>(this DbContext context) where TEntity : class
		{
			var objectContext = ((IObjectContextAdapter)context).ObjectContext;

			return GetTableName<TEntity>(objectContext);
		}

		public static string GetTableName<TEntity>(this ObjectContext context) where TEntity : class
		{
			var sql = context.CreateObjectSet<TEntity>().ToTraceString();
			// The greedy .* runs to the last " AS" in the SQL; when nothing matches, the group's
			// Value is an empty string rather than null.
			var regex = new Regex("FROM (?<table>.*) AS");
			var match = regex.Match(sql);
			var table = match.Groups["table"].Value;

			return table;
		}
	}
}
