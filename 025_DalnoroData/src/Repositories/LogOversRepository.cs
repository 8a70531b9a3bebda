using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace Dalnoro.Data.Repositories
{
    public class LogOversRepository : LogOversBaseRepository, ILogOversRepository
    {
        public LogOversRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {

        }

        public void Insert(List<NewLogOver> entities)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                var commandInsert = GetInsertCommand(entities);
                var command = connection.Execute(commandInsert, null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }

        public string GetInsertCommand(NewLogOver entity)
        {
            return GetInsertCommand(new List<NewLogOver>()
            {
                entity
            });
        }

        public string GetInsertCommand(List<NewLogOver> entities)
        {
            var commandInsert = new StringBuilder();
            foreach (var entity in entities)
            {
                LogOversBaseRepository.CommandHookForAutoNumericValues(entity);
                commandInsert.Append(string.Format(CommandInsert,
                  entity.InsertedRadarId.ToSqlLiteral(),
                  entity.CurrentApplication.ToSqlLiteral(),
                  entity.CurrentApplicationClientId.ToSqlLiteral(),
                  entity.ChangeType.ToSqlLiteral(),
                  entity.ChangeDate.ToSqlLiteral(),
                  entity.Description.ToSqlLiteral(),
                  entity.Altitude.ToSqlLiteral(),
                  entity.AircraftData_Lat.ToSqlLiteral(),
                  entity.AircraftData_Lon.ToSqlLiteral(),
                  entity.Heading.ToSqlLiteral(),
                  entity.Kind.ToSqlLiteral(),
                  entity.Name.ToSqlLiteral(),
                  entity.Radar_Lat.ToSqlLiteral(),
                  entity.Radar_Lon.ToSqlLiteral(),
                  entity.Speed.ToSqlLiteral(),
                  entity.Time.ToSqlLiteral()));
            }

            return commandInsert.ToString();
        }

        public string GetInsertCommand(List<NewOver> entities, SharedParameters sharedParameters,
            ChangeTypesForLog changeType)
        {
            var commandInsert = new StringBuilder();
            foreach (var entity in entities)
            {
                commandInsert.Append(string.Format(CommandInsert,
                    sharedParameters.InsertedRadarId.Value.ToSqlLiteral(),
                    sharedParameters.CurrentApplication.Value.ToSqlLiteral(),
                    sharedParameters.CurrentApplicationClientId.ToSqlLiteral(),
                    ((int)changeType).ToSqlLiteral(),
                    DateTime.Now.ToSqlLiteral(),
                    string.Empty.ToSqlLiteral(),
                    entity.Altitude.ToSqlLiteral(),
                    entity.AircraftData_Lat.ToSqlLiteral(),
                    entity.AircraftData_Lon.ToSqlLiteral(),
                    entity.Heading.ToSqlLiteral(),
                    entity.Kind.ToSqlLiteral(),
                    entity.Name.ToSqlLiteral(),
                    entity.Radar_Lat.ToSqlLiteral(),
                    entity.Radar_Lon.ToSqlLiteral(),
                    entity.Speed.ToSqlLiteral(),
                    entity.Time.ToSqlLiteral()));
            }

            return commandInsert.ToString();
        }

        public string GetInsertCommand(NewOver entity, SharedParameters sharedParameters,
            ChangeTypesForLog changeType)
        {
            return GetInsertCommand(new List<NewOver>()
            {
                entity
            }, sharedParameters,
            changeType);
        }
        public string GetInsertCommandForPreviousInsert(NewLogOver entity)
        {
            return GetInsertCommandForPreviousInsert(new List<NewLogOver>()
            {
                entity
            });
        }

        public string GetInsertCommandForPreviousInsert(List<NewLogOver> entities)
        {
            var commandInsert = new StringBuilder();
            foreach (var entity in entities)
            {
                LogOversBaseRepository.CommandHookForAutoNumericValues(entity);
                commandInsert.Append(string.Format(CommandInsert,
                    entity.InsertedRadarId.ToSqlLiteral(),
                    entity.CurrentApplication.ToSqlLiteral(),
                    entity.CurrentApplicationClientId.ToSqlLiteral(),
                    entity.ChangeType.ToSqlLiteral(),
                    entity.ChangeDate.ToSqlLiteral(),
                    entity.Description.ToSqlLiteral(),
                    entity.Altitude.ToSqlLiteral(),
                    entity.AircraftData_Lat.ToSqlLiteral(),
                    entity.AircraftData_Lon.ToSqlLiteral(),
                    entity.Heading.ToSqlLiteral(),
                    entity.Kind.ToSqlLiteral(),
                    entity.Name.ToSqlLiteral(),
                    entity.Radar_Lat.ToSqlLiteral(),
                    entity.Radar_Lon.ToSqlLiteral(),
                    entity.Speed.ToSqlLiteral(),
                    entity.Time.ToSqlLiteral()));
            }
            return commandInsert.ToString();
        }
    }
}
