using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.Linq;
using System.Text.RegularExpressions;


namespace ServiceShared.EntityFrameworkBase
{
    /// <summary>
    /// Base shared extension methods from EF
    /// </summary>
    internal static class ExtensionMethods
    {
        /// <summary>
        /// Returns Corresponding table name from entity for EF evaluation.
        /// </summary>
        /// <typeparam name="T">Entity Class</typeparam>
        /// <param name="context">entity db</param>
        public static string GetTableName<T>(this DbContext context) where T : class
        {
            // The DbContext has to be unwrapped to its ObjectContext, because table name lookup
            // runs against the trace SQL that ObjectContext builds.
            var adapter = ((IObjectContextAdapter)context).ObjectContext;

            return adapter.GetTableName<T>();
        }

        /// <summary>
        /// Returns Corresponding table name from entity for EF evaluation.
        /// </summary>
        /// <typeparam name="T">Entity Class</typeparam>
        /// <param name="context">object context db instance.</param>
        public static string GetTableName<T>(this ObjectContext context) where T : class
        {
            var sql = context.CreateObjectSet<T>().ToTraceString();
            // The pattern is greedy, so it captures everything from the first "FROM " up to the
            // last " AS" in the SQL. The match keeps its schema and brackets, for example
            // [dbo].[Users].
            var regex = new Regex("FROM (?<table>.*) AS");
            var match = regex.Match(sql);
            // When nothing matches, Value is an empty string, so no exception is thrown.
            return match.Groups["table"].Value;
        }

        /// <summary>
        /// Method to extend exceptions that raised from EF. 
        /// </summary>
        public static string ExportExceptionMessage(this Exception exp)
        {
            // The loop walks down the chain of inner exceptions, adding each message on a new
            // line, and stops at the innermost one.
            Exception exp2 = exp;
            var message = string.Format("Exception accoured: {0}{1}", Environment.NewLine, exp.Message);
            while (exp2.InnerException != null)
            {
                message += string.Format(@"{0}InnerMessage: {1}", Environment.NewLine, exp2.InnerException.Message);
                exp2 = exp2.InnerException;
            }

            // Validation details are added only when the outer exception itself is a
            // DbEntityValidationException, not when one is found among the inner exceptions.
            var dbEntityValidationException = exp as DbEntityValidationException;
            if (dbEntityValidationException != null && dbEntityValidationException.EntityValidationErrors != null && dbEntityValidationException.EntityValidationErrors.Any())
            {
                message += Environment.NewLine;
                var validationErrors = dbEntityValidationException.EntityValidationErrors.ToList();
                foreach (var validationError in validationErrors)
                {
                    foreach (var validationMessage in validationError.ValidationErrors)
                    {
                        message += string.Format(@"{0}EntityValidationError: PropertyName='{1}', {2}", Environment.NewLine, validationMessage.PropertyName, validationMessage.ErrorMessage);
                    }
                }
            }

            return message;
        }
    }
}
