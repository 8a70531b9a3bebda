/*
 * Business object for DalnoroConfig rows keyed by Id. Single-entity inserts and updates go through
 * Entity Framework, with InsertCommonColumns applied first. Two bulk setters bypass the context
 * and run raw UPDATE statements through Dapper on a new SqlConnection built from
 * DapperConnectionString. Because the context does not see those writes, a DalnoroConfig already
 * loaded in it can still hold its old values until it is reloaded.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    using System.Data;
    using System.Data.Entity;
    using global::ServiceShared.EntityFrameworkBase;
    using global::Dalnoro.Data;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dapper;
    using System.Data.SqlClient;
    using global::Dalnoro.Framework.BusinessBase.Dalnoro.Dto;

    public class DalnoroConfigBusinessObject : BaseBusinessObject<DalnoroConfig, int>
    {
        #region Contructor
        public DalnoroConfigBusinessObject(DalnoroEntities context)
            : base(context)
        {
        }
        #endregion

        protected override string IdentifierColumnName
        {
            get
            {
                return "Id";
            }
        }

        /// <summary>
        /// The statement has no WHERE clause, so every DalnoroConfig row gets the new AU value.
        /// </summary>
        public void UpdateMaintainUrl(string newMaintainUrl)
        {

            using (var connection = new SqlConnection(this.DapperConnectionString))
            {
                string updateQuery = "UPDATE DalnoroConfig SET AU = @newMaintainUrl";
                // The anonymous object supplies @newMaintainUrl by its property name, so the URL
                // is sent as a parameter rather than spliced into the SQL text.
                connection.Execute(updateQuery, new { newMaintainUrl }, commandType: CommandType.Text, commandTimeout: this.DapperCommandTimeout);
            }
        }

        protected override void BeforeAddOrInsert(DalnoroConfig entity)
        {
            InsertCommonColumns(entity);
        }

        protected override void BeforeUpdateOrSaveChanges(DalnoroConfig entity)
        {
            InsertCommonColumns(entity);
        }

        protected override void BeforeRemoveOrDelete(DalnoroConfig entity)
        {
            if (entity == null) throw new OperationResultFailureException(OperationResultStatus.ErrorFound);
        }

        public void UpdateLoggingConfiguration(LoggingConfiguration configuration)
        {
            // Like UpdateMaintainUrl, this has no WHERE clause, so every row gets the same three
            // logging values.
            var updateQuery = @"UPDATE DalnoroConfig
                             SET
                             	LCT = @LoggingControlType,
                             	LTM = @LoggingThresholdMaximum,
                             	LCP = @LoggingClearingPercentage";

            using (var connection = new SqlConnection(DapperConnectionString))
            {
                // Dapper binds @LoggingControlType, @LoggingThresholdMaximum and
                // @LoggingClearingPercentage from the configuration object's properties of the
                // same names.
                connection.Execute(updateQuery, configuration, commandType: CommandType.Text, commandTimeout: this.DapperCommandTimeout);
            }
        }
    }
}
