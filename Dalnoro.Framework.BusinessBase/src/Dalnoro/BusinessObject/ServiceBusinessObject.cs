/*
 * Manages Service records keyed by ServiceNumber through the shared base business object, trimming
 * and validating on add and update and rejecting removal of a null service. SearchReachTime reads
 * ServiceNumber and ServiceReachTime pairs for a list of service numbers over its own Dapper
 * connection. It keeps only rows whose reach time is above zero.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Dalnoro.ServiceShared.Dto.Shared;
using ServiceShared;
using ServiceShared.EntityFrameworkBase;
using ServiceShared.ServiceLayerShared;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    /// این کلاس کسب و کار مربوط به مدیریت سرویس ها می باشد
    /// </summary>
    public class ServiceBusinessObject : BaseBusinessObject<Service, int>
    {
        public ServiceBusinessObject(DbContext context) : base(context)
        {
        }

        /// <summary>
        /// nameof keeps the key column name in step with the ServiceNumber property if that
        /// property is renamed.
        /// </summary>
        protected override string IdentifierColumnName => nameof(Service.ServiceNumber);

        protected override void BeforeAddOrInsert(Service entity)
        {
            entity.TrimAllStringData();
            ValidateManually(GetValidationErrors(entity));
        }
        protected override void BeforeUpdateOrSaveChanges(Service entity)
        {
            entity.TrimAllStringData();
            ValidateManually(GetValidationErrors(entity));
        }

        protected override void BeforeRemoveOrDelete(Service entity)
        {
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.EntityNotFound);
            }
        }
        private const string SearchServiceReachTimeQuery = @"
	SELECT s.ServiceNumber, s.ServiceReachTime
	FROM  Service s 
	WHERE s.ServiceNumber IN ({0}) AND s.ServiceReachTime > 0";
        public List<NewServiceReachTime> SearchReachTime(List<int> serviceNumbers)
        {
            // A null or empty list returns an empty result without opening a connection, which
            // also keeps the IN list from ever being empty.
            if (CollectionHelper.IsCollectionNullOrEmpty(serviceNumbers))
                return new List<NewServiceReachTime>();
            // For example 10 and 25 become "10,25", which string.Format puts in place of {0} to
            // give IN (10,25).
            var inParams = string.Join(",", serviceNumbers);
            using (var conn = new SqlConnection(this.Context.Database.Connection.ConnectionString))
            {
                return conn.Query<NewServiceReachTime>(string.Format(SearchServiceReachTimeQuery, inParams),
                        null, null, false, this.Context.Database.CommandTimeout, CommandType.Text)
                        .ToList();
            }
        }
    }
}
