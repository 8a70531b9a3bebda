/*
 * Business object for DeviceSpecialCard rows keyed by Id, with Entity Framework save hooks plus a
 * batch lookup that calls a stored procedure through Dapper. GetDeviceSpecialCards packs all
 * requested device and card pairs into one comma-separated string and passes it as the
 * sourceString parameter. Each returned row is mapped to a DeviceSpecialCard.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    using global::ServiceShared.EntityFrameworkBase;
    using System.Data;
    using System.Data.Entity;
    using System.Collections.Generic;
    using System.Linq;
    using global::Dalnoro.Data;
    using System.Data.SqlClient;
    using Dapper;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions.ErrorHandlingDefinitions;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;

    public class DeviceSpecialCardBusinessObject : BaseBusinessObject<DeviceSpecialCard, int>
    {
        public DeviceSpecialCardBusinessObject(DalnoroEntities context)
            : base(context)
        {
        }

        protected override string IdentifierColumnName
        {
            get
            {
                return "Id";
            }
        }

        protected override void BeforeAddOrInsert(DeviceSpecialCard entity)
        {
            InsertCommonColumns(entity);
        }

        protected override void BeforeUpdateOrSaveChanges(DeviceSpecialCard entity)
        {
            InsertCommonColumns(entity);
        }

        protected override void BeforeRemoveOrDelete(DeviceSpecialCard entity)
        {
            if (entity == null) throw new OperationResultFailureException(OperationResultStatus.ErrorFound);
        }

        private const string storedProcedureName = "dalnoro_dvc_SpecialCardSelectByKey";
        private const string serachString = "{0}%{1}";
        public List<DeviceSpecialCard> GetDeviceSpecialCards(List<DeviceSpecialCard> entitiesForSearch)
        {
            var fakeDevices = new List<DeviceSpecialCard>();
            // A null or empty request returns an empty list without opening a connection or
            // reading DalnoroConfig.
            if (entitiesForSearch == null || !entitiesForSearch.Any()) return fakeDevices;
            var searchString = ",";
            // Each pair becomes DeviceNo, a percent sign, then CardNo, so the pairs (5, 100) and
            // (7, 200) join into 5%100,7%200.
            var devices = entitiesForSearch.Select(e => string.Format(serachString, e.DeviceNo, e.CardNo)).ToArray();
            searchString = string.Join(searchString, devices);
            // The connection string and command timeout come from the first DalnoroConfig row.
            // First throws if that table is empty.
            using (var connection = new SqlConnection(this.GetDalnoroDatabase().DalnoroConfig.Take(1).ToList().First().DapperConnectionString))
            {
                // The command timeout is read by a second query on DalnoroConfig, so each call
                // reads that table twice before the procedure runs.
                return connection.Query<DeviceSpecialCard>(storedProcedureName,
                    new { sourceString = searchString }, commandType: CommandType.StoredProcedure, commandTimeout: this.GetDalnoroDatabase().DalnoroConfig.Take(1).ToList().First().DapperCommandTimeout).ToList();
            }
        }
    }
}
