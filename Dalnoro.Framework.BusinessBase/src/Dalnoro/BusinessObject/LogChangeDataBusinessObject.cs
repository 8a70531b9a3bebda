using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Validation;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Entity.Infrastructure;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.EntityFrameworkBase;
using ServiceShared.ServiceLayerShared;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    /// This class contains methods that will help the user to insert
    /// a new Log
    /// </summary>
    public class LogChangeDataBusinessObject : BaseBusinessObject<LogChangeData, int>
    {
        readonly SharedParameters _sharedParameters;


        /// <summary>
        /// Constructor that is making the Using of this class a little bit easier
        /// </summary>
        /// <param name="context"></param>
        /// <param name="sharedParamteres"></param>
        public LogChangeDataBusinessObject(DalnoroEntities context,SharedParameters sharedParamteres)
            :base(context)
        {
            // Every log entry takes its client, application and user from these parameters, so
            // they are checked once here rather than on each insert.
            if (sharedParamteres == null)
                throw new InputParameterValidationException((OperationResultStatus[])
                    new[]
                        {
                            OperationResultStatus.IncorrectDataPassed,
                            OperationResultStatus.MethodParametersNotEntered,
                            OperationResultStatus.IncorrectSharedParametersEntered
                        });

            // A missing client id would leave the identifier value of every entry empty.
            if (!sharedParamteres.UserSerial.HasValue)
                throw new InputParameterValidationException(OperationResultStatus.MethodUsageInvalid);

            // A missing SoftwareSource would make the .Value read in InsertNewLog throw.
            if (!sharedParamteres.ApplicationType.HasValue)
                throw new InputParameterValidationException(OperationResultStatus.MethodUsageInvalid);

            _sharedParameters = sharedParamteres;
            
        }

        /// <summary>
        /// Name of the key column of the log table
        /// </summary>
        protected override string IdentifierColumnName
        {
            // This names the key column of the log table and must match it.
            get { return "Id"; }
        }


        /// <summary>
        /// Inserts a record into the log table
        /// </summary>
        /// <param name="entity">This is the entity for which the log is being generated</param>
        /// <param name="additionalInformation"></param>
        /// <param name="contextDescription"></param>
        /// <param name="changeType">Indicates what has happened</param>
        public void InsertNewLog<T>(T entity, string additionalInformation,string contextDescription, ChangeTypesForLog changeType)
        {
            // When logging is off, the call returns before the null check, so a null entity passes
            // silently.
            if (DalnoroDefinitions.ConfigurationValues.DontLogChanges)
                return;

            // A null entity cannot be serialized into the snapshot, so the call is rejected.
            if (entity == null)
                throw new InputParameterValidationException(OperationResultStatus.MethodParametersNotEntered);
            // The snapshot is taken before the log row is built, so the log always holds the
            // entity's state at the moment of the call.
            var xmlSerializedData = entity.SerializeAsXml();
            
            var dataChangedLog =(new LogChangeData())
            .SetAdditionalInformation(additionalInformation)
            .SetApplicationType((int) _sharedParameters.ApplicationType.Value)
            .SetContextDescription(contextDescription)
            .SetDataChanged(xmlSerializedData)
            .SetEvent((short)changeType)
            .SetIdentifierValue(_sharedParameters.UserSerial)
            .SetLogDescription(entity.GetType().BaseType.Name)
            .SetUsername(_sharedParameters.Username);

            // The entry is written at once, separately from any other changes waiting in the
            // context.
            var result = base.Insert(dataChangedLog);
                
        }

        /// <summary>
        /// This method is used when there is no additional information
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="changeType"></param>
        public void InsertNewLog<T>(T entity,ChangeTypesForLog changeType)
        {
            // This check is repeated so that the call returns without entering the full overload.
            if (DalnoroDefinitions.ConfigurationValues.DontLogChanges)
                return;

            // Empty strings, not nulls, are stored for the missing notes and context description.
            InsertNewLog(entity,string.Empty,string.Empty,changeType);
        }

        /// <summary>
        /// This method is used to add a log to context without calling the insert methods
        /// This helps user not to repeat context save complexities
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="additionalInformation"></param>
        /// <param name="contextDescription"></param>
        /// <param name="changeType"></param>
        public void AddNewLog<T>(T entity, string additionalInformation,string contextDescription, ChangeTypesForLog changeType)
        {
            if (DalnoroDefinitions.ConfigurationValues.DontLogChanges)
                return;

            if (entity == null)
                throw new InputParameterValidationException(OperationResultStatus.MethodParametersNotEntered);
            var xmlSerializedData = entity.SerializeAsXml();
            
            var dataChangedLog =(new LogChangeData())
            .SetAdditionalInformation(additionalInformation)
            .SetApplicationType((short) _sharedParameters.ApplicationType)
            .SetContextDescription(contextDescription)
            .SetDataChanged(xmlSerializedData)
            .SetEvent((short)changeType)
            .SetIdentifierValue(_sharedParameters.UserSerial)
            .SetLogDescription(entity.GetType().BaseType.Name)
            .SetUsername(_sharedParameters.Username);
                        
            // The entry is only attached to the context. Nothing is written until the caller
            // saves, so it lands in the same save as the other pending changes, or never if that
            // save is skipped.
            base.Add(dataChangedLog);
        }

        /// <summary>
        /// This method is used to add a log to context with empty comments
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="changeType"></param>
        public void AddNewLog<T>(T entity, ChangeTypesForLog changeType)
        {
            // This check is repeated so that the call returns without entering the full overload.
            if (DalnoroDefinitions.ConfigurationValues.DontLogChanges)
                return;

            
            // Empty strings, not nulls, are stored for the missing notes and context description.
            AddNewLog(entity, string.Empty, string.Empty, changeType);
        }
    }
}
