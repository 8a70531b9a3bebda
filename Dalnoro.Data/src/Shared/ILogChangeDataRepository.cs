using System.Data.SqlClient;
using System.Collections.Generic;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations LogChangeDataRepository offers to its callers.
    /// </summary>
    public interface ILogChangeDataRepository
    {
        /// <summary>
        /// The GetInsertCommand overloads return command text, while InsertNewLog returns nothing.
        /// The shorter overloads of each leave out additionalInformation and contextDescription.
        /// </summary>
        string GetInsertCommand<T>(List<T> entities, string additionalInformation, string contextDescription, ChangeTypesForLog changeType, SharedParameters sharedParamteres);

        string GetInsertCommand<T>(List<T> entities, ChangeTypesForLog changeType, SharedParameters sharedParamteres);

        string GetInsertCommand<T>(T entity, string additionalInformation, string contextDescription, ChangeTypesForLog changeType, SharedParameters sharedParamteres);

        string GetInsertCommand<T>(T entity, ChangeTypesForLog changeType, SharedParameters sharedParamteres);

        /// <summary>
        /// Each shape of InsertNewLog has a list overload and a single-entity overload, with or
        /// without the extra description arguments.
        /// </summary>
        void InsertNewLog<T>(List<T> entities, string additionalInformation, string contextDescription, ChangeTypesForLog changeType, SharedParameters sharedParamteres);

        void InsertNewLog<T>(List<T> entities, ChangeTypesForLog changeType, SharedParameters sharedParameters);

        void InsertNewLog<T>(T entity, string additionalInformation, string contextDescription, ChangeTypesForLog changeType, SharedParameters sharedParameters);

        void InsertNewLog<T>(T entity, ChangeTypesForLog changeType, SharedParameters sharedParameters);
    }
}
