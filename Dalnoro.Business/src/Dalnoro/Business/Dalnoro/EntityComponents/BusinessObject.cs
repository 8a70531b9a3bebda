using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.Data;
using Dalnoro.Data.CustomValidation;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// What the components over 017's SQL business objects (reception, attendance, guest cars,
    /// included items, locations) take from their business layer: an open connection on the
    /// DalnoroEntities store and the check of a DTO before it is written.
    /// </summary>
    internal sealed class BusinessObject
    {
        public static readonly BusinessObject Default = new BusinessObject();

        /// <summary>
        /// A new, opened connection; the caller disposes it.
        /// </summary>
        public static SqlConnection GetOpenConnection()
        {
            var connection = GConnection.ConnectionString();
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Runs the DTO's validation attributes and refuses it, with every failing status and
        /// message, before anything is written.
        /// </summary>
        public void ValidateObject<T>(T dto, DalnoroEntities database) where T : class
        {
            if (dto == null)
                throw new InputParameterValidationException(OperationResultStatus.ArgumentNullError);

            List<CustomValidationResult> results = CustomValidatorChecker.CheckValidity(dto);
            if (results.Count == 0)
                return;

            throw new InputParameterValidationException(results.Select(result => result.Status).ToArray(),
                string.Join("\r\n", results.Select(result => result.PropertyName + ": " + result.ErrorMessage)));
        }
    }
}
