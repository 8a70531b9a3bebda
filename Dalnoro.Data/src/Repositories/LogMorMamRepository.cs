/*
 * Builds SQL text that writes rows to the MorMam change log, and runs it on an opened connection
 * through the two Insert methods. Each per-entity GetInsertCommand fills a template from
 * LogMorMamBaseRepository with literals from LogValues. The list overloads append those single-row
 * strings into one batch. The ForPreviousInsert variants leave out the RefNumber so it comes from
 * the insert just before them, and the static GetInsertCommandByMorMamId fills CommandInsertById
 * from a list of RefNumbers.
 */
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

	/// <summary>
	/// The templates and _connectionFactory come from the base class, and every value is written
	/// into the command text rather than passed to Dapper as a parameter.
	/// </summary>
	public class LogMorMamRepository : LogMorMamBaseRepository, ILogMorMamRepository
    {
        public LogMorMamRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {

        }


        public void Insert(List<NewLogMorMam> entities)
        {
            // The using block disposes the connection afterwards, so each Insert call runs its
            // whole batch as one Execute on its own connection.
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
            // The strings are joined with no separator, so each filled template must be a complete
            // statement, and an empty list gives an empty string.
            foreach (var newLogMorMam in entities)
            {
	            command.Append(this.GetInsertCommand(newLogMorMam));
			}
			return command.ToString();
        }

        public string GetInsertCommand(NewLogMorMam entity)
        {
            // LogValues with true supplies 19 values, numbered to match CommandInsert's
            // placeholders.
            return String.Format(CommandInsert, LogValues(entity, true));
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
        /// <summary>
        /// The log of a change to the leave or mission, by the caller in sharedParameters; UserId
        /// and ApplicationType are read with .Value, so both must be set.
        /// </summary>
        public string GetInsertCommand(NewMorMam entity, SharedParameters sharedParameters, DalnoroDefinitions.ChangeTypesForLog changeType)
        {
            return String.Format(CommandInsert, LogValues(new NewLogMorMam
            {
                UserId = sharedParameters.UserSerial.Value,
                ApplicationId = (int)sharedParameters.ApplicationType.Value,
                Username = sharedParameters.Username,
                AdditionalInformation = string.Empty,
                ChangeDate = DateTime.Now,
                ChangeType = (short)changeType,
                RefNumber = entity.RefNumber,
                Emp_No = entity.Emp_No,
                S_Date = entity.S_Date,
                S_DateStandard = entity.S_DateStandard,
                E_Date = entity.E_Date,
                E_DateStandard = entity.E_DateStandard,
                Requested = entity.Requested,
                StandardRequested = entity.StandardRequested,
                SerialNumber = entity.SerialNumber,
                Issue_Date = entity.Issue_Date,
                Type = entity.Type,
                Babat = entity.Babat,
                Inc_Type = entity.Inc_Type
            }, true));
        }

        /// <summary>
        /// For a leave or mission inserted just before in the same batch: its RefNumber is that
        /// insert's @@IDENTITY, so the entity's own RefNumber is not sent.
        /// </summary>
        public string GetInsertCommandForPreviousInsert(NewLogMorMam entity)
        {
            // This must be appended right after the statement whose identity it logs, because any
            // other insert in between would change what @@IDENTITY returns.
            return String.Format(CommandInsertForPreviousInsert, LogValues(entity, false));
        }
        public string GetInsertCommandForPreviousInsert(List<NewLogMorMam> entities)
        {
            var command = new StringBuilder();
            foreach (var newLogMorMam in entities)
            {
                command.Append(this.GetInsertCommandForPreviousInsert(newLogMorMam));
			}
			return command.ToString();
		}

       string ILogMorMamRepository.GetInsertCommandByMorMamId(SharedParameters sharedParameters, string additionalInfo, DateTime changeDate, DalnoroDefinitions.ChangeTypesForLog changeType, List<long> refNumbers)
        {
            // The explicit interface member forwards to the static method, so code without an
            // instance builds the same text.
            return LogMorMamRepository.GetInsertCommandByMorMamId(sharedParameters, additionalInfo, changeDate, changeType, refNumbers);
        }
        public static string GetInsertCommandByMorMamId(SharedParameters sharedParameters, string additionalInfo, DateTime changeDate, DalnoroDefinitions.ChangeTypesForLog changeType, List<long> refNumbers)
        {
            // For example, refNumbers {12, 15} become "12, 15" and an empty list gives an empty
            // string, but string.Join throws ArgumentNullException if refNumbers itself is null.
            var refNumberList = string.Join(", ", refNumbers).EmptyIfNull();
            // Unlike the per-entity path, UserSerial and ApplicationType are not read with .Value,
            // so null ones are handed to ToSqlValue as they are, and changeType is written as its
            // short number.
            return String.Format(CommandInsertById
                                    , sharedParameters.UserSerial.ToSqlValue()
                                    , ((int?)sharedParameters.ApplicationType).ToSqlValue()
                                    , sharedParameters.Username.ToSqlValue()
                                    , additionalInfo.ToSqlValue()
                                    , changeDate.ToSqlValue()
                                    , (short)changeType
                                    , refNumberList
                                    );
        }

        /// <summary>
        /// The log row's values in CommandInsert's column order, as SQL literals; without the
        /// RefNumber for CommandInsertForPreviousInsert, which takes it from @@IDENTITY.
        /// </summary>
        private static object[] LogValues(NewLogMorMam entity, bool withRefNumber)
        {
            var values = new List<object>
            {
                entity.UserId, entity.ApplicationId, entity.Username, entity.AdditionalInformation,
                entity.ChangeDate, entity.ChangeType
            };
            // Leaving out the RefNumber shifts every later index down one: with it Emp_No is {7}
            // and Inc_Type {18}, and without it they are {6} and {17}.
            if (withRefNumber)
                values.Add(entity.RefNumber);
            values.AddRange(new object[]
            {
                entity.Emp_No, entity.S_Date, entity.S_DateStandard, entity.E_Date, entity.E_DateStandard,
                entity.Requested, entity.StandardRequested, entity.SerialNumber, entity.Issue_Date,
                entity.Type, entity.Babat, entity.Inc_Type
            });
            // The array keeps the list's order, because String.Format matches values to
            // placeholders by position.
            return SqlLiteralExtensions.ToSqlValues(values.ToArray());
        }

        private static string EscapeSqlText(string value)
        {
            // Doubles each single quote, so it's becomes it''s inside a quoted SQL string, and
            // null comes back as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
