/*
 * Writes audit rows for EmpYearSpec changes. Each call copies the EmpYearSpec into a new
 * LogEmpYearSpec and stamps it with the user, application code, client computer name, change type
 * and current time. These values come from the SharedParameters given at construction, and the row
 * is then passed to the base Insert or Add. Both entry points return without logging when
 * DalnoroUtilities reports a stop-audit flag.
 */
using System;
using Dalnoro.SharedConcepts;
using ServiceShared;
using ServiceShared.EntityFrameworkBase;
using ServiceShared.ServiceLayerShared;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class LogEmpYearSpecBusinessObject : BaseBusinessObject<LogEmpYearSpec, int>
    {

        private readonly SharedParameters _sharedParamteres;



        /// <summary>
        /// The user id and application code are checked once here; the conversion later reads their
        /// .Value without checking again.
        /// </summary>
        public LogEmpYearSpecBusinessObject(DalnoroEntities context, SharedParameters sharedParamteres) : base(context)
        {
            if (sharedParamteres == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.NullParameter,
                    OperationResultStatus.ParameterValidationError, OperationResultStatus.EntityNotFound);


            }

            var userId = sharedParamteres.UserId;

            if (!userId.HasValue)
            {
                throw new InputParameterValidationException(OperationResultStatus.InvalidUserId);
            }

            var applicationCode = sharedParamteres.ApplicationCode;

            if (!applicationCode.HasValue)
            {
                throw new InputParameterValidationException(OperationResultStatus.InvalidApplicationCode);
            }

            _sharedParamteres = sharedParamteres;
        }


        protected override string IdentifierColumnName => "Id";

        public void InsertLog(EmpYearSpec entity, ChangeTypesForLog changeType)
        {
            // The flag check comes before the null check, so while the flag is set even a null
            // entity returns without error.
            if (DalnoroUtilities.HasAnyExceptionStopAuditFlag()) return;

            var logEntity = ConvertNewGuidEntityToLogEntity(entity, changeType);

            Insert(logEntity);

        }

        public void AddLog(EmpYearSpec entity, ChangeTypesForLog changeType)
        {
            if (DalnoroUtilities.HasAnyExceptionStopAuditFlag()) return;

            var logEntity = ConvertNewGuidEntityToLogEntity(entity, changeType);

            Add(logEntity);

        }


        private LogEmpYearSpec ConvertNewGuidEntityToLogEntity(EmpYearSpec newGuidEntity, ChangeTypesForLog changeType)
        {

            if (newGuidEntity == null)
            {
                throw InputParameterValidationException.Create(OperationResultStatus.NullParameter);
            }

            // The audit fields below are set after this copy, so they replace any same-named
            // values taken from the source entity.
            var entity = DalnoroReflectionHelper.OverWriteAllValues<EmpYearSpec, LogEmpYearSpec>(newGuidEntity);


            entity.UserId = _sharedParamteres.UserId.Value;
            entity.ApplicationCode = (int)_sharedParamteres.ApplicationCode.Value;
            // LogDate is local time from DateTime.Now, not UTC.
            entity.LogDate = DateTime.Now;
            entity.ComputerName = Convert.ToString(_sharedParamteres.ClientPcName);
            entity.ChangeType = (short)changeType;
            entity.Description = string.Empty;

            return entity;
        }


    }
}
