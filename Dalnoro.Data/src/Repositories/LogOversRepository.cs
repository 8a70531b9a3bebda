/*
 * Builds SQL insert batches for the over-change log and runs them. Each builder fills the
 * CommandInsert or CommandInsertForPreviousInsert format once per entity and joins the results
 * into one string, so a list becomes a single multi-statement batch. The single-entity overloads
 * wrap their entity in a one-item list and delegate. Values come either from a NewLogOver or from
 * a NewOver plus the caller's shared parameters and change type. Insert sends such a batch on its
 * own connection.
 */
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
            // The using block disposes the connection after the one Execute call. An empty list
            // yields an empty command string, which is still passed to Execute.
            using (var connection = _connectionFactory.GetConnection())
            {
                var commandInsert = GetInsertCommand(entities);
                // No parameter object is passed, because every value is already inlined as a SQL
                // literal by the format step.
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
                // The value order must match the format's placeholders. With the OverId there are
                // six log fields, then OverId, then nine over fields: 16 values, {0} to {15}.
                commandInsert.Append(string.Format(CommandInsert, LogValues(entity, true)));
            }

            return commandInsert.ToString();
        }

        /// <summary>
        /// The log of a change to the given overs, by the caller in sharedParameters; UserId and
        /// ApplicationType are read with .Value, so both must be set.
        /// </summary>
        public string GetInsertCommand(List<NewOver> entities, SharedParameters sharedParameters,
            ChangeTypesForLog changeType)
        {
            var commandInsert = new StringBuilder();
            foreach (var entity in entities)
            {
                // This fills the same 16 slots from a NewOver. UserSerial fills the user slot, the
                // over's Id fills the OverId slot and AdditionalInformation is an empty string.
                // DateTime.Now is read per entity, so rows in one batch can get slightly different
                // change dates.
                commandInsert.Append(string.Format(CommandInsert,
                    sharedParameters.UserSerial.Value.ToSqlValue(),
                    ((int)sharedParameters.ApplicationType.Value).ToSqlValue(),
                    sharedParameters.Username.ToSqlValue(),
                    ((short)changeType).ToSqlValue(),
                    DateTime.Now.ToSqlValue(),
                    string.Empty.ToSqlValue(),
                    entity.Id.ToSqlValue(),
                    entity.Emp_No.ToSqlValue(),
                    entity.OverTime.ToSqlValue(),
                    entity.PrevTime.ToSqlValue(),
                    entity.BainTime.ToSqlValue(),
                    entity.AfterTime.ToSqlValue(),
                    entity.IssueDate.ToSqlValue(),
                    entity.OverDate.ToSqlValue(),
                    entity.OverDateStandard.ToSqlValue(),
                    entity.OutOfWork.ToSqlValue()));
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

        /// <summary>
        /// For an over inserted just before in the same batch: its OverId is that insert's
        /// @@IDENTITY, so the entity's own OverId is not sent.
        /// </summary>
        public string GetInsertCommandForPreviousInsert(List<NewLogOver> entities)
        {
            var commandInsert = new StringBuilder();
            foreach (var entity in entities)
            {
                // Only 15 values are passed here, so this format's placeholders must skip the
                // OverId position.
                commandInsert.Append(string.Format(CommandInsertForPreviousInsert, LogValues(entity, false)));
            }
            return commandInsert.ToString();
        }

        /// <summary>
        /// The log row's values in CommandInsert's column order, as SQL literals; without the
        /// OverId for CommandInsertForPreviousInsert, which takes it from @@IDENTITY.
        /// </summary>
        private static object[] LogValues(NewLogOver entity, bool withOverId)
        {
            var values = new List<object>
            {
                entity.UserId, entity.ApplicationId, entity.Username, entity.ChangeType, entity.ChangeDate,
                entity.AdditionalInformation
            };
            // OverId must go at index 6, after the six log fields and before the over fields, to
            // keep CommandInsert's column order.
            if (withOverId)
                values.Add(entity.OverId);
            values.AddRange(new object[]
            {
                entity.Emp_No, entity.OverTime, entity.PrevTime, entity.BainTime, entity.AfterTime,
                entity.IssueDate, entity.OverDate, entity.OverDateStandard, entity.OutOfWork
            });
            // Each value becomes a SQL literal string, ready to be placed into the format by
            // string.Format.
            return SqlLiteralExtensions.ToSqlValues(values.ToArray());
        }
    }
}
