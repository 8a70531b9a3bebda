/*
 * Declares log writing for NewMorMam records in two forms: Insert members that return nothing, and
 * GetInsertCommand members that return a string for one entry or a list. Some overloads take
 * prebuilt NewLogMorMam entries, while others take plain NewMorMam values with SharedParameters
 * and a ChangeTypesForLog value.
 */
using System;
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;

namespace Dalnoro.Data.Repositories
{
    public interface ILogMorMamRepository
    {
        void Insert(List<NewLogMorMam> entities);

        void Insert(NewMorMam entity, global::ServiceShared.SharedParameters sharedParameters, SharedConcepts.DalnoroDefinitions.ChangeTypesForLog changeType);

        string GetInsertCommand(NewLogMorMam entity);

        string GetInsertCommand(List<NewLogMorMam> entities);

        string GetInsertCommand(List<NewMorMam> entities, global::ServiceShared.SharedParameters sharedParameters, SharedConcepts.DalnoroDefinitions.ChangeTypesForLog changeType);

        string GetInsertCommand(NewMorMam entity, global::ServiceShared.SharedParameters sharedParameters, SharedConcepts.DalnoroDefinitions.ChangeTypesForLog changeType);

        string GetInsertCommandForPreviousInsert(NewLogMorMam entity);

        string GetInsertCommandForPreviousInsert(List<NewLogMorMam> entities);

        /// <summary>
        /// This is the only member addressed by a list of long refNumbers rather than by entities,
        /// and it also takes free-text additionalInfo and an explicit changeDate.
        /// </summary>
        string GetInsertCommandByMorMamId(global::ServiceShared.SharedParameters sharedParameters, string additionalInfo, DateTime changeDate, SharedConcepts.DalnoroDefinitions.ChangeTypesForLog changeType, List<long> refNumbers);
    }
}
