using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dapper;
using MD.PersianDateTime;
using ServiceShared;
using Dalnoro.Common;
using Dalnoro.ServiceShared;
using Dalnoro.SharedConcepts;
using System.ComponentModel.DataAnnotations;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.Repositories
{

	public class LogMorMamRepository : LogMorMamBaseRepository, ILogMorMamRepository
    {
        public LogMorMamRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {

        }


        public void Insert(List<NewLogMorMam> entities)
        {
            using (var cn = _connectionFactory.GetOpenConnection())
            {
                cn.Execute(this.GetInsertCommand(entities), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }
        public void Insert(NewMorMam entity, SharedParameters sharedParameters, DalnoroDefinitions.ChangeTypesForLog changeType)
        {
            using (var cn = _connectionFactory.GetOpenConnection())
            {
                cn.Execute(this.GetInsertCommand(entity, sharedParameters, changeType), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        public string GetInsertCommand(List<NewLogMorMam> entities)
        {
	        var command = new StringBuilder();
            foreach (var newLogMorMam in entities)
            {
	            command.Append(this.GetInsertCommand(newLogMorMam));
			}
			return command.ToString();
        }

        public string GetInsertCommand(NewLogMorMam entity)
        {
            AddLogMorMamParameters(entity);
            return String.Format(CommandInsert
                                    , entity.DatabaseId
                                    , entity.Application
                                    , EscapeSqlText(entity.Username)
                                    , EscapeSqlText(entity.AdditionalInfo)
                                    , entity.ChangeDate
                                    , entity.ChangeType
                                    , entity.MorMamId
                                    , entity.ProgramId
                    , entity.MediaType
                    , entity.PartNo
                    , entity.SeasonNo
                    , entity.Duration
                    , entity.StandardDuration
                    , entity.CChannel
                    , EscapeSqlText(entity.LastUpdateDate)
                    , entity.Repetition
                    , entity.ProgramType
                    , EscapeSqlText(entity.ProgramTypeCode)
                    , entity.Available
                                 );
        }

        public string GetInsertCommand(List<NewMorMam> entities, SharedParameters sharedParameters, DalnoroDefinitions.ChangeTypesForLog changeType)
        {
            var command = new StringBuilder();
            foreach (var newMorMam in entities)
            {
                command.Append(this.GetInsertCommand(newMorMam, sharedParameters, changeType));
            }
            return command.ToString();
        }
        public string GetInsertCommand(NewMorMam entity, SharedParameters sharedParameters, DalnoroDefinitions.ChangeTypesForLog changeType)
        {
            AddMorMamParameters(entity);
            return String.Format(CommandInsert
                                    , sharedParameters.DatabaseId.Value
                                    , sharedParameters.Application.Value
                                    , EscapeSqlText(sharedParameters.Username)
                                    , string.Empty //additionalInfo
                                    , DateTime.Now
                                    , (int)changeType
                                    , entity.MorMamId
                                    , entity.ProgramId
                                    , entity.MediaType
                                    , entity.PartNo
                                    , entity.SeasonNo
                                    , entity.Duration
                                    , entity.StandardDuration
                                    , entity.CChannel
                                    , EscapeSqlText(entity.LastUpdateDate)
                                    , entity.Repetition
                                    , entity.ProgramType
                                    , EscapeSqlText(entity.ProgramTypeCode)
                                    , entity.Available
                                    );
        }

        public string GetInsertCommandForPreviousInsert(NewLogMorMam entity)
        {
            AddLogMorMamParameters(entity);
            return String.Format(CommandInsertForPreviousInsert
                                    , entity.DatabaseId
                                    , entity.Application
                                    , EscapeSqlText(entity.Username)
                                    , EscapeSqlText(entity.AdditionalInfo)
                                    , entity.ChangeDate
                                    , entity.ChangeType
                                    , entity.MorMamId
                                    , entity.ProgramId
                                    , entity.MediaType
                                    , entity.PartNo
                                    , entity.SeasonNo
                                    , entity.Duration
                                    , entity.StandardDuration
                                    , entity.CChannel
                                    , EscapeSqlText(entity.LastUpdateDate)
                                    , entity.Repetition
                                    , entity.ProgramType
                                    , EscapeSqlText(entity.ProgramTypeCode)
                                    , entity.Available
                                 );
        }
        public string GetInsertCommandForPreviousInsert(List<NewLogMorMam> entities)
        {
            var command = new StringBuilder();
            foreach (var newLogMorMam in entities)
            {
                AddLogMorMamParameters(newLogMorMam);
                command.Append(this.GetInsertCommandForPreviousInsert(newLogMorMam));
			}
			return command.ToString();
		}

       string ILogMorMamRepository.GetInsertCommandByMorMamId(SharedParameters sharedParameters, string additionalInfo, DateTime changeDate, DalnoroDefinitions.ChangeTypesForLog changeType, List<long> refNumbers)
        {
            return LogMorMamRepository.GetInsertCommandByMorMamId(sharedParameters, additionalInfo, changeDate, changeType, refNumbers);
        }
        public static string GetInsertCommandByMorMamId(SharedParameters sharedParameters, string additionalInfo, DateTime changeDate, DalnoroDefinitions.ChangeTypesForLog changeType, List<long> refNumbers)
        {
            var refNumberList = string.Join(", ", refNumbers).EmptyIfNull();
            return String.Format(CommandInsertById
                                    , refNumberList
                                    , sharedParameters.DatabaseId
                                    , (short)(sharedParameters.Application)
                                    , EscapeSqlText(sharedParameters.Username)
                                    , EscapeSqlText(additionalInfo)
                                    , changeDate
                                    , (short)changeType
                                    , string.Empty
                                    );
        }

        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
