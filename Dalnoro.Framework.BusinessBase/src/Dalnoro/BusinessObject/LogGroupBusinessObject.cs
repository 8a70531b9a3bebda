/*
 * Writes audit rows for changes to Group entities. The constructor accepts only shared parameters
 * that carry both a user serial and an application type. InsertLog copies a Group's values into a
 * new LogGroup, stamps it with the user, application, current time, username and change type, then
 * adds it through the base class. When the configuration turns logging off, nothing is written.
 */
using System;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared;
using ServiceShared.EntityFrameworkBase;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class LogGroupBusinessObject : BaseBusinessObject<LogGroup, int>
    {
        #region Variables
        /// <summary>
        /// Checked once in the constructor, so InsertLog reads UserSerial.Value and
        /// ApplicationType.Value without checking them again.
        /// </summary>
        private readonly SharedParameters _sharedParamteres;
        #endregion
        #region Constructor
        public LogGroupBusinessObject(DalnoroEntities context, SharedParameters sharedParamteres) : base(context)
        {
            // Null parameters report two statuses together, while a missing user serial or
            // application type reports only InvalidDataForRequestedOperation.
            if (sharedParamteres == null)
            {
                throw new InputParameterValidationException(
                    new[]
                    {
                        OperationResultStatus.SharedParametersHasToBeSupplied,
                        OperationResultStatus.InvalidDataForRequestedOperation
                    });
            }
            if (!sharedParamteres.UserSerial.HasValue)
            {
                throw new InputParameterValidationException(
                    OperationResultStatus.InvalidDataForRequestedOperation);
            }
            if (!sharedParamteres.ApplicationType.HasValue)
            {
                throw new InputParameterValidationException(
                    OperationResultStatus.InvalidDataForRequestedOperation);
            }
            _sharedParamteres = sharedParamteres;
        }
        #endregion
        #region Abstract Members Implementations
        protected override string IdentifierColumnName
        {
            get { return "Id"; }
        }
        #endregion
        #region Method
        public void InsertLog(Group entity, ChangeTypesForLog changeType)
        {
            // The switch is checked before the null test, so with logging off even a null entity
            // returns without error.
            if (ConfigurationValues.DontLogChanges)
            {
                return;
            }
            if (entity == null)
            {
                throw new ServiceLayerException(OperationResultStatus.ParameterToBeLoggedCannotBeNull);
            }
            // The reflection helper fills a new LogGroup from the Group. The audit fields are
            // assigned after it, so they replace any copied values with the same names.
            var logGroup = DalnoroReflectionHelper.OverWriteAllValues<Group, LogGroup>(entity);
            logGroup.UserId = _sharedParamteres.UserSerial.Value;
            // Enums are stored as their numeric codes: the application type as an int and the
            // change type as a short.
            logGroup.ApplicationId = (int)_sharedParamteres.ApplicationType.Value;
            logGroup.ChangeDate = DateTime.Now;
            logGroup.Username = _sharedParamteres.Username.ToString();
            logGroup.ChangeType = (short)changeType; ;
            logGroup.AdditionalInformation = string.Empty;
            // ReSharper disable once UnusedVariable
            var logGp = Add(logGroup);
        } 
        #endregion
    }
}
