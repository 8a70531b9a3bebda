/*
 * Mirrors the MorMam log contract for NewOver: a void Insert for NewLogOver lists, and
 * string-returning GetInsertCommand overloads for one entry or a list.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;

namespace Dalnoro.Data.Repositories
{
    public interface ILogOversRepository
    {
        void Insert(List<NewLogOver> entities);

        string GetInsertCommand(NewLogOver entity);

        string GetInsertCommand(List<NewLogOver> entities);

        /// <summary>
        /// These two overloads take plain NewOver values with SharedParameters and a change type
        /// instead of prebuilt log entries.
        /// </summary>
        string GetInsertCommand(List<NewOver> entities, global::ServiceShared.SharedParameters sharedParameters, SharedConcepts.DalnoroDefinitions.ChangeTypesForLog changeType);

        string GetInsertCommand(NewOver entity, global::ServiceShared.SharedParameters sharedParameters, SharedConcepts.DalnoroDefinitions.ChangeTypesForLog changeType);

        /// <summary>
        /// The previous-insert variants take only prebuilt NewLogOver entries.
        /// </summary>
        string GetInsertCommandForPreviousInsert(NewLogOver entity);

        string GetInsertCommandForPreviousInsert(List<NewLogOver> entities);
    }
}
